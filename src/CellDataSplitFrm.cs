/*
 * Splits the text of each selected cell at a separator that is chosen or typed in the combo box.
 * The first piece stays in the cell and the later pieces go into the cells to its right, written
 * as text. The click handler turns the two named choices into a newline or a space, checks that a
 * cell range is selected, and then walks every cell in it. Cells whose text does not contain the
 * separator are left alone.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class CellDataSplitFrm : Form
    {
        public CellDataSplitFrm()
        {
            InitializeComponent();
        }

        private void SplitTextBtn_Click(object sender, EventArgs e)
        {
            string strSeparator = SeparatorCbx.Text.Trim();
            // The text is trimmed before this check, so a separator typed as spaces alone counts
            // as empty; to split on spaces the user must pick the named space choice.
            if (strSeparator == "")
            {
                MessageBox.Show("请选择或输入分隔符，分解操作才能正常执行。", Properties.Resources.Caption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 分行符按单元格内换行（Alt+Enter）的"\n"分解，各段末尾残留的"\r"一并去掉
            if (strSeparator == "分行符")
            {
                strSeparator = "\n";
            }
            else if (strSeparator == "空格符")
            {
                strSeparator = " ";
            }

            // 解析单元格：没有打开的工作簿或选中的不是单元格时，Selection不是Range
            Range SelectedRange = Globals.ThisAddIn.Application.Selection as Range;
            if (SelectedRange == null || SelectedRange.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待分解单元格，分解操作才能正常执行。", Properties.Resources.Caption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Worksheet ws = SelectedRange.Worksheet;
            foreach (Range cell in SelectedRange.Cells)
            {
                object value = cell.Value2;
                string strCell = Convert.ToString(value);
                // Convert.ToString gives an empty string for an empty cell, so such a cell is
                // skipped like any cell without the separator.
                if (!strCell.Contains(strSeparator))
                {
                    continue;
                }
                // 第一段留在原单元格，其后各段依次写入右侧单元格，均以文本写入
                string[] parts = strCell.Split(new string[] { strSeparator }, StringSplitOptions.None);
                for (int i = 0; i < parts.Length; i++)
                {
                    // Existing contents of the right-hand cells are replaced; "a、b、c" in B2 writes
                    // a to B2, b to C2 and c to D2.
                    Range target = ws.Cells[cell.Row, cell.Column + i];
                    // Setting text format before the value keeps a piece such as 007 as typed
                    // instead of letting Excel read it as a number.
                    target.NumberFormatLocal = "@";
                    target.Value2 = parts[i].TrimEnd('\r');
                }
            }
            // 结束分解操作
            MessageBox.Show("分解完成。", Properties.Resources.Caption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
