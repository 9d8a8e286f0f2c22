/*
 * Reads ID numbers from one column of a chosen worksheet and writes a formatted birth date into
 * another column of the same sheet. Loading the form fills the workbook, worksheet and date-style
 * lists. Choosing a sheet finds the ETManager entry whose workbookID is the workbook's path, a
 * backslash and its name, and uses its recorded title row and titles to fill the row boxes and the
 * two column lists. The button packs these choices into a GetBirthDayFromIDNumberParam and hands
 * it to BGWorker. DoWork reads the whole ID range in one call and writes the whole result range in
 * one assignment, while the progress and completion handlers update the label and bar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NortaBex
{
    public partial class GetBirthDayFromIDNumberFrm : Form
    {
        // Fields
        private class GetBirthDayFromIDNumberParam
        {
            /// <summary>
            /// The sheet that is read and written. It stays null if no ETManager entry matches the
            /// chosen workbook, and DoWork's first get_Range call then throws, which reaches
            /// RunWorkerCompleted as e.Error.
            /// </summary>
            public Microsoft.Office.Interop.Excel.Worksheet ws;
            /// <summary>
            /// Column part of a range address, taken from the text before the first '-' of a column
            /// list entry, so "C-Name" gives "C".
            /// </summary>
            public String IDCardColumnName;
            public String BirthdayResultColumnName;
            /// <summary>
            /// Start and end are 1-based sheet row numbers, and both ends are inclusive in DoWork's
            /// loop and range addresses.
            /// </summary>
            public Int32 nStartRowNo;
            public Int32 nEndRowNo;
            /// <summary>
            /// Index of the chosen DateFormatStyleCbx item, which selects a case in DoWork's
            /// switch; -1 means nothing is selected and every row is skipped.
            /// </summary>
            public Int32 nDateFormatStyle;

            public GetBirthDayFromIDNumberParam()
            {
                ws = null;
                IDCardColumnName = "";
                BirthdayResultColumnName = "";
                nStartRowNo = 0;
                nEndRowNo = 0;
                nDateFormatStyle = 0;
            }
        }

        /// <summary>
        /// Matches the ProgressBar's default Maximum of 100, so progress values are percentages of
        /// the bar.
        /// </summary>
        private const int nMaxProgress = 100;

        public GetBirthDayFromIDNumberFrm()
        {
            InitializeComponent();
        }

        // Utility Functions
        private int SplitGetNo(string strComboBoxText)
        {
            // Returns the number before the first ':', so "2: Book1.xlsx" gives 2. Text without
            // ':' makes IndexOf return -1, and Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            int nSplitPos;
            int nRetIndex;

            /* 从选项的文本字符串中分解出当前工作簿的索引序号 */
            nSplitPos = strComboBoxText.IndexOf(':');
            nRetIndex = Int32.Parse(strComboBoxText.Substring(0, nSplitPos).Trim());
            return nRetIndex;
        }

        private String SplitGetName(string strComboBoxText)
        {
            int nSplitPos;
            String strName;

            /* 从选项的文本字符串中获取名称部分 */
            nSplitPos = strComboBoxText.IndexOf(':');
            // "2: Sheet1" gives "Sheet1". Without a ':' the position is -1, so the whole text is
            // returned trimmed.
            strName = strComboBoxText.Substring(nSplitPos + 1, strComboBoxText.Length - nSplitPos - 1).Trim();
            return strName;
        }

        /// <summary>
        /// List entries are written as "index: name" so that SplitGetNo can recover the 1-based
        /// Excel collection index from the selected text.
        /// </summary>
        private void InitWorkbookInfo()
        {
            Microsoft.Office.Interop.Excel.Workbook tmpWorkbook;

            /* 将所有已打开的工作簿信息附加到列表中，以供用户选择查询的来源数据表格 */
            SourceWbCbx.Items.Clear();
            // Excel collections are 1-based, so the loop runs from 1 through Count inclusive.
            for (int i = 1; i <= Globals.ThisAddIn.Application.Workbooks.Count; i++)
            {
                SourceWbCbx.Items.Add(i.ToString() + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }
            /* 默认选择当前激活的工作簿 */
            SourceWbCbx.SelectedIndex = 0;
            /* 将当前激活的工作簿下的所有工作表信息附加到列表中 */
            SourceWsCbx.Items.Clear();
            // Setting SourceWbCbx.SelectedIndex has already raised
            // SourceWbCbx_SelectedIndexChanged, which filled this list, so it is cleared and
            // refilled here. Index 0 is workbook 1 of the Workbooks collection.
            tmpWorkbook = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
            for (int i = 1; i <= tmpWorkbook.Worksheets.Count; i++)
            {
                SourceWsCbx.Items.Add(i.ToString() + ": " + ((Microsoft.Office.Interop.Excel.Worksheet)tmpWorkbook.Worksheets[i]).Name);
            }
            /* 默认选择第1个工作表 */
            SourceWsCbx.SelectedIndex = 0;

            /* 预置日期表达方式 */
            DateFormatStyleCbx.Items.Clear();
            DateFormatStyleCbx.Items.Add("日期格式一(示例：2013.04.26)");
            DateFormatStyleCbx.Items.Add("日期格式二(示例：2013.04)");
            DateFormatStyleCbx.Items.Add("日期格式三(示例：2013/04/26)");
            DateFormatStyleCbx.Items.Add("日期格式四(示例：2013年4月26日)");
            DateFormatStyleCbx.Items.Add("日期格式五(示例：2013年4月)");
            // Item order must match DoWork's switch: item 0 is case 0, through item 4 and case 4.
            DateFormatStyleCbx.SelectedIndex = 0;
        }

        // Event Handlers
        private void GetBirthDayFromIDNumberFrm_Load(object sender, EventArgs e)
        {
            // InitWorkbookInfo sets SelectedIndex on both lists, so the row boxes and column lists
            // are filled through the selection handlers before the form is shown.
            InitWorkbookInfo();
        }

        private void SourceWbCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Workbook tmpWorkbook;

            /* 将当前激活的工作簿下的所有工作表信息附加到列表中 */
            SourceWsCbx.Items.Clear();
            // Any failure while parsing the entry or reading the workbook is swallowed and leaves
            // the sheet list empty.
            try
            {
                tmpWorkbook =
                    Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
                for (int i = 1; i <= tmpWorkbook.Worksheets.Count; i++)
                {
                    SourceWsCbx.Items.Add(i.ToString() + ": " + ((Microsoft.Office.Interop.Excel.Worksheet)tmpWorkbook.Worksheets[i]).Name);
                }
                // Raises SourceWsCbx_SelectedIndexChanged, so the row boxes and column lists
                // follow the newly chosen workbook.
                SourceWsCbx.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                ex.Data.Clear();
            }
        }

        private void SourceWsCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Workbook tmpWorkbook;
            Microsoft.Office.Interop.Excel.Worksheet tmpWorksheet;
            int nTitleRowNo;
            String workbookID;

            /* 重置自动检测结果表格信息 */
            tmpWorkbook = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
            // Only an entry whose workbookID equals the path, a backslash and the name of the
            // chosen workbook updates the fields. With no match, the row boxes and column lists
            // keep their previous contents.
            foreach (ETManager etmtmp in Globals.ThisAddIn.etm)
            {
                workbookID = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" + 
                    Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name;
                if (etmtmp.workbookID == workbookID)
                {
                    tmpWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].
                        Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];

                    /* 获取表格中数据的起始和终止行信息 */
                    etmtmp.titleRowDict.TryGetValue(tmpWorksheet.Index, out nTitleRowNo);
                    // TryGetValue leaves 0 when the sheet's Index has no entry, so the start row
                    // falls back to 1. A title row of 2 gives a start row of 3.
                    nTitleRowNo = nTitleRowNo + 1;		// 数据区域起始于标题之下一行
                    SourceDataStartRowTbx.Text = nTitleRowNo.ToString();
                    // The end row is the last used row: the used range's first row plus its row
                    // count, less one (the used range need not begin at row 1).
                    SourceDataEndRowTbx.Text = (tmpWorksheet.UsedRange.Row + tmpWorksheet.UsedRange.Rows.Count - 1).ToString();

                    /* 获取表格中的标题区域 */
                    String[] titles;
                    // Titles are keyed by the sheet's position (Index), not by its name.
                    etmtmp.titlesDict.TryGetValue(tmpWorksheet.Index, out titles);

                    /* 向选项框中添加标题列信息 */
                    IDCardNumberColumnCbx.Items.Clear();
                    AddBirthdayColumnCbx.Items.Clear();
                    // A sheet without recorded titles (one added after the workbook was opened)
                    // offers no columns.
                    if (titles == null)
                    {
                        return;
                    }
                    for (int i = 0; i < titles.Length; i++)
                    {
                        // Title i belongs to sheet column i + 1. DealDataBtn_Click keeps only the
                        // text before '-', which becomes the column part of a range address.
                        IDCardNumberColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1) + "-" + titles[i]);
                        AddBirthdayColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1) + "-" + titles[i]);
                    }
                    // The two extra entries name the columns just after the last title, so this
                    // list holds titles.Length + 2 items and index titles.Length is the first
                    // blank column.
                    AddBirthdayColumnCbx.Items.Add(ETManager.GetColumnNameByNum(titles.Length + 1) + "-空白列");
                    AddBirthdayColumnCbx.Items.Add(ETManager.GetColumnNameByNum(titles.Length + 2) + "-空白列");
                    /* 自动选择第1个标题列 */
                    IDCardNumberColumnCbx.SelectedIndex = 0;
                    // The first blank column is the default place for the date, so the defaults
                    // never write over the ID numbers.
                    AddBirthdayColumnCbx.SelectedIndex = titles.Length;
                }
            }
        }

        /// <summary>
        /// Rejects any text that is not a whole number of at least 1. Setting e.Cancel keeps focus
        /// in the box until the text is accepted.
        /// </summary>
        private void SourceDataStartRowTbx_Validating(object sender, CancelEventArgs e)
        {
            System.Int32 data;
            String strNum;

            /*修改时用户是有可能将被修改文本框中的文本删除形成空字符串的，需要增加一个中间函数*/
            strNum = SourceDataStartRowTbx.Text.Trim();
            // Any non-digit character fails, so a sign, a decimal point or an inner space is
            // rejected before conversion.
            foreach (char c in strNum)
            {
                if (c < '0' || c > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Empty text passes the character check, and Convert.ToInt32 then throws
            // FormatException. A digit string too large for Int32 throws OverflowException. Both
            // reach the catch below.
            try
            {
                data = Convert.ToInt32(strNum);
                if (data == 0)
                {
                    e.Cancel = true;		// 光标无法移走，只到满足输入条件为止
                    MessageBox.Show("Excel表格行序号不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same rules as the start-row box. Neither handler compares the end row with the start
        /// row.
        /// </summary>
        private void SourceDataEndRowTbx_Validating(object sender, CancelEventArgs e)
        {
            System.Int32 data;
            String strNum;

            /*修改时用户是有可能将被修改文本框中的文本删除形成空字符串的，需要增加一个中间函数*/
            strNum = SourceDataEndRowTbx.Text.Trim();
            foreach (char c in strNum)
            {
                if (c < '0' || c > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                data = Convert.ToInt32(strNum);
                if (data == 0)
                {
                    e.Cancel = true;		// 光标无法移走，只到满足输入条件为止
                    MessageBox.Show("Excel表格行序号不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void DealDataBtn_Click(object sender, EventArgs e)
        {
            GetBirthDayFromIDNumberParam param;
            Microsoft.Office.Interop.Excel.Workbook tmpWorkbook;

            // The outer catch also covers RunWorkerAsync, which throws InvalidOperationException
            // while the worker is still busy, and empty column lists, where IndexOf returns -1 and
            // Substring fails.
            try
            {
                /* 获取需要操作数据的表格 */
                param = new GetBirthDayFromIDNumberParam();
                tmpWorkbook = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
                // Each matching entry overwrites param.ws, so the last match wins.
                foreach (ETManager etmtmp in Globals.ThisAddIn.etm)
                {
                    if (etmtmp.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                    {
                        param.ws = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];
                    }
                }

                /* 收集其他相关参数信息 */
                param.IDCardColumnName = IDCardNumberColumnCbx.Text.Substring(0, IDCardNumberColumnCbx.Text.IndexOf('-')).Trim();
                // Column letters are the text before the first '-' of the selected entry, for
                // example "AB-Name" gives "AB".
                param.BirthdayResultColumnName = AddBirthdayColumnCbx.Text.Substring(0, AddBirthdayColumnCbx.Text.IndexOf('-')).Trim();
                // A separate try gives the row boxes their own message and stops before the worker
                // is started.
                try
                {
                    param.nStartRowNo = Convert.ToInt32(SourceDataStartRowTbx.Text.Trim());
                    param.nEndRowNo = Convert.ToInt32(SourceDataEndRowTbx.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                param.nDateFormatStyle = DateFormatStyleCbx.SelectedIndex;

                /* 执行数据处理功能 */
                BGWorker.RunWorkerAsync(param);
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法启动处理：" + ex.Message, NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ex.Data.Clear();
            }
        }

        /// <summary>
        /// Runs on a background thread. Rows whose ID cell has another length, or is empty, keep
        /// what the target cell already held.
        /// </summary>
        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GetBirthDayFromIDNumberParam param;

            /* 获取用户参数信息 */
            if (e.Argument != null)
            {
                param = (GetBirthDayFromIDNumberParam)e.Argument;
            }
            else
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            BGWorker.ReportProgress(0, "参数收集完成");
            if (param == null)
            {
                MessageBox.Show("参数错误，处理线程退出！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            BGWorker.ReportProgress(0, "参数转换完成");

            /* 执行具体的数据处理 */
            double dMultipleValue;
            String strRangeName;
            String strDateValue;
            String strCurIDCardNumber;
            object[,] resultValues;
            // Percent per row. For start 2 and end 102 this is 1.0, so row 52 reports 50 and the
            // last row reports 100.
            dMultipleValue = 100.0f / (param.nEndRowNo - param.nStartRowNo);
            // Builds an address such as "C2:C102" from the column letters and the inclusive row
            // range.
            strRangeName = param.IDCardColumnName + param.nStartRowNo.ToString() +
                ':' + param.IDCardColumnName + param.nEndRowNo.ToString();
            // The values come as a 1-based object[,] with one column (a one-row range too), so row
            // nRowNo maps to index nRowNo - nStartRowNo + 1.
            object[,] oRets = ETManager.GetRangeValues(param.ws.get_Range(strRangeName, Type.Missing));
            // Result array is 0-based and sized to the full row span so it can be assigned to the
            // target range in one write; it starts with what the target range holds, so rows
            // skipped in the loop keep their contents.
            resultValues = new object[(param.nEndRowNo - param.nStartRowNo + 1), 1];
            // Reads the current target values, which are copied into resultValues so that one
            // whole-range write leaves skipped rows unchanged.
            object[,] oOldValues = ETManager.GetRangeValues(param.ws.get_Range(param.BirthdayResultColumnName + param.nStartRowNo.ToString() +
                ':' + param.BirthdayResultColumnName + param.nEndRowNo.ToString(), Type.Missing));
            for (int i = 0; i < resultValues.GetLength(0); i++)
            {
                // oOldValues is 1-based, so 0-based slot i takes element [i + 1, 1].
                resultValues[i, 0] = oOldValues[i + 1, 1];
            }
            for (int nRowNo = param.nStartRowNo; nRowNo <= param.nEndRowNo; nRowNo++)
            {
                // Row 2 with start row 2 gives index 1, the first element of the 1-based oRets.
                int nRowIndex = nRowNo-param.nStartRowNo+1; //用于读取二维数组时候的索引
                if (oRets[nRowIndex, 1] != null)
                {
                    strCurIDCardNumber = oRets[nRowIndex, 1].ToString();
                    // In an 18-character value, characters 6 to 13 give an eight-digit yyyyMMdd
                    // date. A 15-character value gives six digits there and is prefixed with "19",
                    // so "900102" becomes "19900102".
                    if (strCurIDCardNumber.Length == 18)
                    {
                        strDateValue = strCurIDCardNumber.Substring(6, 8);
                    }
                    else if (strCurIDCardNumber.Length == 15)
                    {
                        strDateValue = "19" + strCurIDCardNumber.Substring(6, 6);
                    }
                    else
                    {
                        // Any other length leaves this row's result slot as the target cell held
                        // it, so the cell is unchanged when the array is assigned back.
                        continue;
                    }

                    //根据选中的日期表达模式修改strDateValue的值
                    switch (param.nDateFormatStyle)
                    {
                        case 0:
                            // Inserting at 6 before 4 keeps the later position valid: "201304.26",
                            // then "2013.04.26".
                            strDateValue = strDateValue.Insert(6, ".");
                            strDateValue = strDateValue.Insert(4, ".");
                            break;
                        case 1:
                            // The day digits are dropped: "201304", then "2013.04".
                            strDateValue = strDateValue.Substring(0, strDateValue.Length - 2);
                            strDateValue = strDateValue.Insert(4, ".");
                            break;
                        case 2:
                            strDateValue = strDateValue.Insert(6, "/");
                            strDateValue = strDateValue.Insert(4, "/");
                            break;
                        case 3:
                            // For "20131105", the leading zero of the day is removed, giving
                            // "2013115" and then "2013115日". Month "11" has no zero, so 月 goes in
                            // at 6 and 年 at 4, giving "2013年11月5日".
                            if (strDateValue[6] == '0')
                            {
                                strDateValue = strDateValue.Remove(6, 1);	// 如果为0，则删除
                            }
                            strDateValue = strDateValue + "日";
                            if (strDateValue[4] == '0')
                            {
                                // For "20130426", removing the month's leading zero gives
                                // "2013426日", so 月 goes in at 5 and then 年 at 4, giving
                                // "2013年4月26日".
                                strDateValue = strDateValue.Remove(4, 1);
                                strDateValue = strDateValue.Insert(5, "月");
                            }
                            else
                            {
                                strDateValue = strDateValue.Insert(6, "月");
                            }
                            strDateValue = strDateValue.Insert(4, "年");
                            break;
                        case 4:
                            // "201304" loses its month zero and becomes "2013年4月". "201311"
                            // becomes "2013年11月".
                            strDateValue = strDateValue.Substring(0, strDateValue.Length - 2);
                            if (strDateValue[4] == '0')
                            {
                                strDateValue = strDateValue.Remove(4, 1);
                                strDateValue = strDateValue.Insert(5, "月");
                            }
                            else
                            {
                                strDateValue = strDateValue.Insert(6, "月");
                            }
                            strDateValue = strDateValue.Insert(4, "年");
                            break;
                        default:
                            // An unmatched style, such as -1 when nothing is selected, skips the
                            // row and keeps its old value.
                            continue;
                    }
                    
                    // The 1-based read index minus one is the row's slot in the 0-based result
                    // array.
                    resultValues[nRowIndex - 1, 0] = strDateValue;
                    
                    /* 更新进度条 */
                    strCurIDCardNumber = "已完成第" + nRowIndex + "组数据(" + strCurIDCardNumber + ")的检测";
                    // Progress is reported, and cancellation checked, only after a date is stored.
                    // Rows that are skipped or empty do neither.
                    BGWorker.ReportProgress(
                        (Int32)((nRowNo - param.nStartRowNo) * dMultipleValue), strCurIDCardNumber);
                    if (BGWorker.CancellationPending == true)
                    {
                        BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                        e.Cancel = true;
                        // After breaking out, the code below still writes the result array, so
                        // dates already computed are stored and later rows keep their contents.
                        break;
                    }
                }
            }
            strRangeName = param.BirthdayResultColumnName + param.nStartRowNo.ToString() +
                ':' + param.BirthdayResultColumnName + param.nEndRowNo.ToString();
            // One Value2 assignment writes the whole 0-based, single-column array into a range
            // with the same number of rows. If DoWork throws earlier, nothing is written.
            param.ws.get_Range(strRangeName, Type.Missing).Value2 = resultValues;
        }

        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Values outside 0 to 100 would be rejected by the bar's default range, so they are
            // dropped, together with their message.
            if (e.ProgressPercentage <= nMaxProgress && e.ProgressPercentage >= 0)
            {
                // Invoke runs the update on the thread that owns the control.
                this.ProgressInfoLbl.Invoke(new MethodInvoker(delegate()
                {
                    this.ProgressInfoLbl.Text = e.UserState.ToString();
                }));
                this.BackgroundWorkPgb.Invoke(new MethodInvoker(delegate()
                {
                    this.BackgroundWorkPgb.Value = e.ProgressPercentage;
                }));
            }
        }

        /// <summary>
        /// e.Error holds any exception thrown in DoWork, such as a failed Excel call or a null
        /// worksheet. It is checked before e.Cancelled, so a failure is reported as an error even
        /// after a cancel request.
        /// </summary>
        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.ProgressInfoLbl.Invoke(new MethodInvoker(delegate()
                {
                    this.ProgressInfoLbl.Text = "从身份证号码中提取出生日期信息操作出错";
                }));
                MessageBox.Show("从身份证号码中提取出生日期信息操作出错：" + e.Error.Message, NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (e.Cancelled == true)
            {
                this.ProgressInfoLbl.Invoke(new MethodInvoker(delegate()
                {
                    this.ProgressInfoLbl.Text = "后台线程已取消";
                }));
            }
            else
            {
                this.ProgressInfoLbl.Invoke(new MethodInvoker(delegate()
                {
                    this.ProgressInfoLbl.Text = "从身份证号码中提取出生日期信息操作已完成";
                }));
            }
            // The bar is filled to nMaxProgress whenever the worker ends: completed, cancelled or
            // failed.
            this.BackgroundWorkPgb.Invoke(new MethodInvoker(delegate()
            {
                this.BackgroundWorkPgb.Value = nMaxProgress;
            }));
        }

        /// <summary>
        /// Closing is refused while the worker runs. CancelAsync sets CancellationPending, which
        /// DoWork checks after each written row, and the user must close the form again once the
        /// worker has finished.
        /// </summary>
        private void GetBirthDayFromIDNumberFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BGWorker.IsBusy == true)
            {
                BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
    }
}
