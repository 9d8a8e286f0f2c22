/*
 * Lets the user pick an open workbook, a worksheet, a row range and a set of columns, then runs a
 * BackgroundWorker that unmerges every merged area found in those columns and writes the area's
 * value into each of its cells. Picking a workbook refills the sheet list. Picking a sheet finds
 * the ETManager whose workbookID equals the workbook's path and name, and uses its title
 * dictionaries to fill the start row, the end row and the source column list. The four move
 * buttons and the two double-clicks shift "Letter:Title" items between the two list boxes, keeping
 * each list in column order. The start button packs the choices into a CancelMergeBGWorkerParam
 * for DoWork, whose progress reports and completion drive the label and the bar; closing is
 * refused until the worker has stopped.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class CancelMergeFrm : Form
    {
        /// <summary>
        /// Top of the progress scale: Load makes it the bar's Maximum, and DoWork scales row
        /// progress to it, so the values sent to the bar stay within 0..100.
        /// </summary>
        private const int nMaxProgress = 100;

        public CancelMergeFrm()
        {
            InitializeComponent();
        }

        //后台工作线程里触发ProgressChanged事件执行报告进度
        private void CancelMergeBGWork_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            #region "当线上下文中，安全更新Winform "
            // Shows the text passed as the second ReportProgress argument; every call in DoWork
            // passes a string, so UserState is never null here.
            ProgressInfoLbl.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ProgressInfoLbl.Text = e.UserState.ToString();
            }));
            #endregion

            #region "当线上下文中，安全更新Winform "
            // Percentages come from DoWork as 0, 100 or rows done times the step, which the int
            // cast keeps at or below the bar's Maximum of 100.
            CancelMergeProgress.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                CancelMergeProgress.Value = e.ProgressPercentage;
            }));
            #endregion
        }

        /// <summary>
        /// Runs once the worker stops. Error is set when DoWork threw, for example from an Excel
        /// call, and Cancelled is set when DoWork left with e.Cancel true; any other end fills the
        /// bar and reports completion.
        /// </summary>
        private void CancelMergeBGWork_RunWorkerCompleted(
            object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                #region "当线上下文中，安全更新Winform "
                ProgressInfoLbl.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ProgressInfoLbl.Text = "取消合并操作出错：" + e.Error.Message;
                }));
                #endregion
            }
            else if (e.Cancelled)
            {
                #region "当线上下文中，安全更新Winform "
                CancelMergeProgress.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    CancelMergeProgress.Value = CancelMergeFrm.nMaxProgress;
                }));
                #endregion
                #region "当线上下文中，安全更新Winform "
                ProgressInfoLbl.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ProgressInfoLbl.Text = "后台线程已取消";
                }));
                #endregion
            }
            else
            {
                #region "当线上下文中，安全更新Winform "
                CancelMergeProgress.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    CancelMergeProgress.Value = CancelMergeFrm.nMaxProgress;
                }));
                #endregion
                #region "当线上下文中，安全更新Winform "
                ProgressInfoLbl.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ProgressInfoLbl.Text = "取消合并操作已完成";
                }));
                #endregion
            }
        }

        private void CancelMergeBGWork_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The argument is the CancelMergeBGWorkerParam that the start button handed to
            // RunWorkerAsync.
            CancelMergeFrm.CancelMergeBGWorkerParam arg = null;
            if (e.Argument != null)
            {
                arg = (CancelMergeFrm.CancelMergeBGWorkerParam)e.Argument;
            }
            else
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CancelMergeBGWork.ReportProgress(0, "参数转换完成");

            // The workbook, sheet and column array are all used below, and the parameter
            // constructor leaves all three null.
            if (arg.ws == null || arg.wb == null || arg.strDeMergeColumns == null)
            {
                MessageBox.Show("参数错误，处理线程退出！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CancelMergeBGWork.ReportProgress(0, "参数转换完成");
            
            string strCol;
            string strInsertKey;
            string strProgressInfo;
            // Progress per row, so that the (i - start + 1)-th row maps to a 0..100 percentage;
            // e.g. start 2 and end 51 give a step of 2.0, and row 26 reports 50.
            double dStep = (double)CancelMergeFrm.nMaxProgress / (arg.nDataEndNo - arg.nDataStartNo + 1);

            #region "循环撤销单元格合并操作"
            // Both the start and the end row entered are processed.
            for (int i = arg.nDataStartNo; i <= arg.nDataEndNo; i++)
            {
                // CancellationPending turns true after CancelAsync in FormClosing. It is checked
                // once per row, so a row that has already begun finishes all its columns first.
                // Setting e.Cancel sends RunWorkerCompleted into its Cancelled branch.
                if (CancelMergeBGWork.CancellationPending)
                {
                    strProgressInfo = "正在取消循环操作...";
                    CancelMergeBGWork.ReportProgress(CancelMergeFrm.nMaxProgress, strProgressInfo);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // The counter is relative to the start row; for start 2 and end 51, row 4
                    // shows 3/50.
                    strProgressInfo = "正在执行第" + (i - arg.nDataStartNo + 1).ToString() + "/" + (arg.nDataEndNo - arg.nDataStartNo + 1).ToString() + "次循环操作...";
                    CancelMergeBGWork.ReportProgress((int)((i - arg.nDataStartNo + 1) * dStep), strProgressInfo);
                }

                for (int j = 0; j < arg.strDeMergeColumns.Length; j++)
                {
                    // The column letter joined with the row number forms one cell address, e.g. C
                    // and 7 give C7.
                    strCol = arg.strDeMergeColumns[j] + i.ToString();
                    Range rg = arg.ws.get_Range(strCol);
                    // Only merged cells are handled. Once the first row of an area has unmerged
                    // it, the later rows of that area read MergeCells false and are skipped, so
                    // each area is processed once.
                    if (rg.MergeCells)
                    {
                        // The value is read from this cell before unmerging and becomes the text
                        // written into every cell of the area; an empty cell gives an empty
                        // string.
                        if (rg.Value2 == null)
                        {
                            strInsertKey = "";
                        }
                        else
                        {
                            strInsertKey = rg.Value2.ToString();
                        }

                        // Each branch builds an address from this cell to the far corner of its
                        // merge area, taking this cell as the area's top-left corner. For column
                        // B, row 5 and a 3-row by 2-column area, with B as column 2 and column 3
                        // named C, the address is B5:C7.
                        if (rg.MergeArea.Rows.Count > 1 && rg.MergeArea.Columns.Count > 1)
                        {
                            strCol =arg.strDeMergeColumns[j] + i.ToString() + ":" +
                                    ETManager.GetColumnNameByNum(ETManager.GetColumnNumByName(
                                        arg.strDeMergeColumns[j]) + rg.MergeArea.Columns.Count - 1, "") +
                                (i + rg.MergeArea.Rows.Count - 1).ToString();
                        }
                        else if(rg.MergeArea.Rows.Count > 1 && rg.MergeArea.Columns.Count <= 1)
                        {
                            // A one-column area only extends the row, e.g. B5 over 3 rows gives
                            // B5:B7.
                            strCol = arg.strDeMergeColumns[j] + i.ToString() + ":" +
                                     arg.strDeMergeColumns[j] +
                                     (i + rg.MergeArea.Rows.Count - 1).ToString();
                        }
                        else if (rg.MergeArea.Rows.Count <= 1 && rg.MergeArea.Columns.Count > 1)
                        {
                            // A one-row area only extends the column, e.g. B5 over 2 columns gives
                            // B5:C5 under the same letter mapping.
                            strCol = arg.strDeMergeColumns[j] + i.ToString() + ":" +
                                        ETManager.GetColumnNameByNum(ETManager.GetColumnNumByName(
                                        arg.strDeMergeColumns[j]) + rg.MergeArea.Columns.Count - 1, "") +
                                    i.ToString();
                        }
                        else
                        {
                            // A 1 by 1 area has nothing to unmerge.
                            continue;
                        }

                        // Re-fetches the whole former area. After UnMerge only its top-left cell
                        // keeps the value, so the loop below copies the value into every cell.
                        rg = arg.ws.get_Range(strCol);
                        rg.UnMerge();
                        foreach(Range rgOne in rg)
                        {
                            rgOne.Value2 = strInsertKey;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Reads the number before the first colon of a combo item, e.g. "2: Book2.xlsx" gives 2,
        /// which callers use as a 1-based Workbooks or Worksheets index; text without a colon makes
        /// Substring throw.
        /// </summary>
        private int SplitGetNo(string strComboBoxText)
        {
            return int.Parse(strComboBoxText.Substring(0,strComboBoxText.IndexOf(':')).Trim());
        }

        /// <summary>
        /// Returns the trimmed text after the first colon, e.g. "2: Book2.xlsx" gives "Book2.xlsx";
        /// any later colons stay in the name.
        /// </summary>
        private string SplitGetName(string strComboBoxText)
        {
            return strComboBoxText.Substring(strComboBoxText.IndexOf(':') + 1, strComboBoxText.Length - strComboBoxText.IndexOf(':') - 1).Trim();
        }

        /// <summary>
        /// Rebuilds the workbook list as "index: name" items in Workbooks order, so SplitGetNo can
        /// recover each index.
        /// </summary>
        private void SetParam()
        {
            WorkbookPathNameCbx.Items.Clear();
            WorksheetCbx.Items.Clear();

            for(int i = 1;i <= Globals.ThisAddIn.Application.Workbooks.Count;i++)
            {
                WorkbookPathNameCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
                WorksheetCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }

            // Going from no selection to index 0 raises WorkbookPathNameCbx_SelectedIndexChanged,
            // which refills the sheet list with sheet names and selects the first sheet; index 0
            // needs at least one open workbook.
            WorkbookPathNameCbx.SelectedIndex = 0;
            WorksheetCbx.SelectedIndex = 0;
        }

        /// <summary>
        /// Re-reads the open workbooks, so workbooks opened or closed while the form is shown
        /// appear in the list.
        /// </summary>
        private void RefreshParamBtn_Click(object sender, EventArgs e)
        {
            this.SetParam();
        }

        private void CancelMergeFrm_Load(object sender, EventArgs e)
        {
            SetParam();

            // Sets the bar's range to match the 0..100 values that DoWork reports.
            CancelMergeProgress.Maximum = CancelMergeFrm.nMaxProgress;
        }

        private void WorkbookPathNameCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's leading number is the 1-based index into Workbooks.
            Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];

            WorksheetCbx.Items.Clear();
            for (int i = 1; i <= wb.Worksheets.Count; i++)
            {
                WorksheetCbx.Items.Add(i + ": " + wb.Worksheets[i].Name);
            }

            // Leaving no selection for index 0 raises WorksheetCbx_SelectedIndexChanged, which
            // fills the row boxes and the column lists for the first sheet.
            WorksheetCbx.SelectedIndex = 0;
        }

        private void WorksheetCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the ETManager registered for the chosen workbook by comparing workbookID with
            // the workbook's Path, a backslash and its Name; when nothing matches, nothing on the
            // form changes.
            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                if (etm.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Path + @"\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Name)
                {
                    Worksheet ws = (Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
                    int nTitleRow = 0;
                    // Title rows are keyed by sheet Index. A missing entry leaves 0, so data
                    // starts at row 1, while a title in row 1 makes data start at row 2.
                    etm.titleRowDict.TryGetValue(ws.Index, out nTitleRow);
                    nTitleRow++;
                    DataStartNoTbx.Text = nTitleRow.ToString();
                    // The end row is the used range's row count, which equals the last used row
                    // number when that range starts in row 1.
                    DataEndRowTbx.Text = ws.UsedRange.Rows.Count.ToString();
                    string[] strTitles;
                    // A sheet added after the workbook was opened has no titles entry; the column
                    // lists then keep what they hold.
                    if (!etm.titlesDict.TryGetValue(ws.Index, out strTitles))
                    {
                        return;
                    }
                    lbSelectColumnsForMerge.Items.Clear();
                    lbSourceColumnsForMerge.Items.Clear();
                    for (int j = 0; j < strTitles.Length; j++)
                    {
                        // Each item reads "Letter:Title", with the letter GetColumnNameByNum gives
                        // for column j + 1. The letter prefix makes every item unique and is what
                        // the move handlers parse back.
                        lbSourceColumnsForMerge.Items.Add(ETManager.GetColumnNameByNum(j + 1, "") + ":" + strTitles[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Moves each selected source item into the selected list before the first item with a
        /// higher column number, or to the end, so the list stays in column order; with A and D
        /// already there, C goes between them. Walking SelectedItems from the end keeps the
        /// remaining indices valid as each item is removed from the source list.
        /// </summary>
        private void mrAddBtn_Click(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum;
            bool bHaveInserted = false;
            //倒序遍历
            for (int i = lbSourceColumnsForMerge.SelectedItems.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.SelectedItems[i].ToString().Substring(0,lbSourceColumnsForMerge.SelectedItems[i].ToString().IndexOf(':')));
                int j;
                for (j = 0; j < lbSelectColumnsForMerge.Items.Count; j++)
                {
                    // The text before the first colon is the column letter, so titles that contain
                    // colons do not disturb the comparison.
                    if(ETManager.GetColumnNumByName(lbSelectColumnsForMerge.Items[j].ToString().Substring(0, lbSelectColumnsForMerge.Items[j].ToString().IndexOf(":"))) > nSelectedItemColumnNum)
                    {
                        bHaveInserted = true;
                        lbSelectColumnsForMerge.Items.Insert(j, lbSourceColumnsForMerge.SelectedItems[i]);
                        break;
                    }
                }
                // When no larger column was found, j equals the item count and the insert appends.
                if(!bHaveInserted) lbSelectColumnsForMerge.Items.Insert(j, lbSourceColumnsForMerge.SelectedItems[i]);
                bHaveInserted = false;
                // Removal is by value, and the unique letter prefix makes it remove exactly the
                // moved item.
                lbSourceColumnsForMerge.Items.Remove(lbSourceColumnsForMerge.SelectedItems[i]);
            }
        }

        /// <summary>
        /// Does the same move as the &gt; button, started by double-clicking the source list.
        /// </summary>
        private void lbSourceColumnsForMerge_DoubleClick(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum;
            bool bHaveInserted = false;
            //倒序遍历
            for (int i = lbSourceColumnsForMerge.SelectedItems.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.SelectedItems[i].ToString().Substring(0, lbSourceColumnsForMerge.SelectedItems[i].ToString().IndexOf(':')));
                int j;
                for (j = 0; j < lbSelectColumnsForMerge.Items.Count; j++)
                {
                    if (ETManager.GetColumnNumByName(lbSelectColumnsForMerge.Items[j].ToString().Substring(0, lbSelectColumnsForMerge.Items[j].ToString().IndexOf(":"))) > nSelectedItemColumnNum)
                    {
                        bHaveInserted = true;
                        lbSelectColumnsForMerge.Items.Insert(j, lbSourceColumnsForMerge.SelectedItems[i]);
                        break;
                    }
                }
                if (!bHaveInserted) lbSelectColumnsForMerge.Items.Insert(j, lbSourceColumnsForMerge.SelectedItems[i]);
                bHaveInserted = false;
                lbSourceColumnsForMerge.Items.Remove(lbSourceColumnsForMerge.SelectedItems[i]);
            }
        }

        /// <summary>
        /// Moves the selected items back into the source list at their column position, keeping
        /// that list in column order; e.g. returning C to a list holding A and D gives A, C, D.
        /// </summary>
        private void mrRemoveBtn_Click(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum,nTargetItemColumnNum;
            bool bHaveInserted = false;
            //倒序遍历
            for (int i = lbSelectColumnsForMerge.SelectedItems.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(lbSelectColumnsForMerge.SelectedItems[i].ToString().Substring(0, lbSelectColumnsForMerge.SelectedItems[i].ToString().IndexOf(':')));
                int j;
                for (j = 0; j < lbSourceColumnsForMerge.Items.Count; j++)
                {
                    nTargetItemColumnNum = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.Items[j].ToString().Substring(0, lbSourceColumnsForMerge.Items[j].ToString().IndexOf(":")));
                    if (nSelectedItemColumnNum < nTargetItemColumnNum)
                    {
                        bHaveInserted = true;
                        lbSourceColumnsForMerge.Items.Insert(j, lbSelectColumnsForMerge.SelectedItems[i]);
                        break;
                    }
                }
                if (!bHaveInserted) lbSourceColumnsForMerge.Items.Insert(j, lbSelectColumnsForMerge.SelectedItems[i]);
                bHaveInserted = false;
                lbSelectColumnsForMerge.Items.Remove(lbSelectColumnsForMerge.SelectedItems[i]);
            }
        }

        /// <summary>
        /// Moves every source item, last first, so each Items[i] read is still present; each one
        /// goes to its column position in the selected list.
        /// </summary>
        private void mrAllAddBtn_Click(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum;
            bool bHaveInserted = false;
            //倒序遍历
            for (int i = lbSourceColumnsForMerge.Items.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.Items[i].ToString().Substring(0, lbSourceColumnsForMerge.Items[i].ToString().IndexOf(':')));
                int j;
                for (j = 0; j < lbSelectColumnsForMerge.Items.Count; j++)
                {
                    if (ETManager.GetColumnNumByName(lbSelectColumnsForMerge.Items[j].ToString().Substring(0, lbSelectColumnsForMerge.Items[j].ToString().IndexOf(":"))) > nSelectedItemColumnNum)
                    {
                        bHaveInserted = true;
                        lbSelectColumnsForMerge.Items.Insert(j, lbSourceColumnsForMerge.Items[i]);
                        break;
                    }
                }
                if (!bHaveInserted) lbSelectColumnsForMerge.Items.Insert(j, lbSourceColumnsForMerge.Items[i]);
                bHaveInserted = false;
                lbSourceColumnsForMerge.Items.Remove(lbSourceColumnsForMerge.Items[i]);
            }
        }

        /// <summary>
        /// Returns every item in the selected list to the source list in column order, last first.
        /// </summary>
        private void mrAllRemoveBtn_Click(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum, nTargetItemColumnNum;
            bool bHaveInserted = false;
            //倒序遍历
            for (int i = lbSelectColumnsForMerge.Items.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(lbSelectColumnsForMerge.Items[i].ToString().Substring(0, lbSelectColumnsForMerge.Items[i].ToString().IndexOf(':')));
                int j;
                for (j = 0; j < lbSourceColumnsForMerge.Items.Count; j++)
                {
                    nTargetItemColumnNum = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.Items[j].ToString().Substring(0, lbSourceColumnsForMerge.Items[j].ToString().IndexOf(":")));
                    if (nSelectedItemColumnNum < nTargetItemColumnNum)
                    {
                        bHaveInserted = true;
                        lbSourceColumnsForMerge.Items.Insert(j, lbSelectColumnsForMerge.Items[i]);
                        break;
                    }
                }
                if (!bHaveInserted) lbSourceColumnsForMerge.Items.Insert(j, lbSelectColumnsForMerge.Items[i]);
                bHaveInserted = false;
                lbSelectColumnsForMerge.Items.Remove(lbSelectColumnsForMerge.Items[i]);
            }
        }

        /// <summary>
        /// Does the same move as the &lt; button, started by double-clicking the selected list.
        /// </summary>
        private void lbSelectColumnsForMerge_DoubleClick(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum, nTargetItemColumnNum;
            bool bHaveInserted = false;
            //倒序遍历
            for (int i = lbSelectColumnsForMerge.SelectedItems.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(lbSelectColumnsForMerge.SelectedItems[i].ToString().Substring(0, lbSelectColumnsForMerge.SelectedItems[i].ToString().IndexOf(':')));
                int j;
                for (j = 0; j < lbSourceColumnsForMerge.Items.Count; j++)
                {
                    nTargetItemColumnNum = ETManager.GetColumnNumByName(lbSourceColumnsForMerge.Items[j].ToString().Substring(0, lbSourceColumnsForMerge.Items[j].ToString().IndexOf(":")));
                    if (nSelectedItemColumnNum < nTargetItemColumnNum)
                    {
                        bHaveInserted = true;
                        lbSourceColumnsForMerge.Items.Insert(j, lbSelectColumnsForMerge.SelectedItems[i]);
                        break;
                    }
                }
                if (!bHaveInserted) lbSourceColumnsForMerge.Items.Insert(j, lbSelectColumnsForMerge.SelectedItems[i]);
                bHaveInserted = false;
                lbSelectColumnsForMerge.Items.Remove(lbSelectColumnsForMerge.SelectedItems[i]);
            }
        }

        /// <summary>
        /// Asks for confirmation, then reads the choices on the form into a
        /// CancelMergeBGWorkerParam and starts the worker; a row that fails to parse stops here
        /// before the worker runs.
        /// </summary>
        private void TryCreateFileBtn_Click(object sender, EventArgs e)
        {
            if (DialogResult.Cancel == MessageBox.Show(
                "撤销合并单元格是一种耗时操作，此功能将测试如何使用单独后台线程完成高耗时任务，请再次检查参数是否设置正确！\r\n是否启动后台线程？",
                NortaBex.Properties.Resources.Caption,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
            {
                return;
            }
            CancelMergeFrm.CancelMergeBGWorkerParam arg = new CancelMergeFrm.CancelMergeBGWorkerParam();

            // The workbook and the sheet are resolved from the combo items' leading 1-based
            // numbers.
            arg.wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            arg.ws = (Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())].Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
            int nValue;
            if(!Int32.TryParse(DataStartNoTbx.Text.Trim(),out nValue))
            {
                MessageBox.Show("转换标题行数据失败，处理中止。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            arg.nDataStartNo = nValue;
            if (!Int32.TryParse(DataEndRowTbx.Text.Trim(), out nValue))
            {
                MessageBox.Show("转换数据中止行数据失败，处理中止。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            arg.nDataEndNo = nValue;
            // The column array keeps the selected list's column order. An empty list gives an
            // empty array, and the worker then walks the rows without changing any cell.
            arg.strDeMergeColumns = new string[lbSelectColumnsForMerge.Items.Count];
            string strTemp;
            for (int i = 0, j = lbSelectColumnsForMerge.Items.Count; i < j; i++)
            {
                 strTemp = lbSelectColumnsForMerge.Items[i].ToString();
                // Only the letter before the colon is kept, e.g. "C:Name" gives "C", which DoWork
                // joins with row numbers to form cell addresses.
                arg.strDeMergeColumns[i] = strTemp.Substring(0, strTemp.IndexOf(':')).Trim();
            }
            // The arg object reaches DoWork as e.Argument, and from here the worker carries out
            // the unmerging.
            CancelMergeBGWork.RunWorkerAsync(arg);
        }

        /// <summary>
        /// Validating with e.Cancel true keeps focus in the box until the text is a row number of 1
        /// or more. Any non-digit, such as the '-' in "-1", is refused by the loop, while "007"
        /// passes as 7. Empty text or too many digits makes Convert.ToInt32 throw, and the catch
        /// refuses that too.
        /// </summary>
        private void DataStartNoTbx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strText = DataStartNoTbx.Text.Trim();
            foreach (char chr in strText)
            {
                if (chr < '0' || chr > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            try
            {
                if (Convert.ToInt32(strText) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch(Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Applies the same rules as the start row box to the end row text.
        /// </summary>
        private void DataEndRowTbx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strText = DataEndRowTbx.Text.Trim();
            foreach (char chr in strText)
            {
                if (chr < '0' || chr > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            try
            {
                if (Convert.ToInt32(strText) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 只有在CancelMergeBGWork.IsBusy = false才允许退出form,
        /// 否则取消后台线程并提示用户等待
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelMergeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only raises CancellationPending, which DoWork checks at the start of
            // each row, so this close is refused and must be tried again after RunWorkerCompleted
            // has run.
            if (this.CancelMergeBGWork.IsBusy)
            {
                this.CancelMergeBGWork.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Carries the choices from the start button to DoWork in one object, because
        /// RunWorkerAsync takes a single argument; the nulls set in the constructor are what DoWork
        /// checks for.
        /// </summary>
        private class CancelMergeBGWorkerParam
        {
            public Workbook wb;
            public Worksheet ws;
            public int nDataStartNo;
            public int nDataEndNo;
            public string[] strDeMergeColumns;

            public CancelMergeBGWorkerParam()
            {
                wb = null;
                ws = null;
                nDataStartNo = 0;
                nDataEndNo = 0;
                strDeMergeColumns = null;
            }
        }
    }
}
