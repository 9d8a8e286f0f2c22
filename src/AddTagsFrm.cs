/*
 * Lets the user choose an open Excel workbook, one of its worksheets, a tag column and a row span,
 * then reads that column's cells and inserts each non-empty value not already stored into the tags
 * table of a chosen .UserData.dll data file on a BackgroundWorker. Load and the refresh button
 * call SetParam, whose SelectedIndex assignments cascade through the workbook and worksheet
 * handlers to fill the sheet, column and row boxes. The insert button packs the choices into an
 * AddTagsParam, disables itself, enlarges the form and starts the worker. DoWork reports progress
 * in two coded bands that ProgressChanged decodes, and RunWorkerCompleted restores the controls.
 * DBFilePathName carries the selected data file from the file combo box to the worker.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace NortaBex
{
    public partial class AddTagsFrm : Form
    {
        #region 数据成员区
        /// <summary>
        /// Width of each progress band: reports in 0..100 are plain status, and reports in 101..200
        /// mark a skipped or failed row while the bar shows the value minus this constant.
        /// </summary>
        private const Int32 nMaxProgress = 100;  //进度条最大值
        /// <summary>
        /// Reports sent with this value fall outside both bands that BGWorker_ProgressChanged
        /// handles, so they change neither the label nor the bar of this form.
        /// </summary>
        private const int nSendMessageToSidebarCode = 1937;
        /// <summary>
        /// Full path of the data file the worker writes to; set from the file combo box and read by
        /// BGWorker_DoWork, and null while the placeholder item is selected.
        /// </summary>
        private String _strDBFileFullName;
        /// <summary>
        /// Text of the last item in the file list; selecting it opens a file dialog instead of
        /// naming a data file.
        /// </summary>
        private String strSelectFileTag = "点击此列表选择文件...";
        #endregion

        #region 属性成员
        public String DBFilePathName
        {
            get
            {
                return _strDBFileFullName;
            }
            set
            {
                _strDBFileFullName = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Only builds the controls; the lists are filled later by AddTagsFrm_Load.
        /// </summary>
        public AddTagsFrm()
        {
            InitializeComponent();
        }
        #endregion

        #region 私有方法

         /// <summary>
        /// 从默认数据库文件夹中读取source数据文件
        /// </summary>
        private void InitSourceFilePathName()
        {
            // The data folder is created when missing so that GetFiles below has a directory to
            // read.
            String strSearchPath = ETAssistant.Default.InstallPath + "\\Data";
            String strDefaultName = ETAssistant.Default.InstallPath + "\\Data\\Default.UserData.dll";
            if (!Directory.Exists(strSearchPath))
            {
                Directory.CreateDirectory(strSearchPath);
            }
            DirectoryInfo myDir = new DirectoryInfo(strSearchPath);
            Int32 nIndex = -1;
            bool bDefaultExist = false;//默认数据文件是否存在
            FileInfo[] arrFiles = myDir.GetFiles();//从数据目录中搜索数据文件
            foreach (FileInfo fileTemp in arrFiles)
            {
                // Case-sensitive suffix test, so only files whose names end exactly in
                // ".UserData.dll" are listed.
                if (fileTemp.Name.EndsWith(".UserData.dll"))
                {
                    nIndex = SourceFilePathNameCbx.Items.Add(fileTemp.FullName);
                    if (fileTemp.Name == "Default.UserData.dll")
                    {
                        bDefaultExist = true;
                        // Setting SelectedIndex raises SourceFilePathNameCbx_SelectedIndexChanged,
                        // which already stores the path in DBFilePathName.
                        SourceFilePathNameCbx.SelectedIndex = nIndex;
                    }
                }
            }
            if (bDefaultExist)
            {
                DBFilePathName = SourceFilePathNameCbx.Text.Trim();
            }
            else
            {
                // Fallback order: the default file when found, else the first listed data file,
                // else the placeholder.
                if (SourceFilePathNameCbx.Items.Count > 0)
                {
                    SourceFilePathNameCbx.SelectedIndex = 0;
                    DBFilePathName = SourceFilePathNameCbx.Text.Trim();
                }
                else
                {
                    // The placeholder keeps an item selected; the change handler maps it to a null
                    // DBFilePathName.
                    nIndex = SourceFilePathNameCbx.Items.Add("未选中任何文件");
                    SourceFilePathNameCbx.SelectedIndex = nIndex;
                    if (DialogResult.Yes == MessageBox.Show("未发现默认文件，是否创建新的数据文件？",
                        Properties.Resources.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Runs only when the user answers Yes; on No the placeholder stays
                        // selected and no file is created.
                        FileManager.CreateBaseFile(strDefaultName);
                        nIndex = SourceFilePathNameCbx.Items.Add(strDefaultName);
                        SourceFilePathNameCbx.SelectedIndex = nIndex;
                        DBFilePathName = strDefaultName;
                    }
                }
            }
            //添加选择文件列表项
            SourceFilePathNameCbx.Items.Add(strSelectFileTag);
        }

        /// <summary>
        /// 从参数string中过滤序号
        /// </summary>
        /// <param name="strComboBoxText"></param>
        /// <returns></returns>
        private Int32 SplitGetNo(String strComboBoxText)
        {
            // Reads the number before the first colon of an "n: name" item, e.g. "3: Sheet1" gives
            // 3. Text without a colon makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            return Int32.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }

        /// <summary>
        /// 从参数string中获取名称
        /// </summary>
        /// <param name="strComboBoxText"></param>
        /// <returns></returns>
        private String SplitGetName(String strComboBoxText)
        {
            // Returns everything after the first colon, trimmed, e.g. "3: Sheet1" gives "Sheet1";
            // colons later in the name are kept.
            return strComboBoxText.Substring(strComboBoxText.IndexOf(':') + 1, strComboBoxText.Length - strComboBoxText.IndexOf(':') - 1).Trim();
        }

        /// <summary>
        /// 枚举打开报表的workbooks及其sheets
        /// </summary>
        private void SetParam()
        {
            // Cleared first so that a refresh does not append a second copy of every workbook.
            WorkbookPathNameCbx.Items.Clear();

            /* 枚举当前打开的工作簿 */
            for (Int32 i = 1; i <= Globals.ThisAddIn.Application.Workbooks.Count; ++i)
            {
                // Excel's Workbooks collection is 1-based, and the "n: name" format is what
                // SplitGetNo parses back into this index.
                WorkbookPathNameCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }
            // Raises WorkbookPathNameCbx_SelectedIndexChanged, which fills the worksheet list and
            // in turn the column and row boxes. It needs at least one open workbook, since index 0
            // is out of range for an empty list.
            WorkbookPathNameCbx.SelectedIndex = 0;

            /* 枚举用于存储数据的数据文件 */
            InitSourceFilePathName();
        }

        /// <summary>
        /// 设置禁用按钮
        /// </summary>
        /// <param name="bStartWork"></param>
        private void ChangeWorkState(Boolean bStartWork)
        {
            // true disables the insert button and grows the form to show the progress area; false
            // does the reverse.
            if (true == bStartWork)                 //true 要关闭按钮，打开进度显示
            {
                // Each change goes through Invoke, so this method can be called from the worker
                // thread as well as the UI thread.
                InsertDataBtn.Invoke(new MethodInvoker(delegate()
                {
                    InsertDataBtn.Enabled = false;
                }));
                //进度显示可用
                Invoke(new MethodInvoker(delegate()
                {
                    // The label and progress bar sit below the form's initial client height, so
                    // the form is made taller to bring them into view.
                    Height = 407;
                }));
            }
            else                                   //false 要启动按钮，关闭进度显示
            {
                InsertDataBtn.Invoke(new MethodInvoker(delegate()
                {
                    InsertDataBtn.Enabled = true;
                }));

                //进度显示禁用
                Invoke(new MethodInvoker(delegate()
                {
                    Height = 307;
                }));
            }
        }

        #endregion

        #region 公开方法

        #region 控件事件响应

        #region 选项卡调整函数
        /// <summary>
        /// 用户选择其他工作簿后调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkbookPathNameCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the worksheet list for the workbook whose number is at the start of the
            // selected item.
            WorksheetCbx.Items.Clear();
            // The number maps to the Workbooks index as it stood at the last SetParam call.
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            /* 枚举工作簿中的各个工作表 */
            for (Int32 nCount = 1; nCount <= wb.Worksheets.Count; ++nCount)
            {
                // Worksheets is also 1-based, and the same "n: name" format lets later code
                // recover the sheet index.
                WorksheetCbx.Items.Add(nCount + ": " + wb.Worksheets[nCount].Name);
            }
            // Raises WorksheetCbx_SelectedIndexChanged, which fills the tag column and row boxes
            // for this sheet.
            WorksheetCbx.SelectedIndex = 0;
        }

        /// <summary>
        /// 用户选择工作表后调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorksheetCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The etm entry is matched by comparing its workbookID with the workbook's Path, a
            // backslash and Name; when none matches, the column and row boxes keep their old
            // contents.
            foreach (ETManager etTemp in Globals.ThisAddIn.etm)
            {
                //找到应当操作的etm
                if (etTemp.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Path
                    + "\\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Name)
                {
                    /* 使起始行数据为数据起始行 */
                    Excel.Worksheet ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
                    Int32 nStartRow = 0;
                    // TryGetValue leaves nStartRow at 0 when the sheet has no entry, so the start
                    // row is the row after the recorded title row, e.g. title row 1 gives 2, and
                    // no entry gives 1.
                    etTemp.titleRowDict.TryGetValue(ws.Index, out nStartRow);
                    nStartRow++;
                    DataStartNoTbx.Text = nStartRow.ToString();

                    /* 填充当前工作簿相应工作表的标签列表 */
                    String[] strTitles;
                    // A missing entry (a sheet added after the workbook was opened) leaves
                    // strTitles null, and the list then stays empty.
                    etTemp.titlesDict.TryGetValue(ws.Index, out strTitles);
                    // Cleared even when no titles are found, so a column list from another sheet
                    // is not kept.
                    TagsColumnCbx.Items.Clear();
                    if (null != strTitles)
                    {
                        for (Int32 i = 0; i < strTitles.Length; ++i)
                        {
                            // The part before the colon is later cut out by InsertDataBtn_Click
                            // and used as the column part of a range address.
                            TagsColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + ":" + strTitles[i]);
                        }
                        // A first column is selected only when titles exist.
                        TagsColumnCbx.SelectedIndex = 0;
                    }

                    /* 使传给的数据为最大行序号 */
                    DataEndRowTbx.Text = ws.UsedRange.Rows.Count.ToString();
                }
            }
        }

        /// <summary>
        /// 数据起始行输入数据有效性验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataStartNoTbx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Accepts only ASCII digits after trimming; setting e.Cancel keeps focus in the box
            // until the value is corrected.
            String strDataStartNo = DataStartNoTbx.Text.Trim();
            /* 验证输入有效性 */
            foreach (Char cTest in strDataStartNo)
            {
                // Rejects signs, inner spaces, decimal points and full-width digits.
                if (cTest < '0' || cTest > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列",
                        Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                // An empty string passes the digit loop, but Convert.ToInt32 throws
                // FormatException on it, and a value too large for Int32, such as 3000000000,
                // throws OverflowException; the catch below handles both. "0" and "000" are
                // rejected here.
                if (Convert.ToInt32(strDataStartNo) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。",
                        Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception)
            {
                // The catch gives the same "less than 1" message for empty and overflowing input.
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 数据终止行输入数据有效性验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataEndRowTbx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same rules as the start row box; the two boxes are checked independently and neither
            // is compared with the other.
            String strDataEndRow = DataEndRowTbx.Text.Trim();
            /* 验证输入有效性 */
            foreach (Char cTest in strDataEndRow)
            {
                if (cTest < '0' || cTest > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列",
                        Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                // Zero, including "00", is rejected as a row number.
                if (Convert.ToInt32(strDataEndRow) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。",
                        Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception)
            {
                // Empty or overflowing text ends here.
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        #endregion

        
        /// <summary>
        /// 用户点击刷新按钮后调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshDataBtn_Click(object sender, EventArgs e)
        {
            // Rebuilds the lists from the workbooks currently open in Excel.
            SetParam();
        }

         /// <summary>
        /// 窗口创建时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddTagsFrm_Load(object sender, EventArgs e)
        {
            // The lists are filled on Load instead of in the constructor.
            SetParam();
        }

        /// <summary>
        /// 用户点击插入数据按钮后调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertDataBtn_Click(object sender, EventArgs e)
        {
            /* 收集参数 */
            AddTagsParam atpm = new AddTagsParam();
            // The sheet is resolved here on the UI thread and handed to the worker in the
            // parameter object.
            atpm.ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
            // Keeps only the column part before the first colon of the selected tag column item.
            atpm.TagsColumnName = TagsColumnCbx.Text.Substring(0, TagsColumnCbx.Text.IndexOf(':')).Trim();
            try
            {
                // Parsed again here; a failure shows a message and returns before the UI state
                // changes or the worker starts.
                atpm.nStartRowNo = Convert.ToInt32(DataStartNoTbx.Text.Trim());
                atpm.nEndRowNo = Convert.ToInt32(DataEndRowTbx.Text.Trim());
            }
            catch (Exception)
            {
                MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //提醒
            if (DialogResult.Cancel == MessageBox.Show("在启动任务之前，请确保已经对组判别列进行排序，" +
                "只有同组记录连续出现时，合并单元格才有意义。\r\n是否启动该任务？", Properties.Resources.Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
            {
                // Cancel returns with the button still enabled and no worker running.
                return;
            }
            /* 改变当前界面状态 */
            ChangeWorkState(true);
            /* 启动后台线程，异步处理详细信息 */
            BGWorker.RunWorkerAsync(atpm);
        }

        #region 后台线程事件响应
        /// <summary>
        /// 后台线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BGWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            /* 转换参数 */
            AddTagsParam atpm = null;
            // The worker argument is expected to be the AddTagsParam passed to RunWorkerAsync.
            if (null != e.Argument)
            {
                atpm = ((AddTagsParam)(e.Argument));
            }
            else
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting e.Cancel means RunWorkerCompleted treats the run as
                // finished normally.
                return;
            }

            /* 向主线程发送进度 */
            BGWorker.ReportProgress(0, "参数收集完成");
            //检查参数有效性
            if (null == atpm)
            {
                MessageBox.Show("参数错误，处理线程退出！",
                   Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            /* 向主线程发送进度 */
            BGWorker.ReportProgress(0, "参数转换完成");

            /* 操作 */
            /********** 向init发送告示，指示detect启动 ************/
            BGWorker.ReportProgress(nSendMessageToSidebarCode, "----------记录分组操作启动----------");

            // Progress step per row: the rows start..end map onto 0..nMaxProgress, so rows 2..51
            // give 100 / 50 = 2.0 per row, and a single row gives 100.
            double dRate = (double)nMaxProgress / (atpm.nEndRowNo - atpm.nStartRowNo + 1);
            // Written for each row and then passed to ReportProgress as the status text.
            string strRange;
            string strInfo;
            // Counts every processed row from 1, whether inserted, skipped or failed; it numbers
            // the rows in messages and is the numerator of the progress value, so the last row of
            // a 50-row span with a rate of 2.0 reports 100.
            int nOKRowCount = 1; /* 记录共改变了多少行数据 */
            // Both bounds are nStartRowNo, so the body runs exactly once. The whole start..end
            // range is read in a single Range call inside it.
            for (Int32 i = atpm.nStartRowNo; i <= atpm.nStartRowNo; ++i)
            {
                // Builds a one-column address such as "C2:C51" for column C and rows 2 to 51.
                strRange = atpm.TagsColumnName + atpm.nStartRowNo + ":"
                    + atpm.TagsColumnName + atpm.nEndRowNo;

                /* 获取文件中对应区域的值 */
                Excel.Range rangeTemp = atpm.ws.Range[strRange];
                // Value2 of a multi-cell range is a 1-based object[rows, columns] array, which is
                // why the loop indexes [nOffset + 1, 1]. A single-cell range returns a scalar,
                // which is put into a 1-based array of one cell.
                object[,] rngValue = ETManager.GetRangeValues(rangeTemp);
                // The tag value is bound to the @tag placeholder rather than joined into the SQL
                // text.
                string strSQL = "insert into tags(tag) values(@tag)";
                string[] strparamname = { "@tag" };
                // For a one-column range the first dimension is the row count.
                int nRowCount = rngValue.GetLength(0);
                // Holds one value for each placeholder name, by position; slot 0 is refilled for
                // each row.
                string[] strparamvalues = new string[strparamname.Length];

                // The stored tags are loaded once, before the loop, and are not reloaded during
                // the run.
                int[] anOldTags = null;
                string[] astrOldTags = null;
                bool bIsEmpty = false;

                string strFilePathName;
                PersonnelManager pm;

                // Both using blocks dispose their objects when the loop ends, including on break
                // or early return.
                using (FileManager fm = new FileManager(this.DBFilePathName))
                {
                    //找到源文件的完整路径
                    strFilePathName = fm.FileName;

                    // pm is opened on the path that fm reports, not directly on DBFilePathName.
                    using (pm = new PersonnelManager(strFilePathName))
                    {
                        //检查是不是第一次导入数据
                        if (0 == pm.GetRecordCount("tags"))
                        {
                            // With no stored tags, the load below is skipped and the old-tag
                            // arrays stay null.
                            bIsEmpty = true;
                        }
                        //获取数据库中原有的标签信息
                        if (!bIsEmpty)
                        {
                            if (!pm.GetAllTags(out anOldTags, out astrOldTags))
                            {
                                MessageBox.Show("无法获取用户信息，处理过程中止！",
                                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The return ends the run with neither an error nor a
                                // cancellation, so RunWorkerCompleted shows the normal completion
                                // text.
                                return;
                            }
                        }

                        //本次导入已插入的标签
                        System.Collections.Generic.HashSet<string> setNewTags = new System.Collections.Generic.HashSet<string>();
                        //写入
                        for (int nOffset = 0; nOffset < nRowCount; ++nOffset)
                        {
                            // Cancellation is checked once per row; AddTagsFrm_FormClosing
                            // requests it with CancelAsync.
                            if (BGWorker.CancellationPending)
                            {
                                BGWorker.ReportProgress(nMaxProgress, "正在取消循环操作...");
                                // e.Cancel makes RunWorkerCompleted take its Cancelled branch.
                                e.Cancel = true;
                                break;
                            }
                            //向UserData导入数据
                            if (null == rngValue[nOffset + 1, 1] || 0 == rngValue[nOffset + 1, 1].ToString().Length)
                            {
                                // A cell counts as empty only when it is null or its string form
                                // has length 0; a whitespace-only cell is inserted.
                                strInfo = "第" + nOKRowCount + "条记录中存在空值，处理程序跳过此记录";
                                // Plain band, e.g. with a rate of 2.0 the 3rd row reports 6.
                                BGWorker.ReportProgress((int)(nOKRowCount * dRate), strInfo);
                                nOKRowCount++;
                                continue;
                            }
                            //不跳过空值
                            strparamvalues[0] = rngValue[nOffset + 1, 1].ToString(); //tag
                            //检查单元值在编号序列中的值是否已经存在
                            if ((!bIsEmpty && null != astrOldTags && 0 != astrOldTags.Length) || 0 != setNewTags.Count)
                            {
                                // This is an exact, case-sensitive match against the tags loaded
                                // before the loop and those inserted earlier in this same run, so
                                // a value repeated within the range is inserted once.
                                if ((null != astrOldTags && Array.IndexOf<string>(astrOldTags, strparamvalues[0]) >= 0) ||
                                    setNewTags.Contains(strparamvalues[0]))
                                {
                                    strInfo = "第" + nOKRowCount + "条记录中的用户标识已存在，处理程序跳过此记录";
                                    // Adding nMaxProgress moves the report into the skip band,
                                    // e.g. with a rate of 2.0 the 3rd row reports 106, and the bar
                                    // shows 6.
                                    BGWorker.ReportProgress((int)(nOKRowCount * dRate + nMaxProgress), strInfo);
                                    nOKRowCount++;
                                    continue;
                                }
                            }
                            // When the insert returns false, the failure is reported for that
                            // row and nOKRowCount advances as for the other rows.
                            if (pm.ExecuteSQLWithPlaceHolder_S(strSQL, strparamname, strparamvalues))
                            {
                                // Recorded only after a successful insert, so a later repeat of
                                // the same value in this run is skipped as a duplicate.
                                setNewTags.Add(strparamvalues[0]);
                                strInfo = "已向数据库插入第" + nOKRowCount + "条记录";
                                BGWorker.ReportProgress((int)(nOKRowCount * dRate), strInfo);
                                nOKRowCount++;
                            }
                            else
                            {
                                strInfo = "第" + nOKRowCount + "条记录无法插入数据库，处理程序跳过此记录";
                                // Failures also use the skip band, so the bar still advances.
                                BGWorker.ReportProgress((int)(nOKRowCount * dRate + nMaxProgress), strInfo);
                                nOKRowCount++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 后台线程发送进度报告时动态修改TextBox内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BGWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Plain band: the value is used directly as the bar position.
            if (0 <= e.ProgressPercentage && e.ProgressPercentage <= nMaxProgress)  //显式状态信息
            {
                BackgroundWorkInfoLab.Invoke(new MethodInvoker(delegate()
                {
                    // UserState is the message string passed to ReportProgress.
                    BackgroundWorkInfoLab.Text = e.UserState.ToString();
                }));
                BackgroundWorkPgb.Invoke(new MethodInvoker(delegate()
                {
                    // The handler already runs on the UI thread when the worker was started from
                    // it, so Invoke runs the delegate directly.
                    BackgroundWorkPgb.Value = e.ProgressPercentage;
                }));
            }
            else if (nMaxProgress < e.ProgressPercentage && e.ProgressPercentage <= (2 * nMaxProgress))  //关键备注信息
            {
                BackgroundWorkInfoLab.Invoke(new MethodInvoker(delegate()
                {
                    BackgroundWorkInfoLab.Text = e.UserState.ToString();
                }));
                BackgroundWorkPgb.Invoke(new MethodInvoker(delegate()
                {
                    // Skip band: subtracting nMaxProgress maps 101..200 back to a bar position of
                    // 1..100. Values outside 0..200 match neither branch and are ignored.
                    BackgroundWorkPgb.Value = (e.ProgressPercentage - nMaxProgress);
                }));
            }
        }

        /// <summary>
        /// Checks cancellation first, then an exception thrown in DoWork, then normal completion;
        /// in each case the bar is filled and the button and form height are restored.
        /// </summary>
        private void BGWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                BackgroundWorkInfoLab.BeginInvoke(new MethodInvoker(delegate()
                {
                    BackgroundWorkInfoLab.Text = "后台线程已取消";
                }));
            }
            else if (null != e.Error)
            {
                MessageBox.Show("处理过程中发生异常，处理过程中止！" + e.Error.Message,
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                BackgroundWorkInfoLab.BeginInvoke(new MethodInvoker(delegate()
                {
                    BackgroundWorkInfoLab.Text = "检测已完成";
                }));
            }
            /* 在这里改变当前界面状态 */
            BackgroundWorkPgb.BeginInvoke(new MethodInvoker(delegate()
            {
                // The bar is set to full in every outcome, including cancellation and error.
                BackgroundWorkPgb.Value = nMaxProgress;
            }));
            ChangeWorkState(false);
        }
        #endregion


        /// <summary>
        /// While the worker runs, the close is refused and cancellation is requested; the user
        /// closes the form again after the worker stops.
        /// </summary>
        private void AddTagsFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //BackgroundWorker 正在运行，需要取消后台操作
            if (BGWorker.IsBusy)
            {
                /* 向后台对象请求cancelPending */
                BGWorker.CancelAsync();
                //提示
                MessageBox.Show("请等待后台线程取消成功。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
        #endregion


        private void SourceFilePathNameCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "choose a file" item opens a dialog instead of selecting a data file.
            if (SourceFilePathNameCbx.Text == strSelectFileTag)
            {
                OpenFileDialog ofdSelectFile = new OpenFileDialog();
                // The first filter entry shows only .UserData.dll files; the second shows all
                // files.
                ofdSelectFile.Filter = "(NortaBex自定义文件)|*.UserData.dll|All files(*.*)|*.*";
                if (DialogResult.OK == ofdSelectFile.ShowDialog())
                {
                    // Items.Add returns the new index, and selecting it re-enters this handler
                    // through the else branch, which already stores the trimmed path.
                    SourceFilePathNameCbx.SelectedIndex = SourceFilePathNameCbx.Items.Add(ofdSelectFile.FileName);
                    _strDBFileFullName = ofdSelectFile.FileName;
                }
                else
                {
                    // On cancel, selection falls back to the first item, which re-enters this
                    // handler and sets DBFilePathName from that item.
                    if (SourceFilePathNameCbx.Items.Count > 1)
                    {
                        SourceFilePathNameCbx.SelectedIndex = 0;
                    }
                    else
                    {
                        // IndexOf returns -1 when the placeholder is absent, which clears the
                        // selection.
                        SourceFilePathNameCbx.SelectedIndex = SourceFilePathNameCbx.Items.IndexOf("未选中任何文件");
                    }
                }
            }
            else
            {//“未选中任何文件”不是数据文件
                // The placeholder maps to null so that it is never used as a file path.
                DBFilePathName = SourceFilePathNameCbx.Text == "未选中任何文件" ? null : SourceFilePathNameCbx.Text.Trim();
            }
        }
        #endregion

        #region 后台线程参数
        /// <summary>
        /// 传递给后台线程的参数
        /// </summary>
        private class AddTagsParam
        {
            /// <summary>
            /// Resolved on the UI thread and used by the worker for its single Range read.
            /// </summary>
            public Excel.Worksheet ws;
            /// <summary>
            /// Column part of the address, taken from the text before the colon of the tag column
            /// item.
            /// </summary>
            public String TagsColumnName;
            public Int32 nStartRowNo;
            public Int32 nEndRowNo;

            /// <summary>
            /// The defaults are all replaced by InsertDataBtn_Click before the object reaches the
            /// worker.
            /// </summary>
            public AddTagsParam()
            {
                ws = null;
                TagsColumnName = "";
                nStartRowNo = 0;
                nEndRowNo = 0;
            }
        }
        #endregion
    }
}
