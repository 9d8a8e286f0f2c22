using System;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class AddStrToSelectedRangeFrm : Form
    {
        public AddStrToSelectedRangeFrm()
        {
            InitializeComponent();
        }

        private void InsertTextBtn_Click(object sender, EventArgs e)
        {
            string strInsertText = InsertTextCbx.Text.Trim();
            // The two combo box items stand for a line break (the bare line feed that Excel keeps in
            // a cell) and a space; any other text is inserted literally, with surrounding blanks
            // trimmed.
            if (strInsertText == "分行符")
            {
                strInsertText = "\n";
            }
            else if (strInsertText == "空格符")
            {
                strInsertText = " ";
            }
            // 解析插入位置
            int nInsertPos = 0;
            if (InsertPosCbx.Text.Trim() == "首部")
            {
                nInsertPos = 0;
            }
            else if (InsertPosCbx.Text.Trim() == "尾部")
            {
                // -1 marks the end of the cell; any other digits-only text is a zero-based
                // character index.
                nInsertPos = -1;
            }
            else if (InsertPosCbx.Text.Trim() != "" && InsertPosCbx.Text.Trim().All(Char.IsDigit))
            {
                // Digits-only text can still exceed Int32 range and make Convert throw.
                nInsertPos = Convert.ToInt32(InsertPosCbx.Text.Trim());
            }
            else
            {
                MessageBox.Show("不能解析插入位置下拉列表框中的输入信息。", Properties.Resources.Caption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 解析单元格
            Worksheet activeSheet = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Range SelectedRange = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            // Whole columns are cut to the used rows and whole rows to the used columns.
            SelectedRange = ETManager.CutToUsedRange(activeSheet, SelectedRange);
            // The count tells whether anything is selected before the loop.
            if (SelectedRange.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待插入单元格，插入操作才能正常执行。", Properties.Resources.Caption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 解析待处理的每一个单元格
            string strInsertCell;
            foreach (Range cell in SelectedRange.Cells)
            {
                // A formula is left as it is: text inserted into it would replace it with its result.
                if (cell.HasFormula)
                {
                    continue;
                }
                // Text is what the cell displays, so a date or a formatted number keeps the form the
                // user sees instead of its raw value.
                if (cell.Value2 != null)
                {
                    strInsertCell = cell.Text;
                }
                else
                {
                    strInsertCell = "";
                    // An empty cell is skipped only when the skip box is checked; otherwise it
                    // receives the text alone.
                    if (SkipNullValueChb.Checked == true)
                    {
                        continue;
                    }
                }
                // 补全式插入
                if (CompleteInsertChb.Checked == true && strInsertCell != "" &&
                    (nInsertPos == -1 ? strInsertCell.EndsWith(strInsertText) :
                     strInsertCell.Length >= nInsertPos + strInsertText.Length &&
                     strInsertCell.Substring(nInsertPos, strInsertText.Length) == strInsertText))
                {
                    // 如果单元格中存在欲插入文本，就跳过
                    continue;
                }
                // 插入操作
                if (strInsertCell == "")
                    strInsertCell = strInsertText;
                else if (nInsertPos == 0)
                    strInsertCell = strInsertText + strInsertCell;
                else if (nInsertPos == -1 || strInsertCell.Length <= nInsertPos)
                    strInsertCell = strInsertCell + strInsertText;
                else
                    strInsertCell = strInsertCell.Insert(nInsertPos, strInsertText);
                // 插入完成，将数据写入单元格
                cell.Value2 = strInsertCell;
            }
            // 结束插入操作
            MessageBox.Show("插入完成。", Properties.Resources.Caption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
