/*
 * Drives a form in an Excel add-in that splits one source sheet by group and fills the groups into
 * a template sheet. Workbook and worksheet combo boxes are filled from the running Excel instance
 * with "n: name" items, and the number n is read back to index the Workbooks and Worksheets
 * collections. Picking a source sheet takes the title row and column titles from the add-in's
 * ETManager entry for that workbook, which fills the column lists and then the list of group-head
 * values. On generate, the scheme grid is parsed row by row into GroupArchiveData objects, which
 * go to CreateArchive with the grouped source rows and the chosen columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class GroupArchiveFrm : Form
    {
        #region 全局变量区
        //用于记录一行内一个分组的归档数据情况的二维表行类型。
        const int nGrouploop = 0;       // 表示是否组内循环档案模板数据行，或者是插入数据行。
        /// <summary>
        /// Each constant is a column index of CreateArchiveSchemeDgv. They match the cases of the
        /// switch in CreateArchiveBtn_Click, so the grid columns and these values must be reordered
        /// together.
        /// </summary>
        const int nTempletRowNo = 1;    //表示档案模板表格中数据行或插入数据行。
        const int nTempletColumnNo = 2; // 表示档案模板表格中数据列，或表示插入数据列或插入数据列中数据起始行号。
        const int nInsertRowNo = 3;     // 表示插入数据到模板档案时，该数据属于组内循环数据还是插入行数。
        const int nDataAppend = 4;      //   表示将档案数据写入模板档案模板时，是替换模板档案中原有数据还是追加到档案模板原有数据下方。
        const int nSourceColumnNo = 5;  // 表示数据源数据表格中的数据列。
         #endregion

        /// <summary>
        /// Rebuilt from the scheme grid on each generate click: it is cleared first, then one entry
        /// is appended per valid grid row in grid order, so it never carries rows from an earlier
        /// click.
        /// </summary>
        LinkedList<GroupArchiveData> groupArchiveDatas = new LinkedList<GroupArchiveData>();

        public GroupArchiveFrm()
        {
            InitializeComponent();
        }

         #region 自定义函数及事件处理函数区
        /// <summary>
        /// Reads the number before the first ':' of a combo item, e.g. "3: Book1.xlsx" gives 3; the
        /// text must contain ':' with a number before it, otherwise Substring or int.Parse throws.
        /// </summary>
        private int SplitGetNo(string strComboBoxText)
        {
            return int.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }
        /// <summary>
        /// Returns the trimmed text after the first ':', e.g. "3: Book1.xlsx" gives "Book1.xlsx";
        /// any later colons stay in the result.
        /// </summary>
        private string SplitGetName(string strComboBoxText)
        {
            return strComboBoxText.Substring(strComboBoxText.IndexOf(':') + 1, strComboBoxText.Length - strComboBoxText.IndexOf(':') - 1).Trim();
        }
        
        /// <summary>
        /// Relists every open workbook in both workbook boxes; the prefix j is the 1-based
        /// Workbooks index that SplitGetNo later reads back.
        /// </summary>
        private void InitWorkbookInfo()
        {
            //填充数据源工作簿和模板工作簿下拉列表框的取值内容。
            HeadOutOfGroupBtn.Checked = false;
            // Whichever button was checked before, bHeadOutOfGroup ends false: either it already
            // was, or checking this button raises HeadInGroupBtn_CheckedChanged, which clears it.
            HeadInGroupBtn.Checked = true;

            //列出工作簿名录
            SourceWbCbx.Items.Clear();
            TemplateWbCbx.Items.Clear();
            // Workbooks is a 1-based COM collection, hence j runs from 1 to Count inclusive.
            for (int j = 1; j <= Globals.ThisAddIn.Application.Workbooks.Count; ++j)
            {
                SourceWbCbx.Items.Add(j.ToString() + ": " + Globals.ThisAddIn.Application.Workbooks[j].Name);
                TemplateWbCbx.Items.Add(j.ToString() + ": " + Globals.ThisAddIn.Application.Workbooks[j].Name);
            }
            //默认选择第一项，避免用户每次都需要制定默认值。
            SourceWbCbx.SelectedIndex = 0;
            // Items.Clear reset SelectedIndex to -1, so assigning 0 here always raises
            // SelectedIndexChanged and refills the worksheet boxes, even when the first workbook
            // is unchanged.
            TemplateWbCbx.SelectedIndex = 0;
        }

        //窗体加载时处理。
        private void GroupArchiveFrm_Load(object sender, EventArgs e)
        {
            //初始化Excel中工作簿相关信息。
            InitWorkbookInfo();
            //初始化时设置删除行按钮不可用，防止开始没有选择行误选删除行按钮。
            CopyLinesBtn.Enabled = false;
            // Copy and delete stay disabled until a grid click or a delete finds selected rows.
            DeleteLinesBtn.Enabled = false;
        }
        //刷新参数：重新列出工作簿及工作表。
        private void RefreshParamBtn_Click(object sender, EventArgs e)
        {
            // Picks up workbooks opened or closed since the form loaded; the chained
            // SelectedIndexChanged handlers then relist the worksheets.
            InitWorkbookInfo();
        }
        //选定源工作簿
        private void SourceWbCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SourceWsCbx.Items.Clear();
            // The worksheet list is rebuilt for the workbook whose number prefixes the selected
            // item; sheet items use the same "i: name" form with a 1-based i.
            Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; ++i )
            {
                SourceWsCbx.Items.Add(i +  ": " + wb.Worksheets[i].Name);
            }
            // Setting SelectedIndex in code raises SelectedIndexChanged but not
            // SelectionChangeCommitted, so the row boxes and column lists fill only once the user
            // picks a sheet in SourceWsCbx.
            SourceWsCbx.SelectedIndex = 0;
        }

        //选定源工作表
        private void SourceWsCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collects the distinct values of the chosen class column over the data rows into the
        /// group-head value list. It runs when the user picks that column, and also when
        /// SourceWsCbx_SelectionChangeCommitted selects its first item after filling the row boxes,
        /// so the rows read are the new ones.
        /// </summary>
        private void StyleIndicateColumnCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Only the ETManager whose workbookID equals the source workbook's Path + "\\" + Name
            // is used; with no match the value list is left as it was.
            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                if (etm.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" +
                                      Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                {
                    Worksheet ws = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];

                    // Takes the column letters before the first '-' of an item such as "C-Class"
                    // and prefixes "$", giving "$C"; each row number is appended below to form an
                    // address such as "$C5".
                    string columnName = "$" + StyleIndicateColumnCbx.Text.Substring(0, StyleIndicateColumnCbx.Text.IndexOf('-'));
                    GroupHeadManIndicateValueCbx.Items.Clear();
                    int start, end;
                    // Bounds come from the text boxes on each call, so a range the user edited is
                    // used; a value that is not a number shows a message and leaves the value list
                    // cleared.
                    if(!int.TryParse(SourceDataStartRowTbx.Text.Trim(), out start))
                    {
                                   System.Windows.Forms.MessageBox.Show("数据起始行序号设置不正确，请修改正确后重新开始。",
                                                   NortaBex.Properties.Resources.Caption,
                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                   System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }

                    if (!int.TryParse(SourceDataEndRowTbx.Text.Trim(), out end))
                    {
                                   System.Windows.Forms.MessageBox.Show("数据结束行序号设置不正确，请修改正确后重新开始。",
                                                   NortaBex.Properties.Resources.Caption,
                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                   System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }

                    // The loop is inclusive, e.g. start 3 and end 10 reads $C3 to $C10;
                    // FindStringExact keeps each value in the list once, in order of first
                    // appearance.
                    for (int i = start; i <= end; ++i)
                    {
                        Range analyzeCell = ws.Range[columnName + i];
                        if (System.Convert.ToString(analyzeCell.get_Value(Type.Missing)) != null
                            && GroupHeadManIndicateValueCbx.FindStringExact(System.Convert.ToString(analyzeCell.get_Value(Type.Missing))) < 0)
                        {
                            GroupHeadManIndicateValueCbx.Items.Add(System.Convert.ToString(analyzeCell.get_Value(Type.Missing)));
                        }
                    }
                    // With no rows to read (start after end, e.g. a sheet holding only its title
                    // row) the list stays empty and nothing is selected.
                    if (GroupHeadManIndicateValueCbx.Items.Count > 0) GroupHeadManIndicateValueCbx.SelectedIndex = 0;
                }
             }          
        }

        //选定目标工作簿
        private void TemplateWbCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            TemplateWsCbx.Items.Clear();
            // Mirrors SourceWbCbx_SelectedIndexChanged for the template side; the sheet number
            // chosen here is read back from its prefix when archives are created.
            Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(TemplateWbCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; ++i)
            {
                TemplateWsCbx.Items.Add(i + ": " + wb.Worksheets[i].Name);
            }
            TemplateWsCbx.SelectedIndex = 0;
        }

            private bool CheckWidgetData()
        {
            return true;
        }

        //点击生成档案按钮处理。
        private void CreateArchiveBtn_Click(object sender, EventArgs e)
        {
            if (!CheckWidgetData())
            {
                MessageBox.Show(new WinWrap(this.Handle.ToInt32()), "请正确设置参数，然后点击生成档案按钮！", NortaBex.Properties.Resources.Caption,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(TemplateWbCbx.Text.Trim())];
            // The source sheet is looked up by the numbers prefixing both source items, so both
            // boxes must hold a selection.
            Worksheet ws = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];

            int startRow, endRow;
            // Row bounds are parsed again here because the text boxes can be edited after the
            // value list was built.
            if (!int.TryParse(SourceDataStartRowTbx.Text.Trim(), out startRow))
            {
                System.Windows.Forms.MessageBox.Show("数据起始行序号设置不正确，请修改正确后重新开始。",
                                NortaBex.Properties.Resources.Caption,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            if (!int.TryParse(SourceDataEndRowTbx.Text.Trim(), out endRow))
            {
                System.Windows.Forms.MessageBox.Show("数据结束行序号设置不正确，请修改正确后重新开始。",
                                NortaBex.Properties.Resources.Caption,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            // Passes the group column and the class column, each split from its "letters-title"
            // item on '-', with the selected head value and the inclusive row range; the grouped
            // rows come back as string arrays.
            LinkedList<string[]> chooseWsList = CreateArchive.SortWsData(ws,
                                                             CreateArchive.SplitGetNo(GroupIndicateColumnCbx.Text.Trim(), '-'),
                                                             CreateArchive.SplitGetNo(StyleIndicateColumnCbx.Text.Trim(), '-'),
                                                             GroupHeadManIndicateValueCbx.Text.Trim(),
                                                             startRow,
                                                             endRow);
            // This runs before the scheme grid is checked below, so it happens even when a later
            // check ends the click.
            CreateArchive.CreateNonMergeFileWithoutFormat(chooseWsList, "记录分组");
            #region 处理是否出现归档参数按钮是否合理设置判断
            if (CreateArchiveSchemeDgv.Rows.Count < 1)
            {
                MessageBox.Show("必须要设置具体方案，软件才能正确运行。",
                                NortaBex.Properties.Resources.Caption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            groupArchiveDatas.Clear();
            for (int i = 0; i < CreateArchiveSchemeDgv.Rows.Count; ++i)
            {
                GroupArchiveData groupArchiveData = new GroupArchiveData();
                // Columns are visited in index order, so column 0 sets bGroupLoopData before
                // column 1 is checked against it.
                for (int j = 0; j < CreateArchiveSchemeDgv.Columns.Count; ++j)
                {
                    // Convert.ToString turns a null cell into "" and a checked box into "True",
                    // which ToUpper makes "TRUE"; lower-case column letters also become upper case
                    // here.
                    string tmp = Convert.ToString(CreateArchiveSchemeDgv.Rows[i].Cells[j].Value).Trim().ToUpper();
                    switch (j)
                    {
                        case nGrouploop:
                            {
                                if (tmp == "TRUE")
                                {
                                    groupArchiveData.bGroupLoopData = true;
                                }
                                else
                                {
                                    groupArchiveData.bGroupLoopData = false;
                                }
                                break;
                            }
                        case nTempletRowNo:
                            {
                                if (tmp == "")
                                {
                                    MessageBox.Show("必须要设置档案模板数据行的值。",
                                                    NortaBex.Properties.Resources.Caption,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return;
                                }

                                // Without group loop the row text must be all digits, e.g. "5"
                                // gives start row 5; with group loop it must be a range such as
                                // "5-8", giving start 5 and end 8 from the text on either side of
                                // the first '-'. Any other mix, such as "5-8" unlooped or "5"
                                // looped, shows the message below and stops the click.
                                if (!groupArchiveData.bGroupLoopData
                                    && tmp.All(char.IsDigit))
                                {
                                    groupArchiveData.ArchiveTableStartRow = int.Parse(tmp);
                                }
                                else if (groupArchiveData.bGroupLoopData
                                         && tmp.IndexOf('-') > 0)
                                {
                                    groupArchiveData.ArchiveTableStartRow = int.Parse(tmp.Substring(0, tmp.IndexOf('-')));
                                    groupArchiveData.ArchiveTableEndRow = int.Parse(tmp.Substring(tmp.IndexOf('-') + 1, tmp.Length - tmp.IndexOf('-') - 1));
                                }
                                else
                                {
                                    MessageBox.Show("必须要设置档案模板数据行的值，且按照Excel惯例，\r\n如果不是组内循环数据，行序号只能是数字，\r\n如果是组内数据，那么行号应该是一个范围，如5-8表示第5行-第8行。",
                                                    NortaBex.Properties.Resources.Caption,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return;
                                }

                                break;
                            }
                        case nTempletColumnNo:
                            {
                                // The template column must be letters only, e.g. "b" has already
                                // become "B"; an empty cell, which CellValidating lets through, is
                                // rejected here.
                                if (tmp == "" || !tmp.All(char.IsLetter))
                                {
                                    MessageBox.Show("必须要设置档案数据列的值，且按照Excel惯例，列序号只能是一个或多个字母",
                                                    NortaBex.Properties.Resources.Caption,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return;
                                }

                                groupArchiveData.ArchiveTableStartColumn = tmp;

                                break;
                            }
                        case nInsertRowNo:
                            {
                                // Only "TRUE", "FALSE" or "" change the flag; any other text
                                // leaves the GroupArchiveData default, and the nDataAppend case
                                // below follows the same rule.
                                if (tmp == "" || tmp == "FALSE")
                                {
                                    groupArchiveData.DataIsSerialNo = false;
                                }

                                if (tmp == "TRUE")
                                {
                                    groupArchiveData.DataIsSerialNo = true;
                                }

                                break;
                            }
                        case nDataAppend:
                            {
                                if (tmp == "" || tmp == "FALSE")
                                {
                                    groupArchiveData.DataIsAppend = false;
                                }

                                if (tmp == "TRUE")
                                {
                                    groupArchiveData.DataIsAppend = true;
                                }

                                break;
                            }
                        case nSourceColumnNo:
                            {
                                // The source column follows the same letters-only rule as the
                                // template column.
                                if (tmp == "" || !tmp.All(char.IsLetter))
                                {
                                    MessageBox.Show("必须要设置源数据列的值，且按照Excel惯例，列序号只能是一个或多个字母",
                                                    NortaBex.Properties.Resources.Caption,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return;
                                }

                                groupArchiveData.SourceDataColumn = tmp;

                                break;
                            }
                    }
                }

                // Reached only after every column of the row passed, so a row that fails a check
                // is never stored.
                groupArchiveDatas.AddLast(groupArchiveData);
            }
            #endregion
            
            // Template workbook and sheet numbers are parsed from the text before ':'; the
            // archive-name, group and class columns use the '-' split of their "letters-title"
            // items.
            CreateArchive.CreateGroupArchives(groupArchiveDatas,
                                              chooseWsList,
                                              Convert.ToInt32(TemplateWbCbx.Text.Substring(0, TemplateWbCbx.Text.IndexOf(':'))),
                                              Convert.ToInt32(TemplateWsCbx.Text.Substring(0, TemplateWsCbx.Text.IndexOf(':'))),
                                              CreateArchive.SplitGetNo(ArchiveNameColumnCbx.Text, '-'),  // 归档名列
                                              CreateArchive.SplitGetNo(GroupIndicateColumnCbx.Text.Trim(), '-'),  // 组标志列
                                              CreateArchive.SplitGetNo(StyleIndicateColumnCbx.Text.Trim(), '-'),   // 组内分类列
                                              GroupHeadManIndicateValueCbx.Text.Trim(),         // 组长分界线值
                                              bHeadOutOfGroup);
        }

        /// <summary>
        /// Read only by CreateArchiveBtn_Click; the two radio button handlers keep it in step with
        /// whichever button is checked.
        /// </summary>
        private bool bHeadOutOfGroup = false;   //标志是否将小组长与组员统计分开。
        //点击归档数据独立统计按钮时，将独立统计归档数据标志标记为true。
        private void HeadOutOfGroupBtn_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the choice switches, including on the one
            // being unchecked; acting only when Checked is true lets each handler set the flag
            // just for its own button.
            if (HeadOutOfGroupBtn.Checked)
            {
                bHeadOutOfGroup = true;
            }
        }
        private void HeadInGroupBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (HeadInGroupBtn.Checked)
            {
                bHeadOutOfGroup = false;
            }
        }

        /// <summary>
        /// Fills the row range and the three column lists from the add-in's ETManager record for
        /// the source workbook when the user picks a source sheet.
        /// </summary>
        private void SourceWsCbx_SelectionChangeCommitted(object sender, EventArgs e)
        {
            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                if (etm.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" +
                                      Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                {
                    Worksheet ws = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];
                    int nStartRow = 0;
                    // TryGetValue sets nStartRow to 0 when the sheet has no entry, so data then
                    // starts at row 1; with a title row of 2 it starts at 3.
                    etm.titleRowDict.TryGetValue(ws.Index, out nStartRow);
                    nStartRow += 1; //标记开始行
                    SourceDataStartRowTbx.Text = nStartRow.ToString();

                    // The end row is taken as the used range's row count rather than from
                    // ETManager.
                    SourceDataEndRowTbx.Text = ws.UsedRange.Rows.Count.ToString();
                    string[] titles;
                    // A sheet added after the workbook was opened has no titles entry; the column
                    // lists then keep what they hold.
                    if (!etm.titlesDict.TryGetValue(ws.Index, out titles))
                    {
                        return;
                    }

                    GroupIndicateColumnCbx.Items.Clear();
                    StyleIndicateColumnCbx.Items.Clear();
                    ArchiveNameColumnCbx.Items.Clear();

                    for (int i = 0; i < titles.Length; ++i)
                    {
                        // Each item joins a column name built from the 1-based position i + 1 to
                        // the title with '-'; later code reads only the text before the first '-',
                        // so titles holding '-' still work.
                        GroupIndicateColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + titles[i]);
                        StyleIndicateColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + titles[i]);
                        ArchiveNameColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1,"") + "-" + titles[i]);
                    }

                    GroupIndicateColumnCbx.SelectedIndex = 0;
                    // This selection raises StyleIndicateColumnCbx_SelectedIndexChanged, which
                    // reads the row boxes set above; setting them first keeps the group-head
                    // values in step with the row range.
                    StyleIndicateColumnCbx.SelectedIndex = 0;
                    ArchiveNameColumnCbx.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Removes every fully selected row, then sets both buttons from whatever selection
        /// remains.
        /// </summary>
        private void DeleteLinesBtn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in CreateArchiveSchemeDgv.SelectedRows)
            {
                CreateArchiveSchemeDgv.Rows.Remove(r);
            }

            if (CreateArchiveSchemeDgv.SelectedRows.Count == 0)
            {
                CopyLinesBtn.Enabled = false;
                DeleteLinesBtn.Enabled = false;
            }
            else
            {
                CopyLinesBtn.Enabled = true;
                DeleteLinesBtn.Enabled = true;
            }
        }

        /// <summary>
        /// SelectedRows counts only rows selected as a whole, e.g. by clicking the row header, so
        /// clicking a single cell leaves copy and delete disabled.
        /// </summary>
        private void CreateArchiveSchemeDgv_Click(object sender, EventArgs e)
        {
            if (CreateArchiveSchemeDgv.SelectedRows.Count == 0)
            {
                CopyLinesBtn.Enabled = false;
                DeleteLinesBtn.Enabled = false;
            }
            else
            {
                CopyLinesBtn.Enabled = true;
                DeleteLinesBtn.Enabled = true;
            }
        }

        //新增方案行按钮处理事件
        private void AddNewLineBtn_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false in the designer, so this button and copying are the only
            // ways rows enter the grid; the new row starts with every cell null.
            CreateArchiveSchemeDgv.Rows.Add();
        }

        private void CopyLinesBtn_Click(object sender, EventArgs e)
        {
            // The button state changes only on grid clicks and deletes, so the selection can be
            // gone by the time this runs; the check stops the copy then.
            if (CreateArchiveSchemeDgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("复制增加前需要先选定一行或多行。",
                                NortaBex.Properties.Resources.Caption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            int nNewRowIndex;
            foreach (DataGridViewRow r in CreateArchiveSchemeDgv.SelectedRows)
            {
                // Rows.Add returns the index of the appended row, so nNewRowIndex - 1 is the row
                // that was last before the copy.
                nNewRowIndex = CreateArchiveSchemeDgv.Rows.Add();
                (CreateArchiveSchemeDgv.Rows[nNewRowIndex].Cells[nGrouploop] as DataGridViewCheckBoxCell).Value = (r.Cells[nGrouploop] as DataGridViewCheckBoxCell).Value;
                (CreateArchiveSchemeDgv.Rows[nNewRowIndex].Cells[nTempletRowNo] as DataGridViewTextBoxCell).Value = (r.Cells[nTempletRowNo] as DataGridViewTextBoxCell).Value;
                // The new row's template column is one past that of the row that was last before
                // it, not one past r's: copying two rows after a last row holding "B" gives "C"
                // and then "D", because each new row becomes the last row for the next pass. When
                // that last row has no column, the new cell is left empty.
                if ((CreateArchiveSchemeDgv.Rows[nNewRowIndex - 1].Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value != null)
                {
                    if (nNewRowIndex >= 1)  //第一行都是在一行一行新建时生成的，序号不对，因此检查第一行时特殊判断。
                    {
                        (CreateArchiveSchemeDgv.Rows[nNewRowIndex].Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value = ETManager.GetColumnNameByNum(ETManager.GetColumnNumByName((CreateArchiveSchemeDgv.Rows[nNewRowIndex - 1].Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value.ToString().Trim()) + 1, "");
                    }
                    else
                    {
                        (CreateArchiveSchemeDgv.Rows[nNewRowIndex].Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value = ETManager.GetColumnNameByNum(ETManager.GetColumnNumByName((r.Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value.ToString().Trim()) + 1, "");
                    }
                }
                (CreateArchiveSchemeDgv.Rows[nNewRowIndex].Cells[nInsertRowNo] as DataGridViewCheckBoxCell).Value = (r.Cells[nInsertRowNo] as DataGridViewCheckBoxCell).Value;
                (CreateArchiveSchemeDgv.Rows[nNewRowIndex].Cells[nDataAppend] as DataGridViewCheckBoxCell).Value = (r.Cells[nDataAppend] as DataGridViewCheckBoxCell).Value;
                (CreateArchiveSchemeDgv.Rows[nNewRowIndex].Cells[nSourceColumnNo] as DataGridViewTextBoxCell).Value = (r.Cells[nSourceColumnNo] as DataGridViewTextBoxCell).Value;
            }
        }

        //校验方案表格中输入的行序号与列序号。
        private void CreateArchiveSchemeDgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (CreateArchiveSchemeDgv.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }

            // The column comes from the current cell; columns 2 and 5 accept only ASCII letters,
            // and an empty value passes here and is rejected when archives are created.
            if (CreateArchiveSchemeDgv.CurrentCellAddress.X == nTempletColumnNo || CreateArchiveSchemeDgv.CurrentCellAddress.X == nSourceColumnNo)
            {
                if (e.FormattedValue != null && e.FormattedValue.ToString().Length > 0)
                {
                    foreach (char c in e.FormattedValue.ToString())
                    {
                        if ((c < 'a' || c > 'z') && (c < 'A' || c > 'Z'))
                        {
                            // Setting Cancel keeps focus in the cell until the value is corrected.
                            e.Cancel = true;
                            MessageBox.Show("Excel表格列序号只能接受字符，如a或A表示第一列",
                                            NortaBex.Properties.Resources.Caption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
            }
            else if (CreateArchiveSchemeDgv.CurrentCellAddress.X == nTempletRowNo && e.FormattedValue != null && e.FormattedValue.ToString().Length > 0)
            {
                string strRowNo = e.FormattedValue.ToString();
                // Row text may hold digits and '-' but may not start or end with '-': "5-8"
                // passes, while "-5", "8-" and "5a" are rejected.
                if (strRowNo[0] == '-' || strRowNo[strRowNo.Length - 1] == '-')
                {
                    e.Cancel = true;
                    MessageBox.Show("当表示Excel表格行序号范围时，“-”不能放在第一个或最后一个字符上。",
                                    NortaBex.Properties.Resources.Caption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }

                foreach (char c in strRowNo)
                {
                    if ((c < '0' || c > '9') && c != '-')
                    {
                        e.Cancel = true;
                        MessageBox.Show("Excel表格行序号只能接受数字，如1表示第一行",
                                        NortaBex.Properties.Resources.Caption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        return;
                    }
                }
            }
        }

        //校验数据终止行输入。
        private void SourceDataEndRowTbx_Validating(object sender, CancelEventArgs e)
        {
            // Accepts only ASCII digits after trimming. Empty text passes this loop but makes
            // Convert.ToInt32 throw, as does a number too large for int, and both land in the
            // catch with the same message; "0" is rejected explicitly, while "007" is accepted as
            // 7.
            string strRowNo = SourceDataEndRowTbx.Text.Trim();
            foreach (char c in strRowNo)
            {
                if (c < '0' || c > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列",
                                    NortaBex.Properties.Resources.Caption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }
            }

            try
            {
                if (Convert.ToInt32(strRowNo) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。",
                                    NortaBex.Properties.Resources.Caption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。",
                                NortaBex.Properties.Resources.Caption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        //校验数据起始行输入。
        private void SourceDataStartRowTbx_Validating(object sender, CancelEventArgs e)
        {
            // Same rules as SourceDataEndRowTbx_Validating; neither handler compares start with
            // end, so a start after the end passes here, and the loop in
            // StyleIndicateColumnCbx_SelectedIndexChanged then reads no rows.
            string strRowNo = SourceDataStartRowTbx.Text.Trim();
            foreach (char c in strRowNo)
            {
                if (c < '0' || c > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列",
                                    NortaBex.Properties.Resources.Caption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }
            }

            try
            {
                if (Convert.ToInt32(strRowNo) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。",
                                    NortaBex.Properties.Resources.Caption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。",
                                NortaBex.Properties.Resources.Caption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
