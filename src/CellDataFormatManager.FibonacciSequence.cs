/*
 * Fills worksheet cells with a Fibonacci-style sequence that starts from two given terms,
 * beginning at the top-left cell of the current selection. The single method first checks the
 * selection and the stop conditions, and shows a message box and writes nothing when a check
 * fails. A negative stop value or a negative term count means that condition is unset, and at
 * least one of them must be set. The selection's shape picks the direction: a selection at least
 * as tall as it is wide fills down a column, otherwise across a row. Writing stops at the term
 * count, at the first sum that crosses the stop value, or after 100 computed terms when only a
 * stop value is given.
 */
namespace NortaBex
{
    using System;
    using System.Windows.Forms;

    internal partial class CellDataFormatManager
    {
        /// <summary>
        /// A1 and A2 are reused as the running pair: after each written term they hold the last two
        /// terms, so their values change as the loop advances.
        /// </summary>
        internal static void CreateFibonacciSequence(double A1, double A2, double dTerminalValue, int nTerminalTimes)
        {
            Microsoft.Office.Interop.Excel.Worksheet Sheet = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range selectedRange = Sheet.Application.Selection as Microsoft.Office.Interop.Excel.Range;
            if (selectedRange == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // A negative argument disables that condition. For example, nTerminalTimes = -1
                // with dTerminalValue = 50 runs the value-only loop further down.
                bool isSetTerminalValue = true, isSetTerminalTimes = true;
                if (dTerminalValue < 0)
                    isSetTerminalValue = false;
                if (nTerminalTimes < 0)
                    isSetTerminalTimes = false;
                if (!isSetTerminalTimes && !isSetTerminalValue)
                {
                    MessageBox.Show("必须设置终止条件，软件才能正常工作。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Two non-positive seeds are rejected before anything is written.
                    if (A1 <= 0 && A2 <= 0)      //A1和A2不能同时为非正数
                    {
                        MessageBox.Show("A1和A2项不同同时为非正整数。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (isSetTerminalValue && A1 <= dTerminalValue && A2 > dTerminalValue)  //首项满足终止条件
                    {
                        // This is reached when the seeds already straddle the stop value. For
                        // example, A1 = 3, A2 = 8 and a stop value of 5 end here.
                        MessageBox.Show("前两个参数已满足退出条件。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        try
                        {
                            if (selectedRange != null)
                            {
                                int nRow = selectedRange.Row;
                                int nCol = selectedRange.Column;
                                double fbnq = 0;
                                // A single-cell selection (1 x 1) counts as tall, so it fills
                                // downward.
                                if (selectedRange.Rows.Count >= selectedRange.Columns.Count)//选区纵向较长（宽度等同，或宽度较窄）
                                {
                                    // The seeds are written before the loop, so they stay on the
                                    // sheet even when the first sum already meets the stop
                                    // condition.
                                    Sheet.Cells[nRow, nCol].Value = A1.ToString(); //赋第一项的值
                                    Sheet.Cells[nRow + 1, nCol].Value = A2.ToString(); //赋第二项的值
                                    if (isSetTerminalTimes)//以终止项数为准
                                    {
                                        // Term i goes at offset i from the first cell, so
                                        // nTerminalTimes = 4 with seeds 1, 1 writes 1, 1, 2, 3, 5
                                        // in five cells. A count of 0 or 1 writes only the two
                                        // seeds.
                                        for (int i = 2; i <= nTerminalTimes; i++)
                                        {
                                            fbnq = A1 + A2;
                                            // The loop stops when the new sum crosses the stop
                                            // value in either direction, and that sum is not
                                            // written. With seeds 1, 1 and a stop value of 10, it
                                            // writes 2, 3, 5, 8 and breaks at 13.
                                            if (isSetTerminalValue && ((A2 <= dTerminalValue && fbnq > dTerminalValue) || (A2 >= dTerminalValue && fbnq < dTerminalValue))) //设置了终止值，且达到终止值
                                            {
                                                break;
                                            }
                                            Sheet.Cells[nRow + i, nCol].Value = fbnq.ToString();
                                            A1 = A2; A2 = fbnq;
                                        }
                                    }
                                    else //以终止数值为准，最多约100项
                                    {
                                        // i starts at 1 and is incremented before use, so the
                                        // writes run from offset 2 to at most offset 101, which is
                                        // 100 computed terms.
                                        int i = 1;
                                        do
                                        {
                                            i++;
                                            fbnq = A1 + A2;
                                            if (isSetTerminalValue && ((A2 <= dTerminalValue && fbnq > dTerminalValue) || (A2 >= dTerminalValue && fbnq < dTerminalValue))) //设置了终止值，且达到终止值
                                            {
                                                break;
                                            }
                                            Sheet.Cells[nRow + i, nCol].Value = fbnq.ToString();
                                            A1 = A2; A2 = fbnq;
                                        } while (i <= 100);
                                    }
                                }
                                else//选区横向较长（高度等同，或高度较矮），按行横向排列
                                {
                                    // This mirrors the column branch, but steps the column offset
                                    // instead of the row.
                                    Sheet.Cells[nRow, nCol].Value = A1.ToString(); //赋第一项的值
                                    Sheet.Cells[nRow, nCol + 1].Value = A2.ToString(); //赋第二项的值
                                    if (isSetTerminalTimes)//以终止项数为准
                                    {
                                        for (int i = 2; i <= nTerminalTimes; i++)
                                        {
                                            fbnq = A1 + A2;
                                            if (isSetTerminalValue && ((A2 <= dTerminalValue && fbnq > dTerminalValue) || (A2 >= dTerminalValue && fbnq < dTerminalValue))) //设置了终止值，且达到终止值
                                            {
                                                break;
                                            }
                                            Sheet.Cells[nRow, nCol + i].Value = fbnq.ToString();
                                            A1 = A2; A2 = fbnq;
                                        }
                                    }
                                    else //以终止数值为准，最多约100项
                                    {
                                        int i = 1;
                                        do
                                        {
                                            i++;
                                            fbnq = A1 + A2;
                                            // Same crossing test as the column branch, so a
                                            // falling sequence stops at the stop value too.
                                            if (isSetTerminalValue && ((A2 <= dTerminalValue && fbnq > dTerminalValue) || (A2 >= dTerminalValue && fbnq < dTerminalValue))) //设置了终止值，且达到终止值
                                            {
                                                break;
                                            }
                                            Sheet.Cells[nRow, nCol + i].Value = fbnq.ToString();
                                            A1 = A2; A2 = fbnq;
                                        } while (i <= 100);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the Excel calls ends up here. Cells written
                            // before the failure stay on the sheet.
                            MessageBox.Show(ex.Message, NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }
    }
}
