using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class ReplaceTextFrm : Form
    {
        public ReplaceTextFrm()
        {
            InitializeComponent();
        }

        private void ReplaceTextFrm_Load(object sender, EventArgs e)
        {
            ReplaceModeCbx.SelectedIndex = 0;
            ReplaceAllRbn.Checked = true;
        }

        /// <summary>
        /// Applies the chosen mode to every non-empty cell in the current selection, then reports
        /// completion. Cell values are read through Value2 and written back as text.
        /// </summary>
        private void ReplaceTextBtn_Click(object sender, EventArgs e)
        {
            // The find text is trimmed but the new text is not, so a typed space is kept only on
            // the replace side; the preset names map to a space or the line break that Excel keeps in
            // a cell (Alt+Enter), a bare line feed.
            string oldString = FindTextCbx.Text.Trim();
            if (oldString == "分行符")
            {
                oldString = "\n";
            }
            else if (oldString == "空格符")
            {
                oldString = " ";
            }
            string newString = ReplaceTextCbx.Text == null ? "" : ReplaceTextCbx.Text;
            if (newString == "分行符")
            {
                newString = "\n";
            }
            else if (newString == "空格符")
            {
                newString = " ";
            }
            int index = 0;
            Worksheet activeSheet = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Range range = (Range)Globals.ThisAddIn.Application.ActiveWindow.Selection;
            // Whole columns are cut to the used rows and whole rows to the used columns.
            range = ETManager.CutToUsedRange(activeSheet, range);
            // An empty find string (nothing typed, or only spaces) would make string.Replace throw
            // with cells partly changed, so it is refused before any cell is touched.
            if (oldString.Length == 0)
            {
                MessageBox.Show("您需要首先输入待查找的文本，替换操作才能正常执行。",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (range.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待插入单元格，插入操作才能正常执行。",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (Range cell in range.Cells)
            {
                // Empty cells are skipped and left untouched; a cell whose text the mode changes is
                // rewritten as text, numbers and dates included.
                if (cell.Value2 != null)
                {
                    string cellValue = cell.Value2.ToString();
                    if (cellValue != null && cellValue.Length > 0)
                    {
                        // Indexes follow the item order in ReplaceModeCbx: 0 replace, 1 append
                        // after, 2 insert before. Reordering the items changes the behaviour.
                        switch (ReplaceModeCbx.SelectedIndex)
                        {
                            case 0: // 普通替换
                                if (ReplaceAllRbn.Checked)
                                {
                                    cellValue = cellValue.Replace(oldString, newString);
                                }
                                else
                                {
                                    index = cellValue.IndexOf(oldString);
                                    if (index >= 0)
                                    {
                                        // Splices at the first match only, e.g. "a-b-c" with "-"
                                        // to "+" gives "a+b-c".
                                        cellValue = cellValue.Substring(0, index) + newString + cellValue.Substring(index + oldString.Length, cellValue.Length - index - oldString.Length);
                                    }
                                }
                                break;
                            case 1: // 追加文本
                                if (ReplaceAllRbn.Checked)
                                {
                                    // Replacing each match with itself plus the new text keeps the
                                    // match, e.g. "a,b" with "," and "x" gives "a,xb".
                                    cellValue = cellValue.Replace(oldString, oldString + newString);
                                }
                                else
                                {
                                    index = cellValue.IndexOf(oldString);
                                    if (index >= 0)
                                    {
                                        cellValue = cellValue.Substring(0, index) + oldString + newString + cellValue.Substring(index + oldString.Length, cellValue.Length - index - oldString.Length);
                                    }
                                }
                                break;
                            case 2: // 插入文本
                                if (ReplaceAllRbn.Checked)
                                {
                                    cellValue = cellValue.Replace(oldString, newString + oldString);
                                }
                                else
                                {
                                    index = cellValue.IndexOf(oldString);
                                    if (index >= 0)
                                    {
                                        cellValue = cellValue.Substring(0, index) + newString + oldString + cellValue.Substring(index + oldString.Length, cellValue.Length - index - oldString.Length);
                                    }
                                }
                                break;
                        }
                        // Written back only when the mode changed the text, so a cell without a match
                        // keeps its number, date or formula.
                        if (cellValue != cell.Value2.ToString())
                        {
                            cell.Value2 = cellValue;
                        }
                    }
                }
            }
            MessageBox.Show("替换完成。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
