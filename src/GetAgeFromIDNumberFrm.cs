/*
 * Lets the user pick an open workbook and sheet, an ID-number column, a target column and a row
 * range, then fills the target column with ages worked out from the birth dates inside the ID
 * numbers. Choosing a workbook refills the sheet list, and choosing a sheet fills the row boxes
 * and both column lists from the ETManager entry in Globals.ThisAddIn.etm whose workbookID matches
 * the workbook's full path. The button handler packs the choices into a GetAgeFromIDNumberParam
 * and starts BGWorker. DoWork reads the ID column with one call, computes each age and writes the
 * whole age column back with one call. ProgressChanged and RunWorkerCompleted update the label and
 * bar and re-enable the button, and the form will not close while the worker runs.
 */
namespace NortaBex
{
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class GetAgeFromIDNumberFrm : Form
    {
        public GetAgeFromIDNumberFrm()
        {
            InitializeComponent();
        }
        // 进度条最大值
        const int nMaxProgress = 100;        
        // 从源文件组合框中文字中提取表格编号
        private int SplitGetNo(string strComboBoxText)
        {
            // Reads the number before the first colon of an item built as index + ": " + name, so
            // "3: Book1.xlsx" gives 3; text with no colon makes IndexOf return -1 and Substring
            // throw.
            return int.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(":")).Trim());
        }
        /// <summary>
        /// Returns everything after the first colon, trimmed, so "2: Sheet1" gives "Sheet1" and a
        /// colon inside the name itself is kept.
        /// </summary>
        private string SplitGetName(string strComboBoxText)
        {
            return strComboBoxText.Substring(strComboBoxText.IndexOf(":") + 1, strComboBoxText.Length - strComboBoxText.IndexOf(":") - 1).Trim();
        }
        // 1、初始化源文件、数据区域表格
        private void InitWorkbookInfo()
        {
            // 设置选择源文件控件
            this.SourceWbCbx.Items.Clear();
            // The Workbooks collection is 1-based, and the number put in front of each name is the
            // index that SplitGetNo later feeds back into Workbooks[].
            for (int i = 1; i <= Globals.ThisAddIn.Application.Workbooks.Count; i++)
            {
                this.SourceWbCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }
            // At least one open workbook is needed, since index 0 on an empty list throws; moving
            // off -1 also raises SourceWbCbx_SelectedIndexChanged, which lists the sheets and
            // loads the first sheet's columns before the lines below list the sheets again.
            this.SourceWbCbx.SelectedIndex = 0;

            // 设置控件
            this.SourceWsCbx.Items.Clear();
            Microsoft.Office.Interop.Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; i++)
            {
                this.SourceWsCbx.Items.Add(i + ": " + wb.Worksheets[i].Name);
            }
            this.SourceWsCbx.SelectedIndex = 0;
        }
        /// <summary>
        /// The combo boxes are filled before the bar's maximum is set, because InitWorkbookInfo
        /// raises the selection handlers straight away.
        /// </summary>
        private void GetAgeFromIDNumberFrm_Load(object sender, EventArgs e)
        {
            InitWorkbookInfo();
            this.BackgroundWorkPgb.Maximum = nMaxProgress;
        }
        /// <summary>
        /// Runs whenever the selected workbook changes, both from the user and from
        /// InitWorkbookInfo setting the index.
        /// </summary>
        private void SourceWbCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 设置控件
            this.SourceWsCbx.Items.Clear();
            Microsoft.Office.Interop.Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; i++)
            {
                this.SourceWsCbx.Items.Add(i + ": " + wb.Worksheets[i].Name);
            }
            this.SourceWsCbx.SelectedIndex = 0;
            // Setting the index in code raises no SelectionChangeCommitted, so the first sheet's
            // rows and columns are loaded here.
            SourceWsCbx_SelectionChangeCommitted(this.SourceWsCbx, EventArgs.Empty);
        }
        /// <summary>
        /// Fills the row boxes and column lists only when an ETManager entry matches the chosen
        /// workbook; with no match the controls keep their previous contents.
        /// </summary>
        private void SourceWsCbx_SelectionChangeCommitted(object sender, EventArgs e)
        {
            foreach (ETManager etItem in Globals.ThisAddIn.etm)
            {
                // The workbook is matched by its directory and file name joined with a backslash.
                if (etItem.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                {
                    Microsoft.Office.Interop.Excel.Worksheet ws = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];

                    // 获取数据区域 起始行、终止行
                    int nSourceDataStartRow = 0;
                    // TryGetValue leaves 0 when the sheet has no recorded title row, so the start
                    // row then becomes 1.
                    etItem.titleRowDict.TryGetValue(ws.Index, out nSourceDataStartRow);
                    // Data starts on the row after the titles: a title row of 2 gives a start row
                    // of 3.
                    nSourceDataStartRow++;
                    this.SourceDataStartRowTbx.Text = nSourceDataStartRow.ToString();
                    // UsedRange.Rows.Count is a count, not a row number, so the last row is
                    // counted from the used range's first row.
                    this.SourceDataEndRowTbx.Text = (ws.UsedRange.Row + ws.UsedRange.Rows.Count - 1).ToString();
                    // 取出表格字段
                    string[] fields = null;
                    etItem.titlesDict.TryGetValue(ws.Index, out fields);
                    // 设置其他控件属性
                    this.IDCardNumberColumnCbx.Items.Clear();
                    this.AddAgeColumnCbx.Items.Clear();
                    // No titles are recorded for a sheet added after the workbook was opened; its
                    // column lists stay empty.
                    if (fields == null)
                        continue;
                    for (int i = 0; i < fields.Length; i++)
                    {
                        // Each item reads "<column>-<title>"; DealDataBtn_Click keeps only the
                        // part before the first "-" as the column reference.
                        this.IDCardNumberColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + fields[i]);
                        this.AddAgeColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + fields[i]);
                    }
                    // Only the age list gets the two extra blank columns after the last title:
                    // with 3 titles it holds 5 items and index 3 is the first blank one.
                    this.AddAgeColumnCbx.Items.Add(ETManager.GetColumnNameByNum(fields.Length + 1, "") + "-空白列");
                    this.AddAgeColumnCbx.Items.Add(ETManager.GetColumnNameByNum(fields.Length + 2, "") + "-空白列");
                    this.IDCardNumberColumnCbx.SelectedIndex = 0;
                    // The first blank column is the default place for the age, so the defaults
                    // never write over the ID numbers.
                    this.AddAgeColumnCbx.SelectedIndex = fields.Length;
                }
            }
        }
        // 限定数据起始行只能输入
        private void SourceDataStartRowTbx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validating runs when focus leaves the box; setting e.Cancel keeps the focus in the
            // box until the text passes.
            string strValidateStr = this.SourceDataStartRowTbx.Text.Trim();
            foreach (char c in strValidateStr)
            {
                // Any non-digit, including a minus sign or an inner space, is refused here, so
                // negative numbers never reach the conversion.
                if (c < '0' || c > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                // Only the value 0 is refused after conversion; digits alone cannot give a
                // negative number.
                if (Convert.ToInt32(strValidateStr) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception)
            {
                // Empty text and numbers too large for an int throw in Convert.ToInt32 and end up
                // here, showing the same message.
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        // 限定数据终止行只能输入
        private void SourceDataEndRowTbx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Applies the same digit, zero, empty and overflow rules to the end row.
            string strValidateStr = this.SourceDataEndRowTbx.Text.Trim();
            foreach (char c in strValidateStr)
            {
                if (c < '0' || c > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                if (Convert.ToInt32(strValidateStr) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        // 开始处理从身份证号码中提取年龄信息
        private void DealDataBtn_Click(object sender, EventArgs e)
        {
            // ws is set only if an ETManager entry matches the chosen workbook; otherwise it stays
            // null when the worker starts.
            GetAgeFromIDNumberParam gProcessParam = new GetAgeFromIDNumberParam();
            foreach (ETManager etItem in Globals.ThisAddIn.etm)
            {
                if (etItem.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                {
                    gProcessParam.ws = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];
                }
            }
            // Both column lists are empty when the sheet had no recorded titles, so this stops the
            // run before any Substring on empty text.
            if (this.IDCardNumberColumnCbx.SelectedIndex < 0 || this.AddAgeColumnCbx.SelectedIndex < 0)
            {
                MessageBox.Show("请先选择身份证号码列和添加年龄列！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // "C-Name" yields "C", which DoWork joins with row numbers to form addresses such as
            // "C2:C101".
            gProcessParam.IDCardColumnName = this.IDCardNumberColumnCbx.Text.Substring(0, this.IDCardNumberColumnCbx.Text.IndexOf("-")).Trim();
            gProcessParam.AgeResultColumnName = this.AddAgeColumnCbx.Text.Substring(0, this.AddAgeColumnCbx.Text.IndexOf("-")).Trim();
            // Validating may not have run if the boxes never got focus, so the text is converted
            // again here.
            try
            {
                gProcessParam.nStartRowNo = Convert.ToInt32(this.SourceDataStartRowTbx.Text.Trim());
                gProcessParam.nEndRowNo = Convert.ToInt32(this.SourceDataEndRowTbx.Text.Trim());
            }
            catch (System.Exception)
            {
                MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Equal start and end rows are allowed and process a single row.
            if (gProcessParam.nStartRowNo > gProcessParam.nEndRowNo)
            {
                MessageBox.Show("起始行不能大于终止行，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Disabling the button first means it cannot start RunWorkerAsync again while the
            // worker is busy.
            this.setWindowState(true);

            this.BGWorker.RunWorkerAsync(gProcessParam);
        }

        // 设置窗体状态
        private void setWindowState(bool startThread)
        {
            // Invoke on the owning thread runs the delegate at once, so this works both from the
            // click handler and from RunWorkerCompleted.
            if (startThread)
            {
                this.DealDataBtn.Invoke(new MethodInvoker(delegate
                {
                    this.DealDataBtn.Enabled = false;
                }));
            }
            else
            {
                this.DealDataBtn.Invoke(new MethodInvoker(delegate
                {
                    this.DealDataBtn.Enabled = true;
                }));
            }
        }

        // 后台线程工作主函数
        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the form's controls are reached only through
            // ReportProgress and the completion event.
            GetAgeFromIDNumberParam _processParam = null;           // 后台线程参数
            // 判断后台线程初始化是否正确
            if (e.Argument != null)
            {
                _processParam = (GetAgeFromIDNumberParam)e.Argument;
            }
            else
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            BGWorker.ReportProgress(0, "参数收集完成");

            if (_processParam == null)
            {
                MessageBox.Show("参数错误，处理线程退出！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            BGWorker.ReportProgress(0, "参数转换完成");

            // 线程核心处理流程部分
            double value = (double)nMaxProgress / (_processParam.nEndRowNo - _processParam.nStartRowNo);      // 进度条步进值
            string strQueryRange = "";              // 处理数据区域查询字符串

            // The progress step spreads the rows over 0 to 100: rows 2 to 102 give a step of 1.0,
            // so row 52 reports 50; with equal rows the double division by zero gives infinity
            // instead of throwing.
            strQueryRange = _processParam.IDCardColumnName + _processParam.nStartRowNo.ToString() + ":" + _processParam.IDCardColumnName + _processParam.nEndRowNo.ToString();
            string strQueryResult = "";             // 查询子字符串
            string birthDay;                        // 身份证号码中解析出的出生日期
            DateTime birthDate, nowDate = DateTime.Today;
            int age, actual;

            // Value2 of a multi-cell range is a 1-based two-dimensional array, so row i of the
            // sheet sits at index i - nStartRowNo + 1. When start and end are the same row, Value2
            // is the single value itself, which is put at [1, 1], where the loop reads that row.
            object[,] queryValues = ETManager.GetRangeValues(_processParam.ws.Range[strQueryRange]);
            // This array is 0-based, unlike the array read from the sheet, so results are stored
            // at actual - 1. It starts with what the age cells hold, so cells that are skipped
            // keep their contents when the array is written back.
            object[,] resultValues = new object[_processParam.nEndRowNo - _processParam.nStartRowNo + 1, 1];
            object[,] oldValues = ETManager.GetRangeValues(_processParam.ws.Range[_processParam.AgeResultColumnName + _processParam.nStartRowNo.ToString() + ":" + _processParam.AgeResultColumnName + _processParam.nEndRowNo.ToString()]);
            // oldValues comes from the sheet and is 1-based, so entry k + 1 goes to slot k.
            for (int k = 0; k < resultValues.GetLength(0); k++)
                resultValues[k, 0] = oldValues[k + 1, 1];
            // Progress reports and the cancel check happen only for rows whose ID value parses to
            // a date; other rows are passed over silently.
            for (int i = _processParam.nStartRowNo; i <= _processParam.nEndRowNo; i++)
            {
                actual = i - _processParam.nStartRowNo + 1;
                // Empty cells are skipped, leaving the copied old value in place.
                if (queryValues[actual, 1] != null)
                {
                    strQueryResult = queryValues[actual, 1].ToString();
                    // 解析身份证号码得到出生年月日
                    if (strQueryResult.Length == 18)
                    {
                        // In an 18-character ID, characters 7 to 14 hold the birth date as
                        // yyyyMMdd, for example 19900315.
                        birthDay = strQueryResult.Substring(6, 8);
                    }
                    else if (strQueryResult.Length == 15)
                    {
                        // A 15-character ID holds only yyMMdd at the same place, so the century 19
                        // is put in front of it.
                        birthDay = "19" + strQueryResult.Substring(6, 6);
                    }
                    else
                    {
                        // Values of any other length are left unparsed, and their age cell is left
                        // as it was.
                        continue;
                    }
                    try
                    {
                        // ParseExact with a null provider uses the current culture; an impossible
                        // date such as month 13 throws, and that row is skipped.
                        birthDate = DateTime.ParseExact(birthDay, "yyyyMMdd", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                    }
                    catch (System.Exception)
                    {
                        continue;
                    }
                    // 计算年龄
                    age = nowDate.Year - birthDate.Year;
                    // The year difference is reduced by one while this year's birthday is still
                    // ahead: born in month 5 on day 20 and checked in month 5 on day 10 gives one
                    // year less.
                    if (nowDate.Month < birthDate.Month || (nowDate.Month == birthDate.Month && nowDate.Day < birthDate.Day))
                    {
                        age = age - 1;
                    }
                    // A birth date later than today would give a negative age, which is stored as
                    // 0.
                    age = (age<0)?0:age;
                    // The age is stored as a string, so the sheet receives text rather than a
                    // number.
                    resultValues[actual-1,0] = age.ToString();
                    // 更新进度条
                    strQueryResult = "已完成第" + actual.ToString() + "组数据(" + strQueryResult + ")的检测";
                    // The percentage is cast to int, and ProgressChanged ignores any value outside
                    // 0 to 100.
                    BGWorker.ReportProgress((int)((i - _processParam.nStartRowNo) * value), strQueryResult);
                    // If the work is cancelled, the loop stops but the results gathered so far are
                    // still written back below. Rows not reached keep their contents.
                    if (BGWorker.CancellationPending)
                    {
                        BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                        e.Cancel = true;
                        break;
                    }
                }
            }
            // Same cells as the range read into oldValues, so resultValues has exactly one entry
            // per row of it.
            strQueryRange = _processParam.AgeResultColumnName + _processParam.nStartRowNo.ToString() + ":" + _processParam.AgeResultColumnName + _processParam.nEndRowNo.ToString();
            // One bulk write to the sheet, over every cell in the result column across the whole
            // row range; cells without a new age get back what they held.
            _processParam.ws.Range[strQueryRange].Value2 = resultValues;

        }
        // 进度条数据更新
        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the thread that started the worker; out-of-range values are dropped, so
            // the bar's Value setter never sees them.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= nMaxProgress)
            {
                this.ProgressInfoLbl.Invoke(new MethodInvoker(delegate
                {
                    this.ProgressInfoLbl.Text = e.UserState.ToString();
                }));
                this.BackgroundWorkPgb.Invoke(new MethodInvoker(delegate
                {
                    this.BackgroundWorkPgb.Value = e.ProgressPercentage;
                }));
            }
        }
        // 线程结束
        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception thrown in DoWork, such as one from a COM call; in that
            // case the bar is not moved to full.
            if (e.Error != null)
            {
                this.ProgressInfoLbl.Invoke(new MethodInvoker(delegate
                {
                    this.ProgressInfoLbl.Text = "从身份证号码中提取年龄信息操作出错";
                }));
                MessageBox.Show("从身份证号码中提取年龄信息操作出错：" + e.Error.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.setWindowState(false);
                return;
            }
            // Cancelled is true only when DoWork set e.Cancel after seeing CancellationPending.
            if (e.Cancelled)
            {
                this.ProgressInfoLbl.Invoke(new MethodInvoker(delegate
                {
                    this.ProgressInfoLbl.Text = "后台线程已取消";
                }));
            }
            else
            {
                this.ProgressInfoLbl.Invoke(new MethodInvoker(delegate
                {
                    this.ProgressInfoLbl.Text = "从身份证号码中提取年龄信息操作已完成";
                }));
            }
            // The bar is set to full for both a finished run and a cancelled one.
            this.BackgroundWorkPgb.Invoke(new MethodInvoker(delegate
            {
                this.BackgroundWorkPgb.Value = nMaxProgress;
            }));
            this.setWindowState(false);
        }

        // 拦截窗体关闭请求
        private void GetAgeFromIDNumberFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the worker runs: the first attempt asks for cancellation,
            // and the user must close again once the worker has stopped.
            if (this.BGWorker.IsBusy)
            {
                this.BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
        // 从身份证号码中提取年龄信息 处理过程参数
        private class GetAgeFromIDNumberParam
        {
            /// <summary>
            /// The sheet chosen on the form, to be read and written from the worker thread.
            /// </summary>
            public Microsoft.Office.Interop.Excel.Worksheet ws = null;
            /// <summary>
            /// Column reference of the ID numbers, such as "C".
            /// </summary>
            public string IDCardColumnName = "";
            /// <summary>
            /// Column reference that receives the ages.
            /// </summary>
            public string AgeResultColumnName = "";
            /// <summary>
            /// First row to process, at least 1 once validation has passed.
            /// </summary>
            public int nStartRowNo = 0;
            /// <summary>
            /// Last row to process, never less than nStartRowNo when the worker starts.
            /// </summary>
            public int nEndRowNo = 0;
        }
    }
}
