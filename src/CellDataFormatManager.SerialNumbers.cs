/*
 * Fills the current Excel selection with a running sequence of numbers, letter labels or Roman
 * numerals, continuing from what the selection's top-left cell already holds. Each of the three
 * methods follows the same path: read the active sheet's selection, derive a start index from the
 * first cell, ask the user whether to fall back to 1 when that cell is empty or unusable, then
 * write one value per cell along a single column or row and show a completion message. The letter
 * and Roman variants turn text into an integer index and back through ETManager, so stepping
 * through the sequence is plain integer addition. The methods share no state.
 */
using NortaBex.Properties;
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;
namespace NortaBex
{
    internal partial class CellDataFormatManager
    {
        /// <summary>
        /// Writes integers that count up from the whole number in the selection's top-left cell.
        /// That first cell is written too, since the first value is nStartNo + 0.
        /// </summary>
        internal static void CreateNumberSerialNo()
        {
            var worksheet = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            var range = (Range)worksheet.Application.Selection;
            if (range == null)
            {
                System.Windows.Forms.MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The start defaults to 1. Every path below either keeps 1, replaces it with the
            // parsed first cell, or returns before anything is written.
            var nStartNo = 1;
            if (range != null)
                try
                {
                    // Convert.ToString turns a numeric cell such as 5 into "5" and an empty cell
                    // (null) into an empty string. The empty string leads to the empty-cell prompt
                    // below.
                    string strFirstCell = Convert.ToString(worksheet.Cells[range.Row, range.Column].Value);
                    if (!string.IsNullOrEmpty(strFirstCell))
                    {
                        // Text that is not a whole number, such as "abc" or "2.5", makes
                        // Convert.ToInt32 throw FormatException. Values outside the Int32 range
                        // throw OverflowException. Both are handled by the fall-back prompt in the
                        // catch.
                        nStartNo = Convert.ToInt32(strFirstCell);
                    }
                    else if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                                 "第一个单元格中的文字为空，您是否同意从1开始依次填入序号？", Resources.Caption,
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question))
                    {
                        nStartNo = 1;
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                    // Any exception from reading or converting the first cell ends up here.
                    // Answering No returns with the sheet unchanged.
                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                            "第一个单元格中的文字不能转换为数字，您是否同意从1开始依次填入序号？", Resources.Caption,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question))
                    {
                        nStartNo = 1;
                    }
                    else
                    {
                        return;
                    }
                }

            // The fill direction follows the selection's shape. When there are at least as many
            // rows as columns, the first column is filled downward; otherwise the first row is
            // filled rightward. A 3x3 block therefore fills only its first column, and no other
            // selected cells change.
            if (range.Rows.Count >= range.Columns.Count)
            {
                for (var i = 0; i < range.Rows.Count; i++)
                {
                    worksheet.Cells[range.Row + i, range.Column].Value = nStartNo + i;
                    // The cap is checked after the write, so index 2000 is still written. A
                    // 5000-row selection gets 2001 values, from nStartNo up to nStartNo + 2000.
                    if (i >= 2000)
                        break;
                }
            }
            else
            {
                for (var j = 0; j < range.Columns.Count; j++)
                {
                    worksheet.Cells[range.Row, range.Column + j].Value = nStartNo + j;
                    // The same post-write check limits a row fill to 256 cells, indices 0 through
                    // 255.
                    if (j >= 255)
                        break;
                }
            }

