/*
 * Groups the rows of an Excel worksheet by the value in one column and merges each group's cells
 * in the columns the user chooses. Choosing a workbook fills the sheet list, and choosing a sheet
 * fills the column pickers from the header titles held by the matching ETManager entry. Clicking
 * the run button packs those choices into a GroupMergeParam and hands it to a BackgroundWorker.
 * The worker walks the group column from the start row to the end row and closes a group each time
 * the trimmed value changes. For each closed group it merges that row span in every chosen column
 * and writes a running group number into the group-number column. Progress comes back through
 * ReportProgress, and codes above nMaxProgress are dropped by the ProgressChanged handler.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaBex
{
    public class GroupMergeFrm : Form
    {
        /// <summary>
        /// Sets the progress bar maximum and is the value reported on cancel or when all group
        /// cells are blank; ProgressChanged shows only values from 0 up to this.
        /// </summary>
        const int nMaxProgress = 100;                                  //指定来自心跳信号的进度条最大值。
        /// <summary>
        /// Because this is above nMaxProgress, the BGWorker_ProgressChanged filter drops the
        /// reports that carry it, so their messages never reach this form's label or bar.
        /// </summary>
        const int nSendMessageToSidebarCode = 1937;                             //指定向侧边栏发送指令的代码

        /// <summary>
        /// InitializeComponent creates the controls and wires their events; the lists are filled
        /// later by the Load handler.
        /// </summary>
        public GroupMergeFrm()
        {
            InitializeComponent();
        }

        // 取便是返回Excel编号
        int SplitGetNo(string strComboBoxText)
        {
            // Parses the number before the first colon of a list entry built as "i: name", so "2:
            // Book1.xlsx" gives 2; text without a colon makes Substring throw, and a non-numeric
            // prefix makes int.Parse throw.
            return int.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }


        /// <summary>
        /// Returns the trimmed text after the first colon, so "2: Book1.xlsx" gives "Book1.xlsx".
        /// </summary>
        string SplitGetName(string strComboBoxText)
        {
            return strComboBoxText.Substring(strComboBoxText.IndexOf(':') + 1, strComboBoxText.Length - strComboBoxText.IndexOf(':') - 1).Trim();
        }

        /// <summary>
        /// Lists every open workbook with its 1-based position in the Workbooks collection, which
        /// SplitGetNo later reads back as an index. Setting SelectedIndex to 0 raises
        /// WorkbookPathNameCbx_SelectedIndexChanged, which fills the sheet list, and that in turn
        /// fills the column lists. With no workbook open, index 0 is out of range and the setter
        /// throws. The stored numbers can point at a different workbook once workbooks are opened
        /// or closed, until this runs again.
        /// </summary>
        void SetParam()
        {
            WorkbookPathNameCbx.Items.Clear();
            for (int i = 1; i <= Globals.ThisAddIn.Application.Workbooks.Count; i++)
            {
                WorkbookPathNameCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }

            WorkbookPathNameCbx.SelectedIndex = 0;
        }

        /// <summary>
        /// Filling the lists here runs the whole selection cascade before the form is shown.
        /// </summary>
        private void GroupMergeFrm_Load(object sender, EventArgs e)
        {
            SetParam();
            BackgroundWorkPgb.Maximum = nMaxProgress;
        }

        /// <summary>
        /// Re-reads the open workbooks so the stored positions match the Workbooks collection
        /// again.
        /// </summary>
        private void RefreshParamBtn_Click(object sender, EventArgs e)
        {
            SetParam();
        }

        /// <summary>
        /// Resolves the selected entry's number to a workbook and lists its sheets as "i: name".
        /// Selecting the first one raises WorksheetCbx_SelectedIndexChanged, which loads that
        /// sheet's columns.
        /// </summary>
        private void WorkbookPathNameCbx_SelectedIndexChanged(object sender, EventArgs e)
        {

            WorksheetCbx.Items.Clear();
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; i++)
            {
                WorksheetCbx.Items.Add(i + ": " + ((Excel.Worksheet)(wb.Worksheets[i])).Name);
            }
            WorksheetCbx.SelectedIndex = 0;

        }

        /// <summary>
        /// Finds the ETManager entry whose workbookID equals the workbook's Path, a backslash and
        /// its Name, then loads the header data stored for the sheet's Index. Without a matching
        /// entry, nothing on the form changes.
        /// </summary>
        private void WorksheetCbx_SelectedIndexChanged(object sender, EventArgs e)
        {

            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                if (etm.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Path + "\\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Name)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
                    int startRow = 0;
                    // TryGetValue leaves startRow at 0 when no title row is stored, so the
                    // suggested data start becomes row 1. A stored title row of 3 gives row 4.
                    etm.titleRowDict.TryGetValue(ws.Index, out startRow);
                    startRow += 1;
                    DataStartNoTbx.Text = startRow.ToString();
                    //配置表头全称到表头名称字典
                    string[] titles;
                    // A sheet added after the workbook was opened has no titles entry; the column
                    // lists then keep what they hold.
                    if (!etm.titlesDict.TryGetValue(ws.Index, out titles))
                    {
                        return;
                    }

                    // The chosen merge list is cleared along with the source list, so any earlier
                    // selection from another sheet does not carry over.
                    GroupDivisionColumnCbx.Items.Clear();
                    GroupNoColumnCbx.Items.Clear();
                    lbSelectColumnsForMerge.Items.Clear();
                    lbSourceColumnsForMerge.Items.Clear();
                    // The header index i becomes column letters for column i+1, so the first title
                    // is listed as column A.
                    for (int title = 0; title < titles.Length; title++)
                    {
                        GroupDivisionColumnCbx.Items.Add(ETManager.GetColumnNameByNum(title + 1) + ":" + titles[title]);
                        GroupNoColumnCbx.Items.Add(ETManager.GetColumnNameByNum(title + 1) + ":" + titles[title]);
                        lbSourceColumnsForMerge.Items.Add(ETManager.GetColumnNameByNum(title + 1) + ":" + titles[title]);
                    }
                    // With an empty titles array, selecting index 0 throws
                    // ArgumentOutOfRangeException.
                    GroupDivisionColumnCbx.SelectedIndex = 0;
                    GroupNoColumnCbx.SelectedIndex = 0;
                    // This is the row count of the used range, and it matches the last used row
                    // only when the used range starts at row 1.
                    DataEndRowTbx.Text = ws.UsedRange.Rows.Count.ToString();     //总行数
                }
            }
        }

        /// <summary>
        /// Moves the selected source columns into the merge list and keeps that list in column
        /// order. Removing an item from Items also drops it from SelectedItems, so the loop runs
        /// from the last selected entry to the first to keep the remaining indexes valid. The
        /// insert point is the first target entry whose column number is larger. If none is larger,
        /// the scan ends with nInsertIndex equal to Count and the Insert appends. For example, with
        /// target A, D and C being moved, A is skipped and D is larger, so C goes in at index 1,
        /// giving A, C, D.
        /// </summary>
        private void mrAddBtn_Click(object sender, EventArgs e)
        {
            int nColNumFrmLbSource;
            bool bInsertOk = false;
            Int32 nSelectedIndex = 0;
            Int32 nInsertIndex = 0;

            //要注意，由SelectedItems数组得到的下标和由lbSourceColumnsForMerge对象得到的下标不一样！

            //如果删除不是由遍历而结束，而是直接退出，将会发生严重错误。
            for (nSelectedIndex = lbSourceColumnsForMerge.SelectedItems.Count - 1; nSelectedIndex >= 0; nSelectedIndex--)
            {
                // The letters before the colon, such as "C" from "C:Name", are turned into the
                // number used for ordering by ETManager.GetColumnNumByName.
                nColNumFrmLbSource = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.SelectedItems[nSelectedIndex].ToString().Substring(0, lbSourceColumnsForMerge.SelectedItems[nSelectedIndex].ToString().IndexOf(':')));
                //此处寻找插入点，要么找到该号码比之大的，要么就不存在了，批量从一边添加时将会出现这种情况。
                for (nInsertIndex = 0; nInsertIndex < lbSelectColumnsForMerge.Items.Count; nInsertIndex++)
                {
                    if (ETManager.GetColumnNumByName(lbSelectColumnsForMerge.Items[nInsertIndex].ToString().Substring(0, lbSelectColumnsForMerge.Items[nInsertIndex].ToString().IndexOf(":"))) > nColNumFrmLbSource)
                    {
                        //说明找到了插入点，下面插入
                        bInsertOk = true;
                        lbSelectColumnsForMerge.Items.Insert(nInsertIndex, lbSourceColumnsForMerge.SelectedItems[nSelectedIndex]);
                        break;
                    }
                }
                //说明没有找到插入点，直接添加
                if (!bInsertOk)
                {
                    lbSelectColumnsForMerge.Items.Insert(nInsertIndex, lbSourceColumnsForMerge.SelectedItems[nSelectedIndex]);
                }
                //一定要把这个值预置为假，否则一旦被设置为了真，第二个循环将一定会发生跳转
                bInsertOk = false;
                //删除
                lbSourceColumnsForMerge.Items.Remove(lbSourceColumnsForMerge.SelectedItems[nSelectedIndex]);
            }
        }

        /// <summary>
        /// Double-clicking the source list runs the same ordered move as mrAddBtn_Click on whatever
        /// is selected. Because the list allows extended selection, that can be several items.
        /// </summary>
        private void lbSourceColumnsForMerge_DoubleClick(object sender, EventArgs e)
        {
            int nColNumFrmLbSource;
            bool bInsertOk = false;
            Int32 nSelectedIndex = 0;
            Int32 nInsertIndex = 0;

            //要注意，由SelectedItems数组得到的下标和由lbSourceColumnsForMerge对象得到的下标不一样！

            //如果删除不是由遍历而结束，而是直接退出，将会发生严重错误。
            for (nSelectedIndex = lbSourceColumnsForMerge.SelectedItems.Count - 1; nSelectedIndex >= 0; nSelectedIndex--)
            {
                // The column number is parsed from the entry's letter prefix, exactly as in
                // mrAddBtn_Click.
                nColNumFrmLbSource = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.SelectedItems[nSelectedIndex].ToString().Substring(0, lbSourceColumnsForMerge.SelectedItems[nSelectedIndex].ToString().IndexOf(':')));
                //此处寻找插入点，要么找到该号码比之大的，要么就不存在了，批量从一边添加时将会出现这种情况。
                for (nInsertIndex = 0; nInsertIndex < lbSelectColumnsForMerge.Items.Count; nInsertIndex++)
                {
                    if (ETManager.GetColumnNumByName(lbSelectColumnsForMerge.Items[nInsertIndex].ToString().Substring(0, lbSelectColumnsForMerge.Items[nInsertIndex].ToString().IndexOf(":"))) > nColNumFrmLbSource)
                    {
                        //说明找到了插入点，下面插入
                        bInsertOk = true;
                        lbSelectColumnsForMerge.Items.Insert(nInsertIndex, lbSourceColumnsForMerge.SelectedItems[nSelectedIndex]);
                        break;
                    }
                }
                //说明没有找到插入点，直接添加
                if (!bInsertOk)
                {
                    lbSelectColumnsForMerge.Items.Insert(nInsertIndex, lbSourceColumnsForMerge.SelectedItems[nSelectedIndex]);
                }
                //一定要把这个值预置为假，否则一旦被设置为了真，第二个循环将一定会发生跳转
                bInsertOk = false;
                //删除
                lbSourceColumnsForMerge.Items.Remove(lbSourceColumnsForMerge.SelectedItems[nSelectedIndex]);
            }
        }

        /// <summary>
        /// Sends the selected merge columns back to the source list. Each one is inserted before
        /// the first source entry with a larger column number, so the source list stays in column
        /// order.
        /// </summary>
        private void mrRemoveBtn_Click(object sender, EventArgs e)
        {
            int nColNumFrmLbSelected, nColumnNumFrmLbSource;
            bool bInsertOk = false;
            Int32 nSelectedIndex = 0;
            Int32 nInsertIndex = 0;

            //要注意，由SelectedItems数组得到的下标和由未选出列的下标不一样！

            //如果删除不是由遍历而结束，而是直接退出，将会发生严重错误。
            for (nSelectedIndex = lbSelectColumnsForMerge.SelectedItems.Count - 1; nSelectedIndex >= 0; nSelectedIndex--)
            {
                nColNumFrmLbSelected = ETManager.GetColumnNumByName(lbSelectColumnsForMerge.SelectedItems[nSelectedIndex].ToString().Substring(0, lbSelectColumnsForMerge.SelectedItems[nSelectedIndex].ToString().IndexOf(':')));
                //此处寻找插入点，要么找到该号码比之大的，要么就不存在了，批量从一边添加时将会出现这种情况。
                for (nInsertIndex = 0; nInsertIndex < lbSourceColumnsForMerge.Items.Count; nInsertIndex++)
                {
                    nColumnNumFrmLbSource = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.Items[nInsertIndex].ToString().Substring(0, lbSourceColumnsForMerge.Items[nInsertIndex].ToString().IndexOf(":")));
                    // The test is the mirror of the add handlers: the moved column goes in front
                    // of the first source column numbered above it.
                    if (nColNumFrmLbSelected < nColumnNumFrmLbSource)
                    {
                        //说明找到了插入点，下面插入
                        bInsertOk = true;
                        lbSourceColumnsForMerge.Items.Insert(nInsertIndex, lbSelectColumnsForMerge.SelectedItems[nSelectedIndex]);
                        break;
                    }
                }
                //说明没有找到插入点，直接添加
                if (!bInsertOk)
                {
                    // Reaching this means no source entry was larger, so nInsertIndex equals Count
                    // and the item goes to the end.
                    lbSourceColumnsForMerge.Items.Insert(nInsertIndex, lbSelectColumnsForMerge.SelectedItems[nSelectedIndex]);
                }
                //一定要把这个值预置为假，否则一旦被设置为了真，第二个循环将一定会发生跳转
                bInsertOk = false;
                //删除
                lbSelectColumnsForMerge.Items.Remove(lbSelectColumnsForMerge.SelectedItems[nSelectedIndex]);
            }
        }

        /// <summary>
        /// Moves every source column to the merge list. It walks Items from last to first, so
        /// removing the current item never shifts the ones still to be visited. With source A, B, C
        /// and an empty target, C is appended first, then B is inserted before C, then A before B,
        /// which ends as A, B, C.
        /// </summary>
        private void mrAllAddBtn_Click(object sender, EventArgs e)
        {
            int nColNumFrmLbSource;
            bool bInsertOk = false;
            Int32 nSourceIndex = 0;
            Int32 nInsertIndex = 0;

            //要注意，由SelectedItems数组得到的下标和由lbSourceColumnsForMerge对象得到的下标不一样！

            //如果删除不是由遍历而结束，而是直接退出，将会发生严重错误。
            for (nSourceIndex = lbSourceColumnsForMerge.Items.Count - 1; nSourceIndex >= 0; nSourceIndex--)
            {
                nColNumFrmLbSource = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.Items[nSourceIndex].ToString().Substring(0, lbSourceColumnsForMerge.Items[nSourceIndex].ToString().IndexOf(':')));
                //此处寻找插入点，要么找到该号码比之大的，要么就不存在了，批量从一边添加时将会出现这种情况。
                for (nInsertIndex = 0; nInsertIndex < lbSelectColumnsForMerge.Items.Count; nInsertIndex++)
                {
                    if (ETManager.GetColumnNumByName(lbSelectColumnsForMerge.Items[nInsertIndex].ToString().Substring(0, lbSelectColumnsForMerge.Items[nInsertIndex].ToString().IndexOf(":"))) > nColNumFrmLbSource)
                    {
                        //说明找到了插入点，下面插入
                        bInsertOk = true;
                        lbSelectColumnsForMerge.Items.Insert(nInsertIndex, lbSourceColumnsForMerge.Items[nSourceIndex]);
                        break;
                    }
                }
                //说明没有找到插入点，直接添加
                if (!bInsertOk)
                {
                    lbSelectColumnsForMerge.Items.Insert(nInsertIndex, lbSourceColumnsForMerge.Items[nSourceIndex]);
                }
                //一定要把这个值预置为假，否则一旦被设置为了真，第二个循环将一定会发生跳转
                bInsertOk = false;
                //删除
                lbSourceColumnsForMerge.Items.Remove(lbSourceColumnsForMerge.Items[nSourceIndex]);
            }
        }

        /// <summary>
        /// Moves every merge column back to the source list, walking from last to first for the
        /// same index reason as mrAllAddBtn_Click.
        /// </summary>
        private void mrAllRemoveBtn_Click(object sender, EventArgs e)
        {
            int nColNumFrmLbSelected, nColumnNumFrmLbSource;
            bool bInsertOk = false;
            Int32 nSelectedIndex = 0;
            Int32 nInsertIndex = 0;

            //要注意，由SelectedItems数组得到的下标和由未选出列的下标不一样！

            //如果删除不是由遍历而结束，而是直接退出，将会发生严重错误。
            for (nSelectedIndex = lbSelectColumnsForMerge.Items.Count - 1; nSelectedIndex >= 0; nSelectedIndex--)
            {
                nColNumFrmLbSelected = ETManager.GetColumnNumByName(lbSelectColumnsForMerge.Items[nSelectedIndex].ToString().Substring(0, lbSelectColumnsForMerge.Items[nSelectedIndex].ToString().IndexOf(':')));
                //此处寻找插入点，要么找到该号码比之大的，要么就不存在了，批量从一边添加时将会出现这种情况。
                for (nInsertIndex = 0; nInsertIndex < lbSourceColumnsForMerge.Items.Count; nInsertIndex++)
                {
                    nColumnNumFrmLbSource = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.Items[nInsertIndex].ToString().Substring(0, lbSourceColumnsForMerge.Items[nInsertIndex].ToString().IndexOf(":")));
                    if (nColNumFrmLbSelected < nColumnNumFrmLbSource)
                    {
                        //说明找到了插入点，下面插入
                        bInsertOk = true;
                        lbSourceColumnsForMerge.Items.Insert(nInsertIndex, lbSelectColumnsForMerge.Items[nSelectedIndex]);
                        break;
                    }
                }
                //说明没有找到插入点，直接添加
                if (!bInsertOk)
                {
                    lbSourceColumnsForMerge.Items.Insert(nInsertIndex, lbSelectColumnsForMerge.Items[nSelectedIndex]);
                }
                //一定要把这个值预置为假，否则一旦被设置为了真，第二个循环将一定会发生跳转
                bInsertOk = false;
                //删除
                lbSelectColumnsForMerge.Items.Remove(lbSelectColumnsForMerge.Items[nSelectedIndex]);
            }
        }

        /// <summary>
        /// Same ordered move as mrRemoveBtn_Click, started by a double click on the merge list.
        /// </summary>
        private void lbSelectColumnsForMerge_DoubleClick(object sender, EventArgs e)                        //通过双击项目将项目移动到左侧窗口中
        {
            int nColNumFrmLbSelected, nColumnNumFrmLbSource;
            bool bInsertOk = false;
            Int32 nSelectedIndex = 0;
            Int32 nInsertIndex = 0;

            //要注意，由SelectedItems数组得到的下标和由未选出列的下标不一样！

            //如果删除不是由遍历而结束，而是直接退出，将会发生严重错误。
            for (nSelectedIndex = lbSelectColumnsForMerge.SelectedItems.Count - 1; nSelectedIndex >= 0; nSelectedIndex--)
            {
                nColNumFrmLbSelected = ETManager.GetColumnNumByName(lbSelectColumnsForMerge.SelectedItems[nSelectedIndex].ToString().Substring(0, lbSelectColumnsForMerge.SelectedItems[nSelectedIndex].ToString().IndexOf(':')));
                //此处寻找插入点，要么找到该号码比之大的，要么就不存在了，批量从一边添加时将会出现这种情况。
                for (nInsertIndex = 0; nInsertIndex < lbSourceColumnsForMerge.Items.Count; nInsertIndex++)
                {
                    nColumnNumFrmLbSource = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.Items[nInsertIndex].ToString().Substring(0, lbSourceColumnsForMerge.Items[nInsertIndex].ToString().IndexOf(":")));
                    if (nColNumFrmLbSelected < nColumnNumFrmLbSource)
                    {
                        //说明找到了插入点，下面插入
                        bInsertOk = true;
                        lbSourceColumnsForMerge.Items.Insert(nInsertIndex, lbSelectColumnsForMerge.SelectedItems[nSelectedIndex]);
                        break;
                    }
                }
                //说明没有找到插入点，直接添加
                if (!bInsertOk)
                {
                    lbSourceColumnsForMerge.Items.Insert(nInsertIndex, lbSelectColumnsForMerge.SelectedItems[nSelectedIndex]);
                }
                //一定要把这个值预置为假，否则一旦被设置为了真，第二个循环将一定会发生跳转
                bInsertOk = false;
                //删除
                lbSelectColumnsForMerge.Items.Remove(lbSelectColumnsForMerge.SelectedItems[nSelectedIndex]);
            }

        }

        /// <summary>
        /// Collects the form's choices into a GroupMergeParam, asks for confirmation, then starts
        /// the worker. gmp.ws is set only when an ETManager entry matches the selected workbook.
        /// Otherwise it keeps the null given by the GroupMergeParam constructor.
        /// </summary>
        private void TryCreateFileBtn_Click(object sender, EventArgs e)
        {
            //程序参数实例
            GroupMergeParam gmp = new GroupMergeParam();

            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                if (etm.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Path + "\\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Name)
                {
                    gmp.ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
                }
            }
            // Only the column letters are kept, so "C:Name" becomes "C". The worker builds cell
            // addresses by appending row numbers to these letters.
            gmp.GroupIndicateColumnName = GroupDivisionColumnCbx.Text.Substring(0,GroupDivisionColumnCbx.Text.IndexOf(':')).Trim();
            gmp.GroupNoColumnName = GroupNoColumnCbx.Text.Substring(0, GroupNoColumnCbx.Text.IndexOf(':')).Trim();
            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text or on overflow. Every such
                // case ends in the error box and no run starts.
                gmp.nStartRowNo = Convert.ToInt32(DataStartNoTbx.Text.Trim());
                gmp.nEndRowNo = Convert.ToInt32(DataEndRowTbx.Text.Trim());
            }
            catch (Exception)
            {
                MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // Joins the merge columns' letters with commas, such as "B,D,F". An empty merge list
            // leaves the string empty.
            for (int i = 0; i < lbSelectColumnsForMerge.Items.Count; i++)
            {
                if (gmp.strMergeColumnName.Length != 0)
                {
                    gmp.strMergeColumnName += ",";
                }
                gmp.strMergeColumnName += lbSelectColumnsForMerge.Items[i].ToString().Substring(0, lbSelectColumnsForMerge.Items[i].ToString().IndexOf(":"));
            }
            // Runs stop here on Cancel. Groups are detected only where equal values sit on
            // adjacent rows, so the group column has to be sorted first.
            if (DialogResult.Cancel == MessageBox.Show("在启动任务之前，请确保已经对组判别列进行排序，只有同组记录连续出现时，合并单元格才有意义。\r\n是否启动该任务？", Properties.Resources.Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
            {
                return;
            }

            //调用后台线程开展工作
            BGWorker.RunWorkerAsync(gmp);
        }

        /// <summary>
        /// Accepts only text made of digits that parses to a value of at least 1. Setting e.Cancel
        /// keeps focus in the box. Empty text passes the digit loop but makes Convert.ToInt32 throw
        /// a FormatException, and very long digit strings overflow. Both cases land in the catch
        /// with the same message.
        /// </summary>
        private void DataStartNoTbx_Validating(object sender, CancelEventArgs e)
        {
            string strTmp = DataStartNoTbx.Text.Trim();
            foreach (char chTmp in strTmp)
            {
                if (chTmp < '0' || chTmp > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    return;
                }
            }
            try
            {
                if (Convert.ToInt32(strTmp) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                return;
            }

        }

        /// <summary>
        /// Applies the same rules as DataStartNoTbx_Validating to the end row box.
        /// </summary>
        private void DataEndRowTbx_Validating(object sender, CancelEventArgs e)
        {
            string strTmp = DataEndRowTbx.Text.Trim();
            foreach (char chTmp in strTmp)
            {
                if (chTmp < '0' || chTmp > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    return;
                }
            }
            try
            {
                if (Convert.ToInt32(strTmp) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Runs on the worker thread. First it skips the leading blank rows of the group column. It
        /// then scans the remaining rows, merging each finished group's row span in every merge
        /// column plus the group-number column. The group still open at the end is merged
        /// separately after the loop. Cancellation is checked once per scanned row, so it takes
        /// effect before the next row is read.
        /// </summary>
        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GroupMergeParam gmp = null;
            if (e.Argument != null)
            {
                gmp = (GroupMergeParam)e.Argument;
            }
            else
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // A progress value of 0 passes the ProgressChanged filter, so the message is shown
            // while the bar is reset to zero.
            BGWorker.ReportProgress(0, "参数收集完成");

            if (gmp == null)
            {
                MessageBox.Show("参数错误，处理线程退出！", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            BGWorker.ReportProgress(0, "参数转换完成");

            // The value 1937 is above nMaxProgress, so ProgressChanged discards this report.
            BGWorker.ReportProgress(nSendMessageToSidebarCode, "----------记录分组操作启动----------");

            // Progress per scanned row. For rows 2 to 102 this is 100 / 100 = 1, so row 52 reports
            // 51.
            double dblPecPerVal = nMaxProgress / (double)(gmp.nEndRowNo - gmp.nStartRowNo);         //心跳信号中每次增加的值。

            string strCell;
            string strTmp;
            // The begin and end rows bound the group currently being collected. nGroupNo is the
            // number the next merged group receives.
            int nBeginRowNoOfNormalTestSole = gmp.nStartRowNo;
            int nEndRowNoOfNormalTestSole = gmp.nStartRowNo;
            int nGroupNo = 1;
            //合并单元格范围
            Excel.Range ExlRange;

            //判定MergeColumnName是否包含GroupNoColumnName，如果未包含则添加为新列
            string[] strAryMergeColumnName = gmp.strMergeColumnName.Split(',');
            if(Array.IndexOf<string>(strAryMergeColumnName, gmp.GroupNoColumnName) < 0)
            {
                string[] strAryTmp = new string[lbSelectColumnsForMerge.Items.Count + 1];
                Array.Copy(strAryMergeColumnName, strAryTmp, strAryMergeColumnName.Length);
                strAryMergeColumnName = strAryTmp;
                strAryMergeColumnName[lbSelectColumnsForMerge.Items.Count] = gmp.GroupNoColumnName;
            }
            //存储上一组的组判别列值
            string strPreGroupIndicateVal = "";
            //正常检测过的唯一标识，循环计数标识
            int nTestedNum = 0;

            // The first pass skips leading rows whose group value is blank or whitespace, so the
            // first group starts at the first non-blank row. It ends at the first non-blank row;
            // the worker exits when the range runs out or on cancellation.
            while (true)
            {
                //如果检测到操作被取消，则发送一条异常消息，退出后续检测并强制退出循环
                if (BGWorker.CancellationPending)
                {
                    BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                    e.Cancel = true;
                    return;
                }
                //如果已经检测到最后一行还是没有找到非空值，则发送提示并退出
                if (gmp.nStartRowNo + nTestedNum > gmp.nEndRowNo) 
                {
                    strTmp = "组判别列中的内容全为空，处理中止";
                    BGWorker.ReportProgress(nMaxProgress, strTmp);
                    return;
                }

                // Column letters plus row number make a single-cell address, so "C" and row 5 give
                // "C5".
                strCell = gmp.GroupIndicateColumnName + (gmp.nStartRowNo + nTestedNum).ToString();
                //实例化Range对象来存放判断单元格内容是否为空
                ExlRange = gmp.ws.get_Range(strCell, Type.Missing);

                //判断，直到找到组判别列中的第一个非空行
                if (ExlRange.Value2 == null || string.IsNullOrEmpty(ExlRange.Value2.ToString().Trim()))
                {
                    strTmp = "已完成第" + nTestedNum + "条记录的检测";
                    BGWorker.ReportProgress((int)(nTestedNum * dblPecPerVal), strTmp);
                    nTestedNum++;
                    continue;
                }
                else
                {
                    //完成第一个未空行写入组判别变量
                    strPreGroupIndicateVal = ExlRange.Value2.ToString().Trim();
                    break;
                }
            }

            // The first group begins at the first non-blank row. The loop revisits that row, which
            // equals strPreGroupIndicateVal and so only reports progress.
            nBeginRowNoOfNormalTestSole = gmp.nStartRowNo + nTestedNum;
            for (int nRowNum = gmp.nStartRowNo + nTestedNum; nRowNum <= gmp.nEndRowNo; nRowNum++)
            { 
                if (BGWorker.CancellationPending)
                {
                    BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                    e.Cancel = true;
                    // The worker exits here, so the final merge below is not reached and the rows
                    // not yet scanned are left as they are.
                    return;
                }

                strCell = gmp.GroupIndicateColumnName + (nRowNum).ToString();
                //实例化Range对象来存放判断单元格内容是否为空
                ExlRange = gmp.ws.get_Range(strCell, Type.Missing);

                //如果为空值
                if (ExlRange.Value2 == null || string.IsNullOrEmpty(ExlRange.Value2.ToString().Trim()))
                {
                    strTmp = "已完成第" + (nRowNum - gmp.nStartRowNo +1) + "条记录的检测";
                    BGWorker.ReportProgress((int)((nRowNum - gmp.nStartRowNo + 1) * dblPecPerVal), strTmp);
                    continue;
                }
                //与前一行本组判别列的记录比较是否相同
                else if (strPreGroupIndicateVal != ExlRange.Value2.ToString().Trim())
                {
                    //如果不相同则上一组记录差不多检测工作结束了，开始合并上一组的单元格
                    nEndRowNoOfNormalTestSole = nRowNum - 1;

                    //合并组号列:
                    for (int i = 0; i < strAryMergeColumnName.Length; i++)
                    {
                        // The address spans one column over the group's rows, such as "B5:B7".
                        // When merging, Excel keeps the upper-left cell's value.
                        strCell = strAryMergeColumnName[i] + nBeginRowNoOfNormalTestSole + ":" + strAryMergeColumnName[i] + nEndRowNoOfNormalTestSole;
                        ExlRange = gmp.ws.get_Range(strCell, Type.Missing);
                        ExlRange.Merge(Type.Missing);
                        //合并组号列的时候修改组号
                        //测试，输出进度
                        if(gmp.GroupNoColumnName == strAryMergeColumnName[i]) 
                        {
                            strTmp = "正在合并第" + nGroupNo + "组数据，数据起始行和结束行分别是(" + nBeginRowNoOfNormalTestSole + "," + nEndRowNoOfNormalTestSole +")";
                            BGWorker.ReportProgress(nSendMessageToSidebarCode, strTmp);

                            ExlRange.Value2 = nGroupNo.ToString();
                            nGroupNo ++;
                        }
                    }                               
                    //修改起始标记
                    nBeginRowNoOfNormalTestSole = nRowNum;

                    //下一组记录与前一组不一样，重新记录值
                    strCell = gmp.GroupIndicateColumnName + nRowNum.ToString();
                    //实例化Range对象来存放判断单元格内容是否为空
                    ExlRange = gmp.ws.get_Range(strCell, Type.Missing);
                    // This rereads the cell just tested. It is known to be non-blank here, so
                    // Value2 is not null.
                    strPreGroupIndicateVal = ExlRange.Value2.ToString().Trim();
                    
                }
                else
                {
                    //将所有内容更新至sidebar
                    strTmp = "已完成第" + (nRowNum - gmp.nStartRowNo+1) + "条记录的检测";
                    BGWorker.ReportProgress((int)((nRowNum - gmp.nStartRowNo + 1) * dblPecPerVal), strTmp);
                }
            }

            //最后一组数据的合并
            for (int i = 0; i < strAryMergeColumnName.Length; i++)
            {
                strCell = strAryMergeColumnName[i] + nBeginRowNoOfNormalTestSole + ":" + strAryMergeColumnName[i] + gmp.nEndRowNo;
                ExlRange = gmp.ws.get_Range(strCell, Type.Missing);
                ExlRange.Merge(Type.Missing);
                //合并组号列的时候修改组号
                //测试，输出进度
                if (gmp.GroupNoColumnName == strAryMergeColumnName[i])
                {
                    strTmp = "正在合并第" + nGroupNo + "组数据，数据起始行和结束行分别是(" + nBeginRowNoOfNormalTestSole + "," + gmp.nEndRowNo +")";
                    BGWorker.ReportProgress(nSendMessageToSidebarCode, strTmp);

                    ExlRange.Value2 = nGroupNo.ToString();
                    nGroupNo++;
                }
            }
        }

        /// <summary>
        /// Only values from 0 to nMaxProgress update the label and bar, so reports sent with the
        /// 1937 code are ignored here. Invoke runs each update on the thread that owns the control.
        /// </summary>
        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= nMaxProgress)
            {
                BackgroundWorkInfoLab.Invoke(
                    new MethodInvoker(
                       () => BackgroundWorkInfoLab.Text = e.UserState.ToString()
                           )
                    );
                BackgroundWorkPgb.Invoke(
                    new MethodInvoker(
                        () => BackgroundWorkPgb.Value = e.ProgressPercentage
                           )
                    );
            }
        }

        /// <summary>
        /// An error takes priority and returns early, leaving the bar where it was. e.Cancelled is
        /// true when DoWork set e.Cancel. Early returns without that flag, such as an all-blank
        /// group column, show the completion text.
        /// </summary>
        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                BackgroundWorkInfoLab.BeginInvoke(
                    new MethodInvoker(
                        () => BackgroundWorkInfoLab.Text = "检测出错：" + e.Error.Message
                         )
                    );
                return;
            }
            if (e.Cancelled)
            {
                BackgroundWorkInfoLab.BeginInvoke(
                    new MethodInvoker(
                        () => BackgroundWorkInfoLab.Text = "后台线程已取消"
                         )
                    );
            }
            else
            {
                //正常结束，无需disable按钮这一项
                BackgroundWorkInfoLab.BeginInvoke(
                    new MethodInvoker(
                        () => BackgroundWorkInfoLab.Text = "检测已完成"
                         )
                    );
            }

            BackgroundWorkPgb.BeginInvoke(
                    new MethodInvoker(
                        () => BackgroundWorkPgb.Value = nMaxProgress
                         )
                    );
        }

        /// <summary>
        /// While the worker runs, closing is refused and cancellation is requested instead. The
        /// user has to close again after the worker stops at its next per-row check.
        /// </summary>
        private void GroupMergeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BGWorker.IsBusy)
            {
                BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                e.Cancel = true;
            }

        }

        /// <summary>
        /// The components container holds the ToolTip and is disposed together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every handler used above. This includes the Validating
        /// checks on both row boxes and the workbook-to-sheet selection cascade. Both list boxes
        /// use MultiExtended selection, which is why the move handlers loop over SelectedItems.
        /// BGWorker is set to report progress and accept cancellation, and its three events are
        /// tied to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GroupNoColumnCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DataStartNoTbx = new System.Windows.Forms.TextBox();
            this.DataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.WorksheetCbx = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.GroupDivisionColumnCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.WorkbookPathNameCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mrAllRemoveBtn = new System.Windows.Forms.Button();
            this.mrRemoveBtn = new System.Windows.Forms.Button();
            this.mrAllAddBtn = new System.Windows.Forms.Button();
            this.mrAddBtn = new System.Windows.Forms.Button();
            this.lbSelectColumnsForMerge = new System.Windows.Forms.ListBox();
            this.lbSourceColumnsForMerge = new System.Windows.Forms.ListBox();
            this.RefreshParamBtn = new System.Windows.Forms.Button();
            this.TryCreateFileBtn = new System.Windows.Forms.Button();
            this.BackgroundWorkPgb = new System.Windows.Forms.ProgressBar();
            this.BackgroundWorkInfoLab = new System.Windows.Forms.Label();
            this.BGWorker = new System.ComponentModel.BackgroundWorker();
            this.TP = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.GroupNoColumnCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.DataStartNoTbx);
            this.groupBox1.Controls.Add(this.DataEndRowTbx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.WorksheetCbx);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.GroupDivisionColumnCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.WorkbookPathNameCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(815, 115);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数配置";
            // 
            // GroupNoColumnCbx
            // 
            this.GroupNoColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupNoColumnCbx.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GroupNoColumnCbx.FormattingEnabled = true;
            this.GroupNoColumnCbx.Location = new System.Drawing.Point(519, 47);
            this.GroupNoColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.GroupNoColumnCbx.Name = "GroupNoColumnCbx";
            this.GroupNoColumnCbx.Size = new System.Drawing.Size(289, 26);
            this.GroupNoColumnCbx.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(408, 51);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 18);
            this.label4.TabIndex = 19;
            this.label4.Text = "分组序号列:";
            // 
            // DataStartNoTbx
            // 
            this.DataStartNoTbx.Location = new System.Drawing.Point(115, 76);
            this.DataStartNoTbx.Name = "DataStartNoTbx";
            this.DataStartNoTbx.Size = new System.Drawing.Size(289, 28);
            this.DataStartNoTbx.TabIndex = 18;
            this.DataStartNoTbx.Validating += new System.ComponentModel.CancelEventHandler(this.DataStartNoTbx_Validating);
            // 
            // DataEndRowTbx
            // 
            this.DataEndRowTbx.Location = new System.Drawing.Point(519, 76);
            this.DataEndRowTbx.Name = "DataEndRowTbx";
            this.DataEndRowTbx.Size = new System.Drawing.Size(289, 28);
            this.DataEndRowTbx.TabIndex = 18;
            this.DataEndRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.DataEndRowTbx_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(408, 81);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 18);
            this.label6.TabIndex = 14;
            this.label6.Text = "数据终止行:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 81);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "数据起始行:";
            // 
            // WorksheetCbx
            // 
            this.WorksheetCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorksheetCbx.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WorksheetCbx.FormattingEnabled = true;
            this.WorksheetCbx.Location = new System.Drawing.Point(519, 18);
            this.WorksheetCbx.Margin = new System.Windows.Forms.Padding(2);
            this.WorksheetCbx.Name = "WorksheetCbx";
            this.WorksheetCbx.Size = new System.Drawing.Size(289, 26);
            this.WorksheetCbx.TabIndex = 3;
            this.WorksheetCbx.SelectedIndexChanged += new System.EventHandler(this.WorksheetCbx_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(408, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "选择工作表:";
            // 
            // GroupDivisionColumnCbx
            // 
            this.GroupDivisionColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupDivisionColumnCbx.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GroupDivisionColumnCbx.FormattingEnabled = true;
            this.GroupDivisionColumnCbx.Location = new System.Drawing.Point(115, 47);
            this.GroupDivisionColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.GroupDivisionColumnCbx.Name = "GroupDivisionColumnCbx";
            this.GroupDivisionColumnCbx.Size = new System.Drawing.Size(289, 26);
            this.GroupDivisionColumnCbx.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "分组判别列:";
            // 
            // WorkbookPathNameCbx
            // 
            this.WorkbookPathNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorkbookPathNameCbx.DropDownWidth = 700;
            this.WorkbookPathNameCbx.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WorkbookPathNameCbx.FormattingEnabled = true;
            this.WorkbookPathNameCbx.ItemHeight = 18;
            this.WorkbookPathNameCbx.Location = new System.Drawing.Point(115, 18);
            this.WorkbookPathNameCbx.Margin = new System.Windows.Forms.Padding(2);
            this.WorkbookPathNameCbx.Name = "WorkbookPathNameCbx";
            this.WorkbookPathNameCbx.Size = new System.Drawing.Size(289, 26);
            this.WorkbookPathNameCbx.TabIndex = 1;
            this.TP.SetToolTip(this.WorkbookPathNameCbx, "选定一个工作簿作为源工作簿，所有操作将基于该工作簿开展。\r\n当选中一个工作簿后，选中工作簿中的全部工作表将出现在“选择工作表”下拉列表框中。\r\n请注意，如果您必须在打开此对话框的情况下打开或关闭工作簿，请务必点击“刷新参数”按钮，否则选择工作簿下拉列表框中的内容将过时，从而导致不可预知的错误。");
            this.WorkbookPathNameCbx.SelectedIndexChanged += new System.EventHandler(this.WorkbookPathNameCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 22);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择工作簿:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mrAllRemoveBtn);
            this.groupBox3.Controls.Add(this.mrRemoveBtn);
            this.groupBox3.Controls.Add(this.mrAllAddBtn);
            this.groupBox3.Controls.Add(this.mrAddBtn);
            this.groupBox3.Controls.Add(this.lbSelectColumnsForMerge);
            this.groupBox3.Controls.Add(this.lbSourceColumnsForMerge);
            this.groupBox3.Location = new System.Drawing.Point(8, 127);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(815, 235);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选择按组合并列";
            // 
            // mrAllRemoveBtn
            // 
            this.mrAllRemoveBtn.Location = new System.Drawing.Point(391, 182);
            this.mrAllRemoveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.mrAllRemoveBtn.Name = "mrAllRemoveBtn";
            this.mrAllRemoveBtn.Size = new System.Drawing.Size(37, 32);
            this.mrAllRemoveBtn.TabIndex = 4;
            this.mrAllRemoveBtn.Text = "<<";
            this.mrAllRemoveBtn.UseVisualStyleBackColor = true;
            this.mrAllRemoveBtn.Click += new System.EventHandler(this.mrAllRemoveBtn_Click);
            // 
            // mrRemoveBtn
            // 
            this.mrRemoveBtn.Location = new System.Drawing.Point(391, 82);
            this.mrRemoveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.mrRemoveBtn.Name = "mrRemoveBtn";
            this.mrRemoveBtn.Size = new System.Drawing.Size(37, 32);
            this.mrRemoveBtn.TabIndex = 2;
            this.mrRemoveBtn.Text = "<";
            this.mrRemoveBtn.UseVisualStyleBackColor = true;
            this.mrRemoveBtn.Click += new System.EventHandler(this.mrRemoveBtn_Click);
            // 
            // mrAllAddBtn
            // 
            this.mrAllAddBtn.Location = new System.Drawing.Point(391, 137);
            this.mrAllAddBtn.Margin = new System.Windows.Forms.Padding(2);
            this.mrAllAddBtn.Name = "mrAllAddBtn";
            this.mrAllAddBtn.Size = new System.Drawing.Size(37, 32);
            this.mrAllAddBtn.TabIndex = 3;
            this.mrAllAddBtn.Text = ">>";
            this.mrAllAddBtn.UseVisualStyleBackColor = true;
            this.mrAllAddBtn.Click += new System.EventHandler(this.mrAllAddBtn_Click);
            // 
            // mrAddBtn
            // 
            this.mrAddBtn.Location = new System.Drawing.Point(391, 38);
            this.mrAddBtn.Margin = new System.Windows.Forms.Padding(2);
            this.mrAddBtn.Name = "mrAddBtn";
            this.mrAddBtn.Size = new System.Drawing.Size(37, 32);
            this.mrAddBtn.TabIndex = 1;
            this.mrAddBtn.Text = ">";
            this.mrAddBtn.UseVisualStyleBackColor = true;
            this.mrAddBtn.Click += new System.EventHandler(this.mrAddBtn_Click);
            // 
            // lbSelectColumnsForMerge
            // 
            this.lbSelectColumnsForMerge.FormattingEnabled = true;
            this.lbSelectColumnsForMerge.ItemHeight = 18;
            this.lbSelectColumnsForMerge.Location = new System.Drawing.Point(437, 25);
            this.lbSelectColumnsForMerge.Margin = new System.Windows.Forms.Padding(2);
            this.lbSelectColumnsForMerge.Name = "lbSelectColumnsForMerge";
            this.lbSelectColumnsForMerge.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSelectColumnsForMerge.Size = new System.Drawing.Size(375, 202);
            this.lbSelectColumnsForMerge.TabIndex = 5;
            this.lbSelectColumnsForMerge.DoubleClick += new System.EventHandler(this.lbSelectColumnsForMerge_DoubleClick);
            // 
            // lbSourceColumnsForMerge
            // 
            this.lbSourceColumnsForMerge.FormattingEnabled = true;
            this.lbSourceColumnsForMerge.ItemHeight = 18;
            this.lbSourceColumnsForMerge.Location = new System.Drawing.Point(8, 25);
            this.lbSourceColumnsForMerge.Margin = new System.Windows.Forms.Padding(2);
            this.lbSourceColumnsForMerge.Name = "lbSourceColumnsForMerge";
            this.lbSourceColumnsForMerge.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSourceColumnsForMerge.Size = new System.Drawing.Size(375, 202);
            this.lbSourceColumnsForMerge.TabIndex = 0;
            this.lbSourceColumnsForMerge.DoubleClick += new System.EventHandler(this.lbSourceColumnsForMerge_DoubleClick);
            // 
            // RefreshParamBtn
            // 
            this.RefreshParamBtn.Location = new System.Drawing.Point(517, 369);
            this.RefreshParamBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RefreshParamBtn.Name = "RefreshParamBtn";
            this.RefreshParamBtn.Size = new System.Drawing.Size(151, 36);
            this.RefreshParamBtn.TabIndex = 16;
            this.RefreshParamBtn.Text = "刷新参数(&R)";
            this.RefreshParamBtn.UseVisualStyleBackColor = true;
            this.RefreshParamBtn.Click += new System.EventHandler(this.RefreshParamBtn_Click);
            // 
            // TryCreateFileBtn
            // 
            this.TryCreateFileBtn.Location = new System.Drawing.Point(672, 369);
            this.TryCreateFileBtn.Margin = new System.Windows.Forms.Padding(2);
            this.TryCreateFileBtn.Name = "TryCreateFileBtn";
            this.TryCreateFileBtn.Size = new System.Drawing.Size(151, 36);
            this.TryCreateFileBtn.TabIndex = 17;
            this.TryCreateFileBtn.Text = "尝试生成（&C）";
            this.TryCreateFileBtn.UseVisualStyleBackColor = true;
            this.TryCreateFileBtn.Click += new System.EventHandler(this.TryCreateFileBtn_Click);
            // 
            // BackgroundWorkPgb
            // 
            this.BackgroundWorkPgb.Location = new System.Drawing.Point(8, 410);
            this.BackgroundWorkPgb.Name = "BackgroundWorkPgb";
            this.BackgroundWorkPgb.Size = new System.Drawing.Size(815, 23);
            this.BackgroundWorkPgb.TabIndex = 18;
            // 
            // BackgroundWorkInfoLab
            // 
            this.BackgroundWorkInfoLab.Location = new System.Drawing.Point(5, 382);
            this.BackgroundWorkInfoLab.Name = "BackgroundWorkInfoLab";
            this.BackgroundWorkInfoLab.Size = new System.Drawing.Size(476, 23);
            this.BackgroundWorkInfoLab.TabIndex = 19;
            // 
            // BGWorker
            // 
            this.BGWorker.WorkerReportsProgress = true;
            this.BGWorker.WorkerSupportsCancellation = true;
            this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
            this.BGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorker_ProgressChanged);
            this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
            // 
            // TP
            // 
            this.TP.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.TP.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.TP.ToolTipTitle = "示例表格助手";
            // 
            // GroupMergeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(830, 441);
            this.Controls.Add(this.BackgroundWorkInfoLab);
            this.Controls.Add(this.BackgroundWorkPgb);
            this.Controls.Add(this.TryCreateFileBtn);
            this.Controls.Add(this.RefreshParamBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupMergeFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "记录分组";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupMergeFrm_FormClosing);
            this.Load += new System.EventHandler(this.GroupMergeFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the ToolTip so Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button mrAllRemoveBtn;
        private System.Windows.Forms.Button mrRemoveBtn;
        private System.Windows.Forms.Button mrAllAddBtn;
        private System.Windows.Forms.Button mrAddBtn;
        /// <summary>
        /// Holds the columns chosen for merging as "letters:title" entries, kept in column order by
        /// the move handlers.
        /// </summary>
        private System.Windows.Forms.ListBox lbSelectColumnsForMerge;
        /// <summary>
        /// Holds the columns still available as "letters:title" entries, kept in column order by
        /// the move handlers.
        /// </summary>
        private System.Windows.Forms.ListBox lbSourceColumnsForMerge;
        private System.Windows.Forms.ComboBox WorksheetCbx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox GroupDivisionColumnCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox WorkbookPathNameCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button RefreshParamBtn;
        private System.Windows.Forms.Button TryCreateFileBtn;
        private System.Windows.Forms.TextBox DataEndRowTbx;
        private System.Windows.Forms.TextBox DataStartNoTbx;
        private System.Windows.Forms.ComboBox GroupNoColumnCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar BackgroundWorkPgb;
        private System.Windows.Forms.Label BackgroundWorkInfoLab;
        /// <summary>
        /// Shared by the run button, which starts it, the DoWork, ProgressChanged and
        /// RunWorkerCompleted handlers, and FormClosing, which cancels it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BGWorker;
        private System.Windows.Forms.ToolTip TP;

        /// <summary>
        /// Carries the user's choices from the UI thread to the worker. TryCreateFileBtn_Click
        /// fills it and BGWorker_DoWork reads it.
        /// </summary>
        private class GroupMergeParam
        {
            /// <summary>
            /// Stays null unless an ETManager entry matched the chosen workbook.
            /// </summary>
            public Excel.Worksheet ws;
            /// <summary>
            /// Column letters of the column whose value changes mark group boundaries.
            /// </summary>
            public string GroupIndicateColumnName;
            /// <summary>
            /// Column letters of the column that is always merged and receives the group numbers.
            /// </summary>
            public string GroupNoColumnName;
            /// <summary>
            /// First row of the scanned range, 1-based and inclusive.
            /// </summary>
            public int nStartRowNo;
            /// <summary>
            /// Last row of the scanned range, 1-based and inclusive.
            /// </summary>
            public int nEndRowNo;
            /// <summary>
            /// Comma-separated column letters to merge, such as "B,D". It is empty when no column
            /// was chosen.
            /// </summary>
            public string strMergeColumnName;

            /// <summary>
            /// The strings start out empty so TryCreateFileBtn_Click's Length test and += joining
            /// begin from an empty value.
            /// </summary>
            public GroupMergeParam()
            {
                ws = null;
                GroupIndicateColumnName = "";
                GroupNoColumnName = "";
                nStartRowNo = 0;
                nEndRowNo = 0;
                strMergeColumnName = ""; 
            }
        }
    }
}
