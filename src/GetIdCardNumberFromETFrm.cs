/*
 * Imports ID numbers and names from two columns of an open Excel worksheet into the personnelInfo
 * table of a chosen data file. On load or refresh, SetParam fills the workbook list and the data
 * file list. Choosing a workbook fills the sheet list, and choosing a sheet fills the column lists
 * and the row range from the header data kept by the matching ETManager in Globals.ThisAddIn.etm.
 * The insert button packs the choices into a GetIdCardNumberFromETParam for BGWorker, whose DoWork
 * reads both columns, skips rows with empty values or known IDs, and inserts the rest through
 * PersonnelManager. DBFilePathName is the shared state: it is set by the caller or the file list,
 * then read by DoWork.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class GetIdCardNumberFromETFrm : Form
    {
        /// <summary>
        /// Backing field for DBFilePathName. The file dialog branch of
        /// SourceFilePathNameCbx_SelectedValueChanged writes it directly.
        /// </summary>
        private string _strDBFileFullName;
        /// <summary>
        /// Full scale of the progress bar, and also the offset that marks the second progress band
        /// used for skipped or failed rows.
        /// </summary>
        const int nMaxProgress = 100;
        /// <summary>
        /// Progress code sent with the start banner. It lies outside 0 to 200, so
        /// BGWorker_ProgressChanged shows nothing for it.
        /// </summary>
        const int nSendMessageToSidebarCode = 1937;
        /// <summary>
        /// Data file that DoWork opens. A caller may set it before the form loads, and
        /// InitSourceFilePathName then keeps that value over the file it finds itself.
        /// </summary>
        public string DBFilePathName
        {
            get { return _strDBFileFullName; }
            set { _strDBFileFullName = value; }
        }

        //选择文件标记
        string strSelectFileTag = "点击此列表选择文件...";

        /// <summary>
        /// Only builds the controls; the lists are filled when the Load event calls SetParam.
        /// </summary>
        public GetIdCardNumberFromETFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化数据源文件
        /// </summary>
        private void InitSourceFilePathName()
        {
            // Used only when the Data folder holds no matching file and the user agrees to create
            // one.
            string strDefaultFileName = ETAssistant.Default.InstallPath +
                "\\Data\\Default.UserData.dll";
            string strDataDir = ETAssistant.Default.InstallPath + "\\Data";
            // Read before the scan, because selecting list entries below raises
            // SelectedValueChanged, which overwrites DBFilePathName.
            string strHandedInFileName = DBFilePathName;     //由打开本窗口者传入的数据文件
            // Creating the folder first lets GetFiles run on a fresh install instead of throwing.
            if (!System.IO.Directory.Exists(strDataDir))
            {
                System.IO.Directory.CreateDirectory(strDataDir);
            }
            System.IO.DirectoryInfo dataDirInfo = new System.IO.DirectoryInfo(strDataDir);
            int nAdd = -1;
            bool bDefaultExist = false;
            // Every file whose name ends in ".UserData.dll" is listed. If Default.UserData.dll is
            // among them, it becomes the selection.
            foreach (System.IO.FileInfo fileInfo in dataDirInfo.GetFiles())
            {
                //仅匹配数据库文件
                if (fileInfo.Name.EndsWith(".UserData.dll"))
                {
                    nAdd = SourceFilePathNameCbx.Items.Add(fileInfo.FullName);
                    if (fileInfo.Name == "Default.UserData.dll")
                    {
                        bDefaultExist = true;
                        SourceFilePathNameCbx.SelectedIndex = nAdd;
                    }
                }
            }
            if (bDefaultExist)
            {
                DBFilePathName = SourceFilePathNameCbx.Text.Trim();
            }
            else
            {
                // With no default file, the first listed file is used.
                if (SourceFilePathNameCbx.Items.Count > 0)
                {
                    SourceFilePathNameCbx.SelectedIndex = 0;
                    DBFilePathName = SourceFilePathNameCbx.Text.Trim();
                }
                else
                {
                    // Placeholder entry. The change handler maps it to a null DBFilePathName, so
                    // DoWork has no file to open.
                    nAdd = SourceFilePathNameCbx.Items.Add("未选中任何文件");
                    SourceFilePathNameCbx.SelectedIndex = nAdd;
                    if (DialogResult.Yes == MessageBox.Show("未发现默认文件，是否创建新的数据文件？",
                        NortaBex.Properties.Resources.Caption, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question))
                    {
                        // The new file is created first and only then listed and selected.
                        FileManager.CreateBaseFile(strDefaultFileName);
                        nAdd = SourceFilePathNameCbx.Items.Add(strDefaultFileName);
                        SourceFilePathNameCbx.SelectedIndex = nAdd;
                        DBFilePathName = strDefaultFileName;
                    }
                }
            }
            // The select-file entry is added after all file entries. Choosing it in the list opens
            // the file dialog instead of selecting a file.
            SourceFilePathNameCbx.Items.Add(strSelectFileTag);
            // A path handed in by the caller wins over the one chosen above. DBFilePathName takes
            // it even if no list entry matches it.
            if (strHandedInFileName != null && strHandedInFileName.Length > 0)
            {//保留传入的数据文件
                SourceFilePathNameCbx.SelectedItem = strHandedInFileName;
                DBFilePathName = strHandedInFileName;
            }
        }

        /// <summary>
        /// 分理控件字符串获得ID号
        /// </summary>
        /// <param name="strComboBoxText"></param>
        /// <returns></returns>
        private int SplitGetNo(string strComboBoxText)
        {
            // Parses the number before the first colon, for example "2: Book2.xlsx" gives 2. Text
            // without a colon or with a non-numeric prefix throws.
            return Int32.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }

        /// <summary>
        /// 分理控件字符串获得名称
        /// </summary>
        /// <param name="strComboBoxText"></param>
        /// <returns></returns>
        private string SplitGetName(string strComboBoxText)
        {
            // Returns the trimmed text after the first colon, for example "2: Book2.xlsx" gives
            // "Book2.xlsx". Later colons stay in the result.
            return strComboBoxText.Substring(strComboBoxText.IndexOf(':') + 1,
                strComboBoxText.Length - strComboBoxText.IndexOf(':') - 1).Trim();
        }

        /// <summary>
        /// Entries use the 1-based index of the Workbooks collection as their prefix, so SplitGetNo
        /// later turns the selected text back into that index.
        /// </summary>
        private void SetParam()
        {
            WorkbookPathNameCbx.Items.Clear();
            for (int i = 1; i <= Globals.ThisAddIn.Application.Workbooks.Count; i++)
            {
                WorkbookPathNameCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }
            // Clear leaves no selection, so this assignment always raises SelectedIndexChanged and
            // cascades to the sheet and column lists. With no open workbook the list is empty and
            // this assignment throws.
            WorkbookPathNameCbx.SelectedIndex = 0;
            
            //加载下拉菜单
            InitSourceFilePathName();
        }

        /// <summary>
        /// Rebuilds the sheet list for the chosen workbook with 1-based sheet indexes as prefixes.
        /// Selecting index 0 then raises WorksheetCbx_SelectedIndexChanged.
        /// </summary>
        private void WorkbookPathNameCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            WorksheetCbx.Items.Clear();
            Excel.Workbook aWorkbook =
                Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            for (int j = 1; j <= aWorkbook.Worksheets.Count; j++)
            {
                WorksheetCbx.Items.Add(j + ": " + aWorkbook.Worksheets[j].Name);
            }
            WorksheetCbx.SelectedIndex = 0;
        }

        /// <summary>
        /// Acts only when an ETManager's workbookID equals the selected workbook's folder path, a
        /// backslash and its name. When none matches, the column lists and both row boxes keep
        /// their previous contents.
        /// </summary>
        private void WorksheetCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ETManager etTemp in Globals.ThisAddIn.etm)
            {
                if (etTemp.workbookID == Globals.ThisAddIn.Application.Workbooks[
                    SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Path + "\\" +
                    Globals.ThisAddIn.Application.Workbooks[
                    SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Name)
                {
                    Excel.Worksheet aWorkSheet = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[
                        SplitGetNo(WorkbookPathNameCbx.Text.Trim())].
                        Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
                    int nTitleRowNo = 0;
                    // The dictionaries are keyed by the sheet's 1-based Index. On a miss
                    // TryGetValue leaves 0, so the start row becomes 1; a title row of 3 gives a
                    // start row of 4.
                    etTemp.titleRowDict.TryGetValue(aWorkSheet.Index, out nTitleRowNo);
                    nTitleRowNo++;
                    DataStartNoTbx.Text = nTitleRowNo.ToString();
                    string[] strTitle = null;
                    // Each entry pairs the column name from GetColumnNameByNum for position j + 1
                    // with that column's title. InsertDataBtn_Click later keeps only the part
                    // before the colon as the column address.
                    etTemp.titlesDict.TryGetValue(aWorkSheet.Index, out strTitle);
                    IDCardNumberColumnCbx.Items.Clear();
                    NameColumnCbx.Items.Clear();
                    if (strTitle != null)
                    {
                        for (int j = 0; j < strTitle.Length; j++)
                        {
                            IDCardNumberColumnCbx.Items.Add(ETManager.GetColumnNameByNum(j + 1, "") + ":" + strTitle[j]);
                            NameColumnCbx.Items.Add(ETManager.GetColumnNameByNum(j + 1, "") + ":" + strTitle[j]);
                        }
                        IDCardNumberColumnCbx.SelectedIndex = 0;
                        NameColumnCbx.SelectedIndex = 0;
                    }
                    // UsedRange.Rows.Count is a row count, not a row address. It equals the last
                    // used row only when the used range starts at row 1.
                    DataEndRowTbx.Text = aWorkSheet.UsedRange.Rows.Count.ToString();
                }
            }
        }

        /// <summary>
        /// Any character outside 0 to 9 is rejected, including signs and inner spaces. An empty or
        /// overflowing value throws in Convert.ToInt32 and lands in the catch. Setting e.Cancel
        /// keeps focus in the box.
        /// </summary>
        private void DataStartNoTbx_Validating(object sender, CancelEventArgs e)
        {
            string strStartRow = DataStartNoTbx.Text.Trim();
            foreach (char cNum in strStartRow)
            {
                if (cNum < '0' || cNum > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列",
                        NortaBex.Properties.Resources.Caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                if (Convert.ToInt32(strStartRow) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。",
                        NortaBex.Properties.Resources.Caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。",
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same rules as the start row. Nothing here compares the end row with the start row.
        /// </summary>
        private void DataEndRowTbx_Validating(object sender, CancelEventArgs e)
        {
            string strEndRow = DataEndRowTbx.Text.Trim();
            foreach (char cNum in strEndRow)
            {
                if (cNum < '0' || cNum > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列",
                        NortaBex.Properties.Resources.Caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                if (Convert.ToInt32(strEndRow) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。",
                        NortaBex.Properties.Resources.Caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。",
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Invoke lets this run from any thread. The taller height shows the status label and
        /// progress bar, which lie below the client area set in the designer, and the shorter
        /// height hides them again.
        /// </summary>
        private void ChangeWorkState(bool bStartWork)
        {
            if (bStartWork)
            {
                InsertDataBtn.Invoke((MethodInvoker)(() => { InsertDataBtn.Enabled = false; }));
                this.Invoke((MethodInvoker)(() => { this.Height = 469; }));
            }
            else
            {
                InsertDataBtn.Invoke((MethodInvoker)(() => { InsertDataBtn.Enabled = true; }));
                this.Invoke((MethodInvoker)(() => { this.Height = 363; }));
            }
        }

        /// <summary>
        /// The lists are filled here and not in the constructor.
        /// </summary>
        private void GetIdCardNumberFromETFrm_Load(object sender, EventArgs e)
        {
            SetParam();
        }

        /// <summary>
        /// Rebuilds the workbook list and runs InitSourceFilePathName again.
        /// </summary>
        private void RefreshDataBtn_Click(object sender, EventArgs e)
        {
            SetParam();
        }

        /// <summary>
        /// 工作类
        /// </summary>
        private class GetIdCardNumberFromETParam
        {
            /// <summary>
            /// Snapshot of the user's choices, so DoWork never reads controls from the worker
            /// thread.
            /// </summary>
            public Excel.Worksheet ws;
            public string IDCardNumberColumnName;
            public string NameColumnName;
            public int nStartRowNo;
            public int nEndRowNo;
            public GetIdCardNumberFromETParam()
            {
                ws = null;
                IDCardNumberColumnName = "";
                NameColumnName = "";
                nStartRowNo = 0;
                nEndRowNo = 0;
            }
        }
        /// <summary>
        /// Collects the sheet, both column letters and the row range, asks for confirmation, then
        /// starts BGWorker.
        /// </summary>
        private void InsertDataBtn_Click(object sender, EventArgs e)
        {
            GetIdCardNumberFromETParam g2idp = new GetIdCardNumberFromETParam();
            // The sheet is found by the two indexes parsed from the combo box texts.
            g2idp.ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[
                SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Worksheets[
                SplitGetNo(WorksheetCbx.Text.Trim())];
            g2idp.IDCardNumberColumnName = IDCardNumberColumnCbx.Text.
                Substring(0, IDCardNumberColumnCbx.Text.IndexOf(':')).Trim();
            g2idp.NameColumnName = NameColumnCbx.Text.
                Substring(0, NameColumnCbx.Text.IndexOf(':')).Trim();
            try
            {
                // Converted again here, because the Validating handlers only run when the boxes
                // lose focus.
                g2idp.nStartRowNo = Convert.ToInt32(DataStartNoTbx.Text.Trim());
                g2idp.nEndRowNo = Convert.ToInt32(DataEndRowTbx.Text.Trim());
            }
            catch (Exception)
            {
                MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！",
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // Cancel stops here, before the button is disabled.
            if (DialogResult.Cancel == MessageBox.Show(
                "在启动任务之前，请确保已经对组判别列进行排序，只有同组记录连续出现时，合并单元格才有意义。\r\n" +
                "是否启动该任务？",
                NortaBex.Properties.Resources.Caption,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Asterisk))
            {
                return;
            }
            // Disabling the button first prevents a second RunWorkerAsync while the worker is
            // busy, which would throw.
            this.ChangeWorkState(true);
            BGWorker.RunWorkerAsync(g2idp);
        }

        /// <summary>
        /// Runs on a worker thread. Updates reach the form only through ReportProgress, and an
        /// uncaught exception ends up in e.Error of RunWorkerCompleted.
        /// </summary>
        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //获取工作参数
            GetIdCardNumberFromETParam g2idp = null;
            // A null argument ends the run without cancel or error, so RunWorkerCompleted shows
            // the finished text.
            if (e.Argument != null)
            {
                g2idp = (GetIdCardNumberFromETParam)e.Argument;
            }
            else
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！",
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            BGWorker.ReportProgress(0, "参数收集完成");
            if (g2idp == null)
            {
                MessageBox.Show("参数错误，处理线程退出！",
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            BGWorker.ReportProgress(0, "参数转换完成");
            // This code falls outside both progress bands, so the form does not display the
            // banner.
            BGWorker.ReportProgress(nSendMessageToSidebarCode, "----------记录分组操作启动----------");
            // Progress step per record, e.g. rows 2 to 101 give 100 / 100 = 1.0 percent per
            // record, and a single row gives 100.
            double dPercent = (double)nMaxProgress / (g2idp.nEndRowNo - g2idp.nStartRowNo + 1);
            string strReportString = null;
            // 1-based count of every row handled, skipped ones included. It numbers the messages
            // and drives the progress value.
            int nRecordNo = 1;

            //身份证号起始列和终止列
            string rng = g2idp.IDCardNumberColumnName + g2idp.nStartRowNo +
                ":" + g2idp.IDCardNumberColumnName + g2idp.nEndRowNo;
            // The address is the column letter with the start row, then a colon, then the same
            // letter with the end row, such as "C2:C101".
            Excel.Range idField = g2idp.ws.get_Range(rng, Type.Missing);
            // Sets the number format of every cell in this range in the workbook itself, before
            // the values are read.
            idField.NumberFormatLocal = "G/通用格式";
            // Value2 of a multi-cell range is a 1-based [row, column] array, which is why the loop
            // reads [i + 1, 1]. A single cell gives a scalar, put into a 1-based array of one cell.
            object[,] idRawdatas = ETManager.GetRangeValues(idField);

            //人员姓名起始列和终止列
            rng = g2idp.NameColumnName + g2idp.nStartRowNo +
                ":" + g2idp.NameColumnName + g2idp.nEndRowNo;
            Excel.Range nameField = g2idp.ws.get_Range(rng, Type.Missing);
            nameField.NumberFormatLocal = "G/通用格式";
            // Both ranges cover the same rows, so both arrays have the same length and row i + 1
            // refers to the same record in each.
            object[,] nameRawdatas = ETManager.GetRangeValues(nameField);
            //为了保证文本是以文本形式写入到数据库中，需要先将文本全部插入到Excel中
            //为了防止Excel转为数字，就在插入函数中进行了定制的格式化，使其匹配数据库插入方式
            string strInsertHuman = "insert into personnelInfo(personnelid, name, styleid) " +
                "values(@personnelid, @name, '3')";
            // The order of the names matches strHumans: index 0 holds the ID and index 1 the name.
            // styleid is fixed in the SQL text.
            string[] strParamNames ={ "@personnelid","@name"};
            // Number of rows read from the ID column, from start row to end row.
            int nRecordCount = idRawdatas.GetLength(0);
            // One buffer of values, overwritten for each row before the insert call.
            string[] strHumans = new string[strParamNames.Length];

            // Both managers are disposed when the block ends, on early returns as well.
            using (FileManager fm = new FileManager(DBFilePathName))
            {
                using (PersonnelManager pm = new PersonnelManager(fm.FileName))
                {
                    int[] PersonnelIDArray = null;
                    string[] PersonnelCardIDArray = null;
                    string[] PersonnelNameArray = null;
                    int[] PersonnelStyleIDArray = null;
                    bool bEmptyDB = false;
                    // On an empty table the existing-ID list is not loaded, and the check against it
                    // below is skipped.
                    if (pm.GetRecordCount("personnelInfo") == 0)
                    {
                        bEmptyDB = true;
                    }
                    // All existing records are loaded, but only the card ID array is used below.
                    if (!bEmptyDB && !pm.GetPersonnelInfo(out PersonnelIDArray, out PersonnelCardIDArray,
                        out PersonnelNameArray, out PersonnelStyleIDArray))
                    {
                        MessageBox.Show("无法获取用户信息，处理过程中止！",
                            NortaBex.Properties.Resources.Caption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returns without cancel or error, so RunWorkerCompleted still reports
                        // success after this message.
                        return;
                    }
                    // IDs are compared against those loaded before this loop starts and those it
                    // has inserted, so an ID repeated in the sheet is stored once.
                    System.Collections.Generic.HashSet<string> InsertedCardIDSet = new System.Collections.Generic.HashSet<string>();
                    for (int i = 0; i < nRecordCount; i++)
                    {
                        // Checked once per row before any work. CancelAsync from FormClosing sets
                        // this flag.
                        if (BGWorker.CancellationPending)
                        {
                            BGWorker.ReportProgress(nMaxProgress, "正在取消循环操作...");
                            e.Cancel = true;
                            return;
                        }
                        // A row missing either value is reported in the normal 0 to 100 band and
                        // counted, but nothing is inserted.
                        if (nameRawdatas[i + 1, 1] == null || nameRawdatas[i + 1, 1].ToString().Length == 0 ||
                            idRawdatas[i + 1, 1] == null || idRawdatas[i + 1, 1].ToString().Length == 0)
                        {
                            strReportString = "第" + nRecordNo + "条记录中存在空值，处理程序跳过此记录";
                            BGWorker.ReportProgress((int)(nRecordNo * dPercent), strReportString);
                            nRecordNo++;
                            continue;
                        }
                        // Values are compared and inserted as the strings produced by ToString.
                        strHumans[0] = idRawdatas[i + 1, 1].ToString();
                        strHumans[1] = nameRawdatas[i + 1, 1].ToString();
                        // Exact string matches only. Array.IndexOf scans the whole list of
                        // existing IDs for every row.
                        if ((!bEmptyDB && PersonnelCardIDArray != null && PersonnelCardIDArray.Length != 0 &&
                            System.Array.IndexOf<string>(PersonnelCardIDArray, strHumans[0]) >= 0) ||
                            InsertedCardIDSet.Contains(strHumans[0]))
                        {
                            strReportString = "第" + nRecordNo + "条记录中的用户标识已存在，处理程序跳过此记录";
                            // Adding nMaxProgress moves this report into the 101-200 band, which
                            // ProgressChanged maps back by subtracting 100. For example, nRecordNo 5
                            // with a step of 10 sends 150 and shows 50 on the bar.
                            BGWorker.ReportProgress((int)(nRecordNo * dPercent + nMaxProgress), strReportString);
                            nRecordNo++;
                            continue;
                        }
                        // When the insert fails, the failure is reported for that row and nRecordNo
                        // advances as for the other rows.
                        if (pm.ExecuteSQLWithPlaceHolder_S(strInsertHuman, strParamNames, strHumans))
                        {
                            // The ID is recorded only after a successful insert, so a failed
                            // insert leaves it open for a later row.
                            InsertedCardIDSet.Add(strHumans[0]);
                            strReportString = "已向数据库插入第" + nRecordNo + "条记录";
                            BGWorker.ReportProgress((int)(nRecordNo * dPercent), strReportString);
                            nRecordNo++;
                        }
                        else
                        {
                            strReportString = "第" + nRecordNo + "条记录无法插入数据库，处理程序跳过此记录";
                            BGWorker.ReportProgress((int)(nRecordNo * dPercent + nMaxProgress), strReportString);
                            nRecordNo++;
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// The worker was created on the UI thread, so this handler runs there. Values 0 to 100 go
        /// straight to the bar, and 101 to 200 have 100 subtracted, so 150 shows 50. 100 itself
        /// falls into the first band, and values outside 0 to 200 are ignored.
        /// </summary>
        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 0 &&
                e.ProgressPercentage <= nMaxProgress)
            {
                BackgroundWorkInfoLab.Invoke((MethodInvoker)(() =>
                    { BackgroundWorkInfoLab.Text = e.UserState.ToString(); }));
                BackgroundWorkPgb.Invoke((MethodInvoker)(() => { BackgroundWorkPgb.Value = e.ProgressPercentage; }));
            }
            else if (e.ProgressPercentage >= nMaxProgress &&
                e.ProgressPercentage <= nMaxProgress * 2)
            {
                BackgroundWorkInfoLab.Invoke((MethodInvoker)(() =>
                    { BackgroundWorkInfoLab.Text = e.UserState.ToString(); }));
                BackgroundWorkPgb.Invoke((MethodInvoker)(() =>
                    { BackgroundWorkPgb.Value = e.ProgressPercentage - nMaxProgress; }));
            }
        }

        /// <summary>
        /// DoWork exceptions such as failing Excel or database calls arrive here in e.Error, and
        /// only their message is shown.
        /// </summary>
        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                BackgroundWorkInfoLab.BeginInvoke((MethodInvoker)(() => { BackgroundWorkInfoLab.Text = "后台线程已取消"; }));
            }
            else if (e.Error != null)
            {
                MessageBox.Show("处理过程中发生异常，处理过程中止！" + e.Error.Message,
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                BackgroundWorkInfoLab.BeginInvoke((MethodInvoker)(() => { BackgroundWorkInfoLab.Text = "检测已完成"; }));
            }
            // The bar is filled to the end whether the run finished, failed or was cancelled.
            BackgroundWorkPgb.BeginInvoke((MethodInvoker)(() => { BackgroundWorkPgb.Value = nMaxProgress; }));
            // Re-enables the insert button and shrinks the form back.
            this.ChangeWorkState(false);
        }

        /// <summary>
        /// While the worker runs, closing only requests cancellation and keeps the form open. The
        /// user must close it again once the worker has stopped.
        /// </summary>
        private void GetIdCardNumberFromETFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BGWorker.IsBusy)
            {
                BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。",
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Also raised when InitSourceFilePathName or this handler sets SelectedIndex, which is how
        /// those selections reach DBFilePathName.
        /// </summary>
        private void SourceFilePathNameCbx_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only the trailing "select file" entry opens the dialog. Choosing any other entry
            // makes it the data file, the "未选中任何文件" placeholder none.
            if (SourceFilePathNameCbx.Text == strSelectFileTag)
            {
                OpenFileDialog OFD = new OpenFileDialog();
                OFD.Filter = "(NortaBex自定义文件)|*.UserData.dll|All files(*.*)|*.*";
                if (DialogResult.OK == OFD.ShowDialog())
                {
                    // The chosen file is added after the select-file entry. Selecting it re-enters
                    // this handler through the else branch, which also sets DBFilePathName.
                    SourceFilePathNameCbx.SelectedIndex = SourceFilePathNameCbx.Items.Add(OFD.FileName);
                    _strDBFileFullName = OFD.FileName;
                }
                else
                {
                    // A cancelled dialog falls back to the first entry. When the list has no
                    // placeholder, IndexOf returns -1 and the selection is cleared.
                    if (SourceFilePathNameCbx.Items.Count > 1)
                    {
                        SourceFilePathNameCbx.SelectedIndex = 0;
                    }
                    else
                    {
                        SourceFilePathNameCbx.SelectedIndex = SourceFilePathNameCbx.Items.IndexOf("未选中任何文件");
                    }
                }
            }
            else
            {//“未选中任何文件”不是数据文件
                DBFilePathName = SourceFilePathNameCbx.Text == "未选中任何文件" ? null : SourceFilePathNameCbx.Text.Trim();
            }
        }
    }
}