            // This message appears whenever a fill loop ran, including when the cap stopped the
            // fill early.
            System.Windows.Forms.MessageBox.Show("选中单元序号已生成", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Follows the same flow as CreateNumberSerialNo, but the first cell must contain only
        /// letters. ETManager.GetColumnNumByName turns its text into the start index, and each
        /// written cell gets ETManager.GetColumnNameByNum of that index plus the offset.
        /// </summary>
        internal static void CreateABCSerialNo()
        {
            var worksheet = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            var range = (Range)worksheet.Application.Selection;
            if (range == null)
            {
                System.Windows.Forms.MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            var nStartNo = 1;
            // Stays true only if every character passes char.IsLetter, so one non-letter anywhere
            // is enough to trigger the prompt. char.IsLetter accepts any Unicode letter, not just
            // A–Z, so accented or CJK text also reaches the conversion call.
            var isAllLetters = true;
            if (range != null)
                try
                {
                    string strFirstCell = Convert.ToString(worksheet.Cells[range.Row, range.Column].Value);
                    if (!string.IsNullOrEmpty(strFirstCell))
                    {
                        foreach (var c in strFirstCell)
                        {
                            if (char.IsLetter(c))
                                continue;
                            isAllLetters = false;
                        }

                        if (isAllLetters)
                        {
                            // An exception thrown by this call goes to the catch below, the same
                            // as a failed read.
                            nStartNo = ETManager.GetColumnNumByName(strFirstCell);
                        }
                        else if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                                     "第一个单元格中的文字包含非字母符号，您是否同意从A开始依次填入序号？", Resources.Caption,
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            nStartNo = 1;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show("第一个单元格中的文字为空，您是否同意从A开始依次填入序号？",
                                 Resources.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        nStartNo = 1;
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                    // Shown when reading the cell or converting its text throws. Answering No
                    // returns without writing.
                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                            "第一个单元格中的文字不能转换为纯字母，您是否同意从A开始依次填入序号？", Resources.Caption,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question))
                    {
                        nStartNo = 1;
                    }
                    else
                    {
                        return;
                    }
                }

            if (range.Rows.Count >= range.Columns.Count)
            {
                for (var j = 0; j < range.Rows.Count; j++)
                {
                    // Each written value is the label for nStartNo + j. For example, if the first cell
                    // is "Z", the following cells continue from the label after Z.
                    worksheet.Cells[range.Row + j, range.Column].Value = ETManager.GetColumnNameByNum(nStartNo + j, "");
                    // The same caps apply here: at most 2001 cells down a column, or 256 across a
                    // row.
                    if (j >= 2000)
                        break;
                }
            }
            else
            {
                for (var k = 0; k < range.Columns.Count; k++)
                {
                    worksheet.Cells[range.Row, range.Column + k].Value = ETManager.GetColumnNameByNum(nStartNo + k, "");
                    if (k >= 255)
                        break;
                }
            }

            System.Windows.Forms.MessageBox.Show("选中单元序号已生成", Resources.Caption, MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Follows the same flow for Roman numerals. An all-letter first cell becomes the start
        /// index through ETManager.GetNumberFormRoma, and each cell gets
        /// ETManager.GetRomaFormNumber of that index plus the offset.
        /// </summary>
        internal static void CreateLMSerialNo()
        {
            var worksheet = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            var range = (Range)worksheet.Application.Selection;
            if (range == null)
            {
                System.Windows.Forms.MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            var nStartNo = 1;
            var isAllLetters = true;
            if (range != null)
                try
                {
                    string strFirstCell = Convert.ToString(worksheet.Cells[range.Row, range.Column].Value);
                    if (!string.IsNullOrEmpty(strFirstCell))
                    {
                        foreach (var c in strFirstCell)
                        {
                            // Only the letter test guards the conversion, so text that is not a
                            // Roman numeral but is all letters still goes to GetNumberFormRoma.
                            // Any exception from that call lands in the catch.
                            if (char.IsLetter(c))
                                continue;
                            isAllLetters = false;
                        }

                        if (isAllLetters)
                        {
                            nStartNo = ETManager.GetNumberFormRoma(strFirstCell);
                        }
                        else if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                                     "第一个单元格中的文字包含非字母符号，您是否同意从I开始依次填入序号？", Resources.Caption,
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            nStartNo = 1;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show("第一个单元格中的文字为空，您是否同意从I开始依次填入序号？",
                                 Resources.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        nStartNo = 1;
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                            "第一个单元格中的文字不能转换为纯字母，您是否同意从I开始依次填入序号？", Resources.Caption,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question))
                    {
                        nStartNo = 1;
                    }
                    else
                    {
                        return;
                    }
                }

            // The shape rule matches the other methods. A selection of 2 rows by 10 columns fills
            // only the first row, left to right.
            if (range.Rows.Count >= range.Columns.Count)
            {
                for (var j = 0; j < range.Rows.Count; j++)
                {
                    // Each cell receives the Roman numeral for nStartNo + j. For example, starting from
                    // "IV" produces IV, V, VI...
                    worksheet.Cells[range.Row + j, range.Column].Value = ETManager.GetRomaFormNumber(nStartNo + j);
                    // The cap is checked after writing, as above, so at most 2001 numerals go down
                    // a column.
                    if (j >= 2000)
                        break;
                }
            }
            else
            {
                for (var k = 0; k < range.Columns.Count; k++)
                {
                    worksheet.Cells[range.Row, range.Column + k].Value = ETManager.GetRomaFormNumber(nStartNo + k);
                    if (k >= 255)
                        break;
                }
            }

            // Reached only after a fill loop has run. Every early return above skips this message.
            System.Windows.Forms.MessageBox.Show("选中单元序号已生成", Resources.Caption, MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }
    }
}
