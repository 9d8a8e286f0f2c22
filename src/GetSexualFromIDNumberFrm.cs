/*
 * Fills a chosen column of an open Excel sheet with the sex read from the ID card numbers in
 * another column. On load, the workbook and sheet lists are filled with "n: name" entries. Picking
 * a sheet looks up the ETManager for that workbook's full path to preset the data rows and offer
 * its title columns. The start button packs the sheet, columns and rows into a
 * GetSexualFromIDNumberParam and hands it to the BackgroundWorker. DoWork reads the ID column in
 * one block, fills a result array and writes it back with one assignment, while the progress and
 * completion handlers update the label and bar and re-enable the button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using NortaBex.Properties;

namespace NortaBex
{
    public partial class GetSexualFromIDNumberFrm : Form
    {
        public GetSexualFromIDNumberFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the 1-based Excel index from a list entry of the form "n: name", taking the text
        /// before the first colon, so "2: Book1.xlsx" gives 2. Text with no colon makes Substring
        /// throw, and a non-numeric prefix makes int.Parse throw.
        /// </summary>
        int SplitGetNo(String strComboBoxText)
        {
            return int.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }

        /// <summary>
        /// Returns the trimmed text after the first colon, so "2: Book1.xlsx" gives "Book1.xlsx".
        /// </summary>
        String SplitGetName(String strComboBoxText)
        {
            return strComboBoxText.Substring(strComboBoxText.IndexOf(':') + 1, strComboBoxText.Length - strComboBoxText.IndexOf(':') - 1).Trim();
        }

        /// <summary>
        /// Fills both lists from the running Excel instance. Each entry carries its 1-based
        /// collection index so that SplitGetNo can turn the selection back into an index for
        /// Workbooks[] or Worksheets[].
        /// </summary>
        void InitWorkbookInfo()
        {
            SourceWbCbx.Items.Clear();
            // Excel collections start at 1, hence the loop from 1 to Count inclusive.
            for (int i = 1; i <= Globals.ThisAddIn.Application.Workbooks.Count; i++)
            {
                SourceWbCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }

            // Selecting an entry raises SourceWbCbx_SelectedIndexChanged, which already fills the
            // sheet list; with no workbook open the list is empty and this assignment throws.
            SourceWbCbx.SelectedIndex = 0;

            // The sheet list is rebuilt here for the first workbook, and setting its index below
            // raises SourceWsCbx_SelectedIndexChanged, which presets the rows and columns.
            SourceWsCbx.Items.Clear();
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; i++)
            {
                SourceWsCbx.Items.Add(i + ": " + wb.Worksheets[i].Name);
            }
            SourceWsCbx.SelectedIndex = 0;
        }

        private void GetSexualFromIDNumberFrm_Load(object sender, EventArgs e)
        {
            InitWorkbookInfo();
        }

        /// <summary>
        /// Rebuilds the sheet list whenever another workbook is chosen. Any failure, such as a
        /// workbook closed since the list was filled, is swallowed and leaves the sheet list as far
        /// as it got.
        /// </summary>
        private void SourceWbCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SourceWsCbx.Items.Clear();

            try
            {
                Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
                for (int i = 1; i <= wb.Worksheets.Count; i++)
                {
                    SourceWsCbx.Items.Add(i + ": " + wb.Worksheets[i].Name);
                }

                SourceWsCbx.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ex.Data.Clear();
            }
        }

        /// <summary>
        /// Presets the row range and column choices from the ETManager whose workbookID equals the
        /// workbook's folder path, a backslash and its file name. If no entry matches, the text
        /// boxes and column lists keep their earlier contents.
        /// </summary>
        private void SourceWsCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            Excel.Workbook swb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(this.SourceWbCbx.Text.Trim())];

            foreach (ETManager etm2 in Globals.ThisAddIn.etm)
            {
                if (etm2.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + @"\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                {
                    Excel.Worksheet titleWS = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];

                    int nStartRowIndex = 0;
                    // titleRowDict is keyed by the sheet's Index; a sheet with no entry leaves
                    // nStartRowIndex at 0, so data starts at row 1. With a title in row 2, the
                    // start row becomes 3.
                    etm2.titleRowDict.TryGetValue(titleWS.Index, out nStartRowIndex);
                    nStartRowIndex += 1;

                    SourceDataStartRowTbx.Text = nStartRowIndex.ToString();
                    // UsedRange.Rows.Count is a count of rows, not a row number; added to the used
                    // range's first row (less one) it gives the last used row.
                    SourceDataEndRowTbx.Text = (titleWS.UsedRange.Row + titleWS.UsedRange.Rows.Count - 1).ToString();

                    String[] titleLines;
                    // If there are no titles, titleLines is null and the sheet offers no columns.
                    etm2.titlesDict.TryGetValue(titleWS.Index, out titleLines);

                    IDCardNumberColumnCbx.Items.Clear();
                    AddSexualColumnCbx.Items.Clear();
                    if (titleLines == null)
                        return;
                    // Each column entry is the label from ETManager.GetColumnNameByNum for
                    // position i + 1, a dash and the title; DealDataBtn_Click later keeps only the
                    // part before the first dash.
                    for (int i = 0; i < titleLines.Length; i++)
                    {
                        IDCardNumberColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + titleLines[i]);
                        AddSexualColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + titleLines[i]);
                    }
                    // Two columns past the last title are offered as blank targets for the result.
                    AddSexualColumnCbx.Items.Add(ETManager.GetColumnNameByNum(titleLines.Length + 1, "") + "-空白列");
                    AddSexualColumnCbx.Items.Add(ETManager.GetColumnNameByNum(titleLines.Length + 2, "") + "-空白列");

                    IDCardNumberColumnCbx.SelectedIndex = 0;
                    // The first blank column is the default place for the result, so the defaults
                    // never write over the ID numbers.
                    AddSexualColumnCbx.SelectedIndex = titleLines.Length;
                }
            }
        }

        /// <summary>
        /// Accepts only a positive whole number. Setting e.Cancel keeps the focus in the box until
        /// the text is fixed.
        /// </summary>
        private void SourceDataStartRowTbx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string str = SourceDataStartRowTbx.Text.Trim();
            foreach (char c in str)
            {
                // Any character outside '0'..'9', a minus sign included, is rejected, so negative
                // numbers never reach the conversion.
                if (c < '0' || c > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            try
            {
                // Only all-digit text gets here; "0" and "000" both convert to zero and are
                // refused.
                if (Convert.ToInt32(str) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception)
            {
                // An empty box fails with a FormatException, and a number too large for an int
                // fails with an OverflowException; both land here and are refused with the same
                // message.
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same checks as the start-row box, applied to the end-row text.
        /// </summary>
        private void SourceDataEndRowTbx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            String str = SourceDataEndRowTbx.Text.Trim();
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            try
            {
                if (Convert.ToInt32(str) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
            
        /// <summary>
        /// Collects the run's parameters on the UI thread, since the worker reads only the
        /// parameter object and never touches the form's controls.
        /// </summary>
        private void DealDataBtn_Click(object sender, EventArgs e)
        {
            GetSexualFromIDNumberParam gpm = new GetSexualFromIDNumberParam();

            try
            {
                Excel.Workbook swb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(this.SourceWbCbx.Text.Trim())];
                foreach (ETManager etm2 in Globals.ThisAddIn.etm)
                {
                    if (etm2.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + @"\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                    {
                        // gpm.ws stays null if no ETManager matches the workbook; DoWork then
                        // fails at its first get_Range call, and the error reaches
                        // BGWorker_RunWorkerCompleted.
                        gpm.ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];
                    }
                }

                // Keeps the column label before the first dash, so an entry like "C-ID" yields
                // "C". An empty selection has no dash, so Substring throws and the outer catch
                // reports it.
                gpm.IDCardColumnName = this.IDCardNumberColumnCbx.Text.Substring(0, this.IDCardNumberColumnCbx.Text.IndexOf('-')).Trim();
                gpm.SexualResultColumnName = this.AddSexualColumnCbx.Text.Substring(0, this.AddSexualColumnCbx.Text.IndexOf('-')).Trim();
                try
                {
                    // The row numbers are parsed again here because text set by
                    // SourceWsCbx_SelectedIndexChanged has not passed through Validating.
                    gpm.nStartRowNo = Convert.ToInt32(SourceDataStartRowTbx.Text.Trim());
                    gpm.nEndRowNo = Convert.ToInt32(SourceDataEndRowTbx.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The button is disabled before the worker starts, so no second run can be started
                // on a busy BackgroundWorker; BGWorker_RunWorkerCompleted enables it again.
                setWindowState(true);
                BGWorker.RunWorkerAsync(gpm);
            }
            catch (Exception exp)
            {
                // Any failure while gathering the parameters is shown, and no run starts.
                MessageBox.Show("无法启动处理：" + exp.Message, Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                exp.Data.Clear();
            }
        }

        /// <summary>
        /// Carries the chosen sheet, the column labels and the 1-based inclusive row range from the
        /// click handler to BGWorker_DoWork as its e.Argument.
        /// </summary>
        private class GetSexualFromIDNumberParam
        {
            public Excel.Worksheet ws;
            public string IDCardColumnName;
            public string SexualResultColumnName;
            public int nStartRowNo;
            public int nEndRowNo;

            public GetSexualFromIDNumberParam()
            {
                ws = null;
                IDCardColumnName = "";
                SexualResultColumnName = "";
                nStartRowNo = 0;
                nEndRowNo = 0;
            }
        }

        /// <summary>
        /// Upper end of the progress scale; BGWorker_ProgressChanged ignores values above it.
        /// </summary>
        const int nMaxProgress = 100;
        /// <summary>
        /// Runs on a worker thread. It reads the ID column over the row range in one call and
        /// derives a result per row, then writes the whole target range with one Value2 assignment
        /// at the end.
        /// </summary>
        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GetSexualFromIDNumberParam getSexualParams = null;
            if (e.Argument != null)
            {
                getSexualParams = (GetSexualFromIDNumberParam)e.Argument;
            }
            else
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            BGWorker.ReportProgress(0, "参数收集完成");

            if (getSexualParams == null)
            {
                MessageBox.Show("参数错误，处理线程退出！", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            BGWorker.ReportProgress(0, "参数转换完成");

            // Progress points per row: with rows 2 to 102 it is 100 / 100 = 1, so row 52 reports
            // (52 - 2) * 1 = 50.
            double dbProgressNum = (double)nMaxProgress / (getSexualParams.nEndRowNo - getSexualParams.nStartRowNo);
            // With column "C" and rows 2 to 102, this is "C2:C102".
            String strRangeName = getSexualParams.IDCardColumnName + getSexualParams.nStartRowNo + ":" + getSexualParams.IDCardColumnName + getSexualParams.nEndRowNo;
            String strIDNumber;
            String strSex = "";
            // The values come as a 1-based object[rows, cols] array (a one-row range too), so row i
            // of the sheet sits at values[i - nStartRowNo + 1, 1].
            object[,] values = ETManager.GetRangeValues(getSexualParams.ws.get_Range(strRangeName, Type.Missing));
            // One output slot per row, 0-based, unlike the 1-based input array. It starts with what
            // the target column holds, so rows that are skipped keep their contents when it is
            // written back.
            object[,] resultValues = new object[getSexualParams.nEndRowNo - getSexualParams.nStartRowNo + 1, 1];
            object[,] oldValues = ETManager.GetRangeValues(getSexualParams.ws.get_Range(getSexualParams.SexualResultColumnName + getSexualParams.nStartRowNo + ":" + getSexualParams.SexualResultColumnName + getSexualParams.nEndRowNo, Type.Missing));
            for (int k = 0; k < resultValues.GetLength(0); k++)
                resultValues[k, 0] = oldValues[k + 1, 1];

            for (int i = getSexualParams.nStartRowNo; i <= getSexualParams.nEndRowNo; i++)
            {
                // j is the 1-based position in values; row 2 with start row 2 gives j = 1, and j -
                // 1 indexes resultValues.
                int j = i - getSexualParams.nStartRowNo + 1;

                // Empty cells come back as null and are skipped, so the target keeps its old value
                // for that row.
                if (values[j, 1] != null)
                {
                    strIDNumber = values[j, 1].ToString();

                    // The sex digit is the 17th character of an 18-digit number (index 16) or the
                    // 15th of a 15-digit one (index 14). Any other length is skipped. A numeric
                    // cell may come back from Value2 as a double whose ToString form has a
                    // different length.
                    if (strIDNumber.Length == 18)
                        strSex = strIDNumber.Substring(16, 1);
                    else if (strIDNumber.Length == 15)
                        strSex = strIDNumber.Substring(14, 1);
                    else
                        continue;

                    int nSexNo = 0;
                    try
                    {
                        // A non-digit character at the sex position makes the conversion throw,
                        // and the row is skipped.
                        nSexNo = Convert.ToInt32(strSex);
                    }
                    catch (Exception)
                    {
                        continue;
                    }


                    // An even digit gives 女 (female) and an odd one gives 男 (male), so a '7' at
                    // that position writes 男.
                    if (nSexNo % 2 == 0)
                        resultValues[j-1, 0] = "女";
                    else
                        resultValues[j-1, 0] = "男";
                    // strIDNumber is reused to hold the progress message shown in the label.
                    strIDNumber = "已完成第" + j.ToString() + "组数据(" + strIDNumber + ")的检测";
                    BGWorker.ReportProgress((int)((i - getSexualParams.nStartRowNo) * dbProgressNum), strIDNumber);

                    // Cancellation is only checked after a row that produced a result, so a run of
                    // skipped rows is never interrupted. On cancel the loop breaks, and resultValues is
                    // still written below: the rows done get their results, the rest keep theirs.
                    if (BGWorker.CancellationPending == true)
                    {
                        BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                        e.Cancel = true;
                        break;
                    }
                }
            }

            // The target range spans the same rows as the source, so resultValues lines up with it row
            // for row.
            strRangeName = getSexualParams.SexualResultColumnName + getSexualParams.nStartRowNo + ":" + getSexualParams.SexualResultColumnName + getSexualParams.nEndRowNo;
            // The array has one row per sheet row and a single column, matching the target range's
            // shape.
            getSexualParams.ws.get_Range(strRangeName, System.Type.Missing).Value2 = resultValues;
        }

        /// <summary>
        /// Enables or disables the start button through Invoke, so the change runs on the button's
        /// UI thread whichever thread calls.
        /// </summary>
        private void setWindowState(bool startThread)
        {
            if (startThread == true)
            {
                this.DealDataBtn.Invoke((MethodInvoker)(delegate { this.DealDataBtn.Enabled = false; }));
            }
            else
            {
                this.DealDataBtn.Invoke((MethodInvoker)(delegate { this.DealDataBtn.Enabled = true; }));
            }
        }

        /// <summary>
        /// Shows the message and percentage passed to ReportProgress; every call here passes a
        /// string as UserState. Values outside 0..100 are dropped, leaving both the bar and the
        /// label unchanged.
        /// </summary>
        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= nMaxProgress)
            {
                this.ProgressInfoLbl.Invoke((MethodInvoker)(delegate { this.ProgressInfoLbl.Text = e.UserState.ToString(); }));
                this.BackgroundWorkPgb.Invoke((MethodInvoker)(delegate { this.BackgroundWorkPgb.Value = e.ProgressPercentage; }));
            }
        }

        /// <summary>
        /// Runs after DoWork ends by return, break or exception. An exception is reported first,
        /// then a cancel, otherwise success; in every case the bar is filled and the button is
        /// enabled again.
        /// </summary>
        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ProgressInfoLbl.Invoke((MethodInvoker)(delegate { this.ProgressInfoLbl.Text = "从身份证号码中提取性别信息操作出错"; }));
                MessageBox.Show("从身份证号码中提取性别信息操作出错：" + e.Error.Message, Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.Cancelled == true)
            {
                this.ProgressInfoLbl.Invoke((MethodInvoker)(delegate { this.ProgressInfoLbl.Text = "后台线程已取消"; }));
            }
            else
            {
                this.ProgressInfoLbl.Invoke((MethodInvoker)(delegate { this.ProgressInfoLbl.Text = "从身份证号码中提取性别信息操作已完成"; }));
            }
            this.BackgroundWorkPgb.Invoke((MethodInvoker)(delegate { this.BackgroundWorkPgb.Value = nMaxProgress; }));
            setWindowState(false);
        }

        /// <summary>
        /// While the worker runs, closing requests a cancel and is refused; the form can be closed
        /// once the worker has finished.
        /// </summary>
        private void GetSexualFromIDNumberFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BGWorker.IsBusy == true)
            {
                BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
    }
}
