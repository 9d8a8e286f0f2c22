/*
 * Gathers, for each group in a chosen worksheet, the non-empty values of the chosen columns and
 * writes one row per group. Choosing a workbook fills the sheet list. Choosing a sheet fills the
 * row range and the column lists from the add-in's ETManager entry for that workbook. The start
 * button reads every control into a CombineGroupParam on the UI thread and hands it to the
 * BackgroundWorker. Its DoWork scans the rows, builds the groups, writes the new sheet and reports
 * progress back to the form. Closing the form while the worker runs asks it to cancel and keeps
 * the form open.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// 表内组合：按组判别列分组，把每组所选列的非空值用分隔符连接，写入同一工作簿的新工作表“表内组合”，源表不变。
    /// </summary>
    public partial class CombineGroupDataFrm : Form
    {
        /// <summary>
        /// Progress uses a 0..100 scale: row reports are scaled into it by dblPecPerVal, and the
        /// final and cancel reports use this maximum itself.
        /// </summary>
        const int nMaxProgress = 100;                                  //指定来自心跳信号的进度条最大值。
        const string strNewSheetName = "表内组合";

        public CombineGroupDataFrm()
        {
            InitializeComponent();
        }

        // 取便是返回Excel编号
        int SplitGetNo(string strComboBoxText)
        {
            // Reads the number before the first colon of an item such as "3: Book1.xlsx", giving
            // 3. Workbooks and Worksheets are indexed from 1, matching the numbering used to fill
            // the lists. Text without a colon or a leading number throws.
            return int.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }

        /// <summary>
        /// Items.Clear resets the selection to -1, so setting index 0 raises SelectedIndexChanged,
        /// which fills the sheet list and, in turn, the column lists.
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

        private void CombineGroupDataFrm_Load(object sender, EventArgs e)
        {
            SetParam();
            // The separator list is a fixed drop-down, so index 0 makes its first entry the
            // default.
            SeparatorCbx.SelectedIndex = 0;
            BackgroundWorkPgb.Maximum = nMaxProgress;
        }

        private void RefreshParamBtn_Click(object sender, EventArgs e)
        {
            SetParam();
        }

        private void WorkbookPathNameCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            WorksheetCbx.Items.Clear();
            // The workbook is found again from the number in the combo text, so the list must
            // still match Application.Workbooks; after workbooks are opened or closed, the refresh
            // button rebuilds it.
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; i++)
            {
                WorksheetCbx.Items.Add(i + ": " + ((Excel.Worksheet)(wb.Worksheets[i])).Name);
            }
            WorksheetCbx.SelectedIndex = 0;
        }

        private void WorksheetCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                // Entries are matched by full path, meaning the folder, a backslash and the file
                // name. When none matches, the row boxes and column lists keep what they held
                // before.
                if (etm.workbookID == wb.Path + "\\" + wb.Name)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
                    int startRow = 0;
                    // TryGetValue leaves startRow at 0 when the sheet has no entry, so the start
                    // box then shows 1; a recorded row of 3 shows 4.
                    etm.titleRowDict.TryGetValue(ws.Index, out startRow);
                    DataStartNoTbx.Text = (startRow + 1).ToString();
                    // This is the number of rows in the used range, which equals the last used row
                    // number only when that range begins at row 1.
                    DataEndRowTbx.Text = ws.UsedRange.Rows.Count.ToString();     //总行数

                    GroupDivisionColumnCbx.Items.Clear();
                    lbSourceColumnsForMerge.Items.Clear();
                    lbSelectColumnsForMerge.Items.Clear();
                    string[] titles;
                    //打开工作簿之后才添加的工作表没有表头信息
                    if (!etm.titlesDict.TryGetValue(ws.Index, out titles))
                    {
                        // This leaves the group column and both lists empty, so the start button
                        // then finds no merge columns and stops with its message.
                        return;
                    }
                    for (int title = 0; title < titles.Length; title++)
                    {
                        // Each item reads column label, colon, title, with title i placed in
                        // column i+1; ColumnOf and TitleOf later split this text apart again.
                        GroupDivisionColumnCbx.Items.Add(ETManager.GetColumnNameByNum(title + 1) + ":" + titles[title]);
                        lbSourceColumnsForMerge.Items.Add(ETManager.GetColumnNameByNum(title + 1) + ":" + titles[title]);
                    }
                    GroupDivisionColumnCbx.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 把一个列表中选中的列移到另一个列表：移入组合列时按选择的先后追加在末尾，移回源列表时按列号插回原位。
        /// </summary>
        private void MoveSelectedColumns(ListBox lbFrom, ListBox lbTo, bool bByColumnNo)
        {
            // The selection is copied to a list first, because removing items from lbFrom while
            // enumerating SelectedItems would change the collection being read.
            foreach (object item in lbFrom.SelectedItems.Cast<object>().ToList())
            {
                // Without bByColumnNo the item is appended. With it, the scan stops at the first
                // item with a larger column number: for target columns 1, 3 and 6 and a moved
                // column 4, it stops at index 2, giving 1, 3, 4, 6.
                int nInsertIndex = lbTo.Items.Count;
                if (bByColumnNo)
                {
                    for (nInsertIndex = 0; nInsertIndex < lbTo.Items.Count; nInsertIndex++)
                    {
                        if (ETManager.GetColumnNumByName(ColumnOf(lbTo.Items[nInsertIndex])) > ETManager.GetColumnNumByName(ColumnOf(item)))
                        {
                            break;
                        }
                    }
                }
                lbTo.Items.Insert(nInsertIndex, item);
                lbFrom.Items.Remove(item);
            }
        }

        // 列表项“B:姓名”中冒号前的列标
        private static string ColumnOf(object item)
        {
            // Takes the trimmed text before the first colon; without a colon, IndexOf returns -1
            // and Substring throws.
            return item.ToString().Substring(0, item.ToString().IndexOf(':')).Trim();
        }

        // 列表项“B:姓名”中冒号后的标题
        private static string TitleOf(object item)
        {
            // Keeps everything after the first colon, untrimmed, so "B:a:b" gives "a:b".
            return item.ToString().Substring(item.ToString().IndexOf(':') + 1);
        }

        private void mrAddBtn_Click(object sender, EventArgs e)
        {
            MoveSelectedColumns(lbSourceColumnsForMerge, lbSelectColumnsForMerge, false);
        }

        private void mrRemoveBtn_Click(object sender, EventArgs e)
        {
            MoveSelectedColumns(lbSelectColumnsForMerge, lbSourceColumnsForMerge, true);
        }

        private void TryCreateFileBtn_Click(object sender, EventArgs e)
        {
            CombineGroupParam cgp = new CombineGroupParam();
            cgp.wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            cgp.ws = (Excel.Worksheet)cgp.wb.Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
            if (lbSelectColumnsForMerge.Items.Count == 0)
            {
                MessageBox.Show("请至少选择一个需要组合的列。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException for numbers out of range; both lead to the message below.
                cgp.nStartRowNo = Convert.ToInt32(DataStartNoTbx.Text.Trim());
                cgp.nEndRowNo = Convert.ToInt32(DataEndRowTbx.Text.Trim());
            }
            catch (Exception)
            {
                MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // This is checked before the worker starts, because Excel rejects a sheet name already
            // used in the workbook, and the worker assigns the name only after scanning every row.
            foreach (Excel.Worksheet ws in cgp.wb.Worksheets)
            {
                if (ws.Name == strNewSheetName)
                {
                    MessageBox.Show("工作簿" + cgp.wb.Name + "中已有名为“" + strNewSheetName + "”的工作表，请将其改名或删除后再组合。", Properties.Resources.Caption, MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                    return;
                }
            }
            cgp.GroupIndicateColumnName = ColumnOf(GroupDivisionColumnCbx.Text);
            cgp.GroupIndicateTitle = TitleOf(GroupDivisionColumnCbx.Text);
            // Names and titles are parallel arrays in the order of the selected list, and that
            // order sets the order of the output columns.
            cgp.MergeColumnNames = lbSelectColumnsForMerge.Items.Cast<object>().Select(ColumnOf).ToArray();
            cgp.MergeColumnTitles = lbSelectColumnsForMerge.Items.Cast<object>().Select(TitleOf).ToArray();
            cgp.strSeparator = SeparatorCbx.Text;
            if (cgp.strSeparator == "分行符")
            {
                // With the line-break choice, the joined values in the output cells are separated
                // by CR LF.
                cgp.strSeparator = "\r\n";
            }
            else if (cgp.strSeparator == "空格符")
            {
                cgp.strSeparator = " ";
            }

            //调用后台线程开展工作
            BGWorker.RunWorkerAsync(cgp);
        }

        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reads only the parameter object, never the form's
            // controls.
            CombineGroupParam cgp = (CombineGroupParam)e.Argument;
            BGWorker.ReportProgress(0, "参数收集完成");

            // Share of the bar per scanned row. Rows 2 to 51 are 50 rows, giving 2.0, so finishing
            // row 26 reports (26-2+1)*2 = 50. With more than 100 rows, the cast at the report
            // truncates and the first rows report 0.
            double dblPecPerVal = nMaxProgress / (double)(cgp.nEndRowNo - cgp.nStartRowNo + 1);         //心跳信号中每次增加的值。

            //各组按首次出现的先后排列，每组每个组合列收集非空值
            List<string> groups = new List<string>();
            // A group text seen again later reuses its first entry, so rows labelled A, B, A give
            // two output rows, with A holding values from both runs.
            Dictionary<string, List<string>[]> groupValues = new Dictionary<string, List<string>[]>();
            string strGroup = null;
            for (int nRowNum = cgp.nStartRowNo; nRowNum <= cgp.nEndRowNo; nRowNum++)
            {
                if (BGWorker.CancellationPending)
                {
                    BGWorker.ReportProgress(nMaxProgress, "正在取消组合...");
                    e.Cancel = true;
                    return;
                }
                // The address is the column label followed by the row number, so "B" and 7 give
                // "B7"; an empty cell's Value2 is null.
                object group = cgp.ws.get_Range(cgp.GroupIndicateColumnName + nRowNum, Type.Missing).Value2;
                if (group != null && group.ToString().Trim().Length > 0)
                {
                    // Group keys are trimmed, so " A" and "A" fall into one group.
                    strGroup = group.ToString().Trim();
                    if (!groupValues.ContainsKey(strGroup))
                    {
                        groups.Add(strGroup);
                        groupValues.Add(strGroup, cgp.MergeColumnNames.Select(c => new List<string>()).ToArray());
                    }
                }
                //组判别列为空的行属于上一组，第一组之前的空行不属于任何组
                else if (strGroup == null)
                {
                    // Such rows also skip the progress report below, so the bar jumps forward when
                    // the first group appears.
                    continue;
                }
                for (int i = 0; i < cgp.MergeColumnNames.Length; i++)
                {
                    object value = cgp.ws.get_Range(cgp.MergeColumnNames[i] + nRowNum, Type.Missing).Value2;
                    if (value != null && value.ToString().Trim().Length > 0)
                    {
                        // Blank values are never collected, so a blank cell never adds two
                        // separators in a row to the joined text.
                        groupValues[strGroup][i].Add(value.ToString().Trim());
                    }
                }
                BGWorker.ReportProgress((int)((nRowNum - cgp.nStartRowNo + 1) * dblPecPerVal), "已完成第" + (nRowNum - cgp.nStartRowNo + 1) + "条记录的检测");
            }

            //新工作表放在最后，原有工作表的序号不变
            Excel.Worksheet wsNew = (Excel.Worksheet)cgp.wb.Worksheets.Add(Type.Missing, cgp.wb.Worksheets[cgp.wb.Worksheets.Count]);
            wsNew.Name = strNewSheetName;
            // Row 1 holds the titles. Each group then takes one row from row 2 on, with the group
            // in column A and the merge columns from column B onward in list order.
            wsNew.Cells[1, 1].Value2 = cgp.GroupIndicateTitle;
            for (int i = 0; i < cgp.MergeColumnTitles.Length; i++)
            {
                wsNew.Cells[1, i + 2].Value2 = cgp.MergeColumnTitles[i];
            }
            for (int nGroup = 0; nGroup < groups.Count; nGroup++)
            {
                wsNew.Cells[nGroup + 2, 1].Value2 = groups[nGroup];
                for (int i = 0; i < cgp.MergeColumnNames.Length; i++)
                {
                    // A group with no values in a column gets an empty string there.
                    wsNew.Cells[nGroup + 2, i + 2].Value2 = string.Join(cgp.strSeparator, groupValues[groups[nGroup]][i]);
                }
            }
            BGWorker.ReportProgress(nMaxProgress, "已组合" + groups.Count + "组数据");
        }

        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, so reports beyond 0..100 are
            // ignored.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= nMaxProgress)
            {
                BackgroundWorkInfoLab.Text = e.UserState.ToString();
                BackgroundWorkPgb.Value = e.ProgressPercentage;
            }
        }

        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error, and the bar stays where it
            // stopped.
            if (e.Error != null)
            {
                BackgroundWorkInfoLab.Text = "组合出错：" + e.Error.Message;
                return;
            }
            BackgroundWorkInfoLab.Text = e.Cancelled ? "后台线程已取消" : "组合已完成";
            BackgroundWorkPgb.Value = nMaxProgress;
        }

        private void CombineGroupDataFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker runs, closing only requests cancellation and is refused. The
            // request is checked once per scanned row, so once sheet writing has begun it runs to
            // the end, and the user must close the form again afterwards.
            if (BGWorker.IsBusy)
            {
                BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 交给后台线程的参数，在界面线程中读好，后台线程不再读控件
        /// </summary>
        private class CombineGroupParam
        {
            /// <summary>
            /// These are the COM objects resolved on the UI thread from the combo numbers; the
            /// worker uses them directly.
            /// </summary>
            public Excel.Workbook wb;
            public Excel.Worksheet ws;
            public string GroupIndicateColumnName;
            public string GroupIndicateTitle;
            public int nStartRowNo;
            public int nEndRowNo;
            public string[] MergeColumnNames;
            public string[] MergeColumnTitles;
            public string strSeparator;
        }
    }
}
