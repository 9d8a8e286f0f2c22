/*
 * Builds an ordered list of data sources from the open Excel workbooks and copies them into a new
 * sheet. Each source is a workbook, a sheet, a judge column, a row range and a set of chosen
 * columns. On combine, every row whose judge cell is non-empty is copied, source by source in the
 * order added, into a sheet placed last in the first source's workbook. Choosing a workbook fills
 * the sheet list, and choosing a sheet fills the row boxes and column lists from the header data
 * held by the add-in's ETManager objects. Sources are kept as the "n: name" display texts and are
 * resolved back to Excel objects by number when the copy runs on the BackgroundWorker.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// 表间组合：逐个添加数据源（工作簿、工作表、判定列、起止行、所取列），
    /// 组合时把各数据源中判定列不为空的行按添加的先后写入第一个数据源所在工作簿的新工作表“表间组合”。
    /// </summary>
    public partial class CombineTableFrm : Form
    {
        /// <summary>
        /// Maximum of the progress bar; it also scales scanned rows into a percentage and bounds
        /// the values ProgressChanged accepts.
        /// </summary>
        const int nMaxProgress = 100;                                  //指定来自心跳信号的进度条最大值。
        const string strNewSheetName = "表间组合";

        //已添加的数据源：文件链→工作表链→列链，链上的先后即添加的先后
        private BooksStruct SourceBooks = null;

        public CombineTableFrm()
        {
            InitializeComponent();
        }

        // 取便是返回Excel编号
        int SplitGetNo(string strComboBoxText)
        {
            // Reads the number before the first colon, e.g. "3: Book1.xlsx" gives 3, which indexes
            // Excel's 1-based collections; text without a colon makes Substring throw.
            return int.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }

        void SetParam()
        {
            // Workbooks is 1-based, so items are numbered from 1. Setting SelectedIndex to 0 after
            // the clear fires the workbook handler, which cascades into the sheet list and the
            // column lists.
            WorkbookPathNameCbx.Items.Clear();
            for (int i = 1; i <= Globals.ThisAddIn.Application.Workbooks.Count; i++)
            {
                WorkbookPathNameCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }
            WorkbookPathNameCbx.SelectedIndex = 0;
        }

        private void CombineTableFrm_Load(object sender, EventArgs e)
        {
            SetParam();
            BackgroundWorkPgb.Maximum = nMaxProgress;
        }

        private void RefreshParamBtn_Click(object sender, EventArgs e)
        {
            SetParam();
        }

        private void WorkbookPathNameCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            WorksheetCbx.Items.Clear();
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; i++)
            {
                WorksheetCbx.Items.Add(i + ": " + ((Excel.Worksheet)(wb.Worksheets[i])).Name);
            }
            // After Items.Clear the index is -1, so setting 0 always counts as a change and
            // refills the judge column and column lists for the first sheet.
            WorksheetCbx.SelectedIndex = 0;
        }

        private void WorksheetCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(WorkbookPathNameCbx.Text.Trim())];
            // The ETManager is matched on the full "folder\name" path; if none matches, the row
            // boxes and column lists keep whatever the previous selection left in them.
            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                if (etm.workbookID == wb.Path + "\\" + wb.Name)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[SplitGetNo(WorksheetCbx.Text.Trim())];
                    int startRow = 0;
                    // With no title row recorded, startRow stays 0 and the default start row is 1;
                    // a title row of 2 gives a default start of 3.
                    etm.titleRowDict.TryGetValue(ws.Index, out startRow);
                    DataStartNoTbx.Text = (startRow + 1).ToString();
                    // The used range's row count becomes the default end row; both boxes can be
                    // edited before the source is added.
                    DataEndRowTbx.Text = ws.UsedRange.Rows.Count.ToString();     //总行数

                    JudgeColumnCbx.Items.Clear();
                    lbSourceColumnsForMerge.Items.Clear();
                    lbSelectColumnsForMerge.Items.Clear();
                    string[] titles;
                    //打开工作簿之后才添加的工作表没有表头信息
                    if (!etm.titlesDict.TryGetValue(ws.Index, out titles))
                    {
                        // Returning here leaves all three column lists empty, so adding this
                        // source is refused until columns exist.
                        return;
                    }
                    for (int title = 0; title < titles.Length; title++)
                    {
                        // Items read "letter:title", e.g. title index 1 becomes "B:…"; ColumnOf
                        // later recovers the letter.
                        JudgeColumnCbx.Items.Add(ETManager.GetColumnNameByNum(title + 1) + ":" + titles[title]);
                        lbSourceColumnsForMerge.Items.Add(ETManager.GetColumnNameByNum(title + 1) + ":" + titles[title]);
                    }
                    JudgeColumnCbx.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 把一个列表中选中的列移到另一个列表：移入所取列时按选择的先后追加在末尾，移回源列表时按列号插回原位。
        /// </summary>
        private void MoveSelectedColumns(ListBox lbFrom, ListBox lbTo, bool bByColumnNo)
        {
            // The selection is copied first because removing items from lbFrom would disturb
            // enumeration of its live SelectedItems.
            foreach (object item in lbFrom.SelectedItems.Cast<object>().ToList())
            {
                int nInsertIndex = lbTo.Items.Count;
                if (bByColumnNo)
                {
                    // Finds the first item with a higher column number so the source list stays
                    // sorted; moving C back into A, B, E inserts it at index 2, before E.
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
            // Returns the trimmed text before the first colon, e.g. "B:姓名" gives "B"; it is used
            // for judge columns and chosen columns.
            return item.ToString().Substring(0, item.ToString().IndexOf(':')).Trim();
        }

        private void mrAddBtn_Click(object sender, EventArgs e)
        {
            MoveSelectedColumns(lbSourceColumnsForMerge, lbSelectColumnsForMerge, false);
        }

        private void mrRemoveBtn_Click(object sender, EventArgs e)
        {
            MoveSelectedColumns(lbSelectColumnsForMerge, lbSourceColumnsForMerge, true);
        }

        private void AddSourceBtn_Click(object sender, EventArgs e)
        {
            if (lbSelectColumnsForMerge.Items.Count == 0)
            {
                MessageBox.Show("请至少选择一个需要组合的列。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            uint nStartRow, nEndRow;
            // uint rejects negative and blank values. An end row below the start row is accepted
            // here; DoWork then counts and copies no rows for that source.
            if (!uint.TryParse(DataStartNoTbx.Text.Trim(), out nStartRow) || !uint.TryParse(DataEndRowTbx.Text.Trim(), out nEndRow))
            {
                MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }

            //所取列按列表中的顺序串成列链，列链中保存列表项（列标:标题）
            ColumnsStruct columns = null;
            // Walking backwards and prepending keeps the chain in list order: for items C, A the
            // chain is built A, then C→A.
            for (int i = lbSelectColumnsForMerge.Items.Count - 1; i >= 0; i--)
            {
                columns = new ColumnsStruct(lbSelectColumnsForMerge.Items[i].ToString(), columns);
            }
            // The sheet node keeps the "n: name" sheet text and only the letter of the judge
            // column.
            SheetsStruct sheet = new SheetsStruct(WorksheetCbx.Text.Trim(), ColumnOf(JudgeColumnCbx.Text), nStartRow, nEndRow, null, columns);

            //与链尾同一个工作簿的数据源接在该文件结点的工作表链末尾，否则新增一个文件结点，这样链上的先后就是添加的先后
            string strWorkbook = WorkbookPathNameCbx.Text.Trim();
            // Only the last book node is checked, so adding from workbooks X, Y, X creates three
            // book nodes and preserves the order in which sources were added.
            if (SourceBooks == null)
            {
                SourceBooks = new BooksStruct(strWorkbook, null, sheet);
            }
            else
            {
                BooksStruct lastBook = SourceBooks;
                while (lastBook.NextBook != null)
                {
                    lastBook = lastBook.NextBook;
                }
                if (lastBook.strWorkbook == strWorkbook)
                {
                    SheetsStruct lastSheet = lastBook.Sheets;
                    while (lastSheet.NextSheet != null)
                    {
                        lastSheet = lastSheet.NextSheet;
                    }
                    lastSheet.NextSheet = sheet;
                }
                else
                {
                    lastBook.NextBook = new BooksStruct(strWorkbook, null, sheet);
                }
            }
            SourcesLbx.Items.Add(strWorkbook + " | " + sheet.strWorksheet + " | 判定列" + sheet.strJudgeColumn + " | 行" + nStartRow + "-" + nEndRow +
                " | 列" + string.Join(",", lbSelectColumnsForMerge.Items.Cast<object>().Select(ColumnOf)));
        }

        private void ClearSourcesBtn_Click(object sender, EventArgs e)
        {
            // Dropping the chain only forgets the sources; a sheet already written by a finished
            // combine is left as it is.
            SourceBooks = null;
            SourcesLbx.Items.Clear();
        }

        private void TryCreateFileBtn_Click(object sender, EventArgs e)
        {
            if (SourceBooks == null)
            {
                MessageBox.Show("请先添加至少一个数据源。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            //组合结果写入第一个数据源所在的工作簿
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceBooks.strWorkbook)];
            // The worker renames its new sheet to this fixed name, and Excel rejects duplicate
            // sheet names, so an existing sheet stops the run before anything is added.
            foreach (Excel.Worksheet ws in wb.Worksheets)
            {
                if (ws.Name == strNewSheetName)
                {
                    MessageBox.Show("工作簿" + wb.Name + "中已有名为“" + strNewSheetName + "”的工作表，请将其改名或删除后再组合。", Properties.Resources.Caption, MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                    return;
                }
            }
            BGWorker.RunWorkerAsync(new CombineTableParam { wb = wb, Books = SourceBooks });
        }

        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            CombineTableParam ctp = (CombineTableParam)e.Argument;
            BGWorker.ReportProgress(0, "参数收集完成");

            //进度按所有数据源的总行数计算
            double dblTotalRows = 0;
            for (BooksStruct book = ctp.Books; book != null; book = book.NextBook)
            {
                for (SheetsStruct sheet = book.Sheets; sheet != null; sheet = sheet.NextSheet)
                {
                    // Ranges count inclusively, e.g. rows 2–51 give 50. The total is a double so
                    // the later percentage divides in floating point.
                    dblTotalRows += sheet.endRow >= sheet.startRow ? sheet.endRow - sheet.startRow + 1 : 0;
                }
            }

            //新工作表放在最后，原有工作表的序号不变
            Excel.Worksheet wsNew = (Excel.Worksheet)ctp.wb.Worksheets.Add(Type.Missing, ctp.wb.Worksheets[ctp.wb.Worksheets.Count]);
            wsNew.Name = strNewSheetName;

            //第一行：第一个数据源所取列的标题
            int nCol = 1;
            for (ColumnsStruct column = ctp.Books.Sheets.Columns; column != null; column = column.NextColumn)
            {
                // Headers come only from the first source's columns, writing the text after the
                // colon; later sources are written by position under them.
                wsNew.Cells[1, nCol++].Value2 = column.strColumn.Substring(column.strColumn.IndexOf(':') + 1);
            }

            int nNewRow = 2;
            int nDoneRows = 0;
            for (BooksStruct book = ctp.Books; book != null; book = book.NextBook)
            {
                Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(book.strWorkbook)];
                for (SheetsStruct sheet = book.Sheets; sheet != null; sheet = sheet.NextSheet)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[SplitGetNo(sheet.strWorksheet)];
                    for (uint nRow = sheet.startRow; nRow <= sheet.endRow; nRow++)
                    {
                        // Cancellation is checked once per row; returning with e.Cancel set makes
                        // the completed handler see Cancelled.
                        if (BGWorker.CancellationPending)
                        {
                            BGWorker.ReportProgress(nMaxProgress, "正在取消组合...");
                            e.Cancel = true;
                            return;
                        }
                        // Skipped rows count too, so progress follows rows scanned; e.g. 30 of 100
                        // total rows gives 30 * 100 / 100 = 30.
                        nDoneRows++;
                        //判定列为空的行不取
                        object judge = ws.get_Range(sheet.strJudgeColumn + nRow, Type.Missing).Value2;
                        if (judge == null || judge.ToString().Trim().Length == 0)
                        {
                            continue;
                        }
                        nCol = 1;
                        for (ColumnsStruct column = sheet.Columns; column != null; column = column.NextColumn)
                        {
                            // The nth chosen column of this source goes to column n of the new
                            // sheet.
                            wsNew.Cells[nNewRow, nCol++].Value2 = ws.get_Range(ColumnOf(column.strColumn) + nRow, Type.Missing).Value2;
                        }
                        nNewRow++;
                        // Progress is reported only after a row is copied, so a run of skipped
                        // rows moves the bar in one jump.
                        BGWorker.ReportProgress((int)(nDoneRows * nMaxProgress / dblTotalRows), "已组合" + ws.Name + "第" + nRow + "行");
                    }
                }
            }
        }

        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Values outside 0..nMaxProgress are ignored because ProgressBar.Value throws for
            // them.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= nMaxProgress)
            {
                BackgroundWorkInfoLab.Text = e.UserState.ToString();
                BackgroundWorkPgb.Value = e.ProgressPercentage;
            }
        }

        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // An exception thrown in DoWork arrives here; the bar keeps its last value.
                BackgroundWorkInfoLab.Text = "组合出错：" + e.Error.Message;
                return;
            }
            BackgroundWorkInfoLab.Text = e.Cancelled ? "后台线程已取消" : "组合已完成";
            BackgroundWorkPgb.Value = nMaxProgress;
        }

        private void CombineTableFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker runs, closing only requests cancellation and keeps the form open;
            // the user closes it again once the worker has finished.
            if (BGWorker.IsBusy)
            {
                BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 交给后台线程的参数：结果所在工作簿和数据源链
        /// </summary>
        private class CombineTableParam
        {
            /// <summary>
            /// Workbook that receives the new sheet, passed in by the button handler together with
            /// the source chain.
            /// </summary>
            public Excel.Workbook wb;
            public BooksStruct Books;
        }
    }
}
