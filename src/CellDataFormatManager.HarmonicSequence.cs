/*
 * Fills a harmonic sequence into the active worksheet, starting at the top-left cell of the
 * current selection. It writes down a column when the selection has at least as many rows as
 * columns, and across a row otherwise. Each term is stored by its reciprocal, and the next
 * reciprocal is found by adding h. A term is written either as the text "1/x" or as the decimal
 * value of 1/x. Generation stops after a set number of terms, or just before the sequence would
 * cross the terminal value, whichever comes first.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Windows.Forms;

namespace NortaBex
{
    partial class CellDataFormatManager
    {
        /// <summary>
        /// 生成调和数列
        /// </summary>
        /// <param name="a">首项的倒数。</param>
        /// <param name="h">公谐差。</param>
        /// <param name="nDisplayStyle">显示模式：1为分数形式，2为小数形式。</param>
        /// <param name="dTerminalValue">调和数列的终止值，小于0时不使用。</param>
        /// <param name="nTerminalTimes">生成的项数，小于0时不使用。</param>
        internal static void CreateHarmonicSequence(double a, double h, int nDisplayStyle, double dTerminalValue, int nTerminalTimes)
        {
            // Range.Row and Range.Column below give the first cell of the selection, so a
            // multi-cell selection only decides the start cell and the direction.
            Worksheet WS = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            Range rgSelectedCells = WS.Application.Selection as Range;
            if (rgSelectedCells == null) { MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // A zero reciprocal has no finite term, and a zero step would repeat the same term in
            // every cell.
            if (a == 0 || h == 0) { MessageBox.Show("调和数列首项倒数或公谐差倒数不能为0", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (nDisplayStyle != 1 && nDisplayStyle != 2) { MessageBox.Show("显示模式只能接受1或2。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            bool bTerminalValue = true;
            bool bTerminalTimes = true;
            // Only negative values switch a condition off, so a terminal value of 0 or a count of
            // 0 stays active; a count of 0 writes just the first term.
            if (dTerminalValue < 0) bTerminalValue = false;
            if (nTerminalTimes < 0) bTerminalTimes = false;
            if (bTerminalTimes == false && bTerminalValue == false)
            {
                MessageBox.Show("必须设置终止条件，软件才能正常工作。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Any COM error raised while writing cells is caught below and shown in a message box
            // instead of propagating.
            try
            {
                if (rgSelectedCells != null)
                {
                    int iRow = rgSelectedCells.Row;
                    int iColumn = rgSelectedCells.Column;
                    double dTempValue=0;
                    //待转换单元格行数大于等于列数对应的处理方式
                    if (rgSelectedCells.Rows.Count >= rgSelectedCells.Columns.Count)//竖列转换模式
                    {
                        //将首项填入起始单元格
                        if (nDisplayStyle == 1)
                            WS.Cells[iRow, iColumn].Value = "'1/" + a.ToString();
                        else
                            WS.Cells[iRow, iColumn].Value = (1 / a).ToString();
                        //按照设定的显示格式，填入余下转换后的数列
                        if (bTerminalTimes == true)
                        {
                            // Writes at most nTerminalTimes terms after the first, so up to
                            // nTerminalTimes + 1 cells in all.
                            for (int i = 1; i <= nTerminalTimes; i++)
                            {
                                dTempValue = a + h;
                                // The loop breaks when the current term and the next one lie on
                                // opposite sides of the terminal value. This works for both rising
                                // and falling sequences, and the crossing term itself is never
                                // written.
                                if (bTerminalValue == true && ((1 / a <= dTerminalValue && 1 / dTempValue > dTerminalValue) || (1 / a >= dTerminalValue && 1 / dTempValue < dTerminalValue)))
                                    break;
                                if (nDisplayStyle == 1)
                                    WS.Cells[iRow + i, iColumn].Value = "'1/" + dTempValue.ToString();
                                else if (nDisplayStyle == 2)
                                    WS.Cells[iRow + i, iColumn].Value = (1 / dTempValue).ToString();
                                // The reciprocal is carried forward so that the next pass compares
                                // neighbouring terms.
                                a = dTempValue;
                            }

                        }
                        else
                        {
                            int i = 0;
                            // Value-only mode: with a=1, h=1 and terminal 0.3, it writes 1, 0.5
                            // and 0.333…, then stops because 0.25 falls below 0.3.
                            do
                            {
                                i++;
                                dTempValue = a + h;
                                if ((1 / a <= dTerminalValue && 1 / dTempValue > dTerminalValue) || (1 / a >= dTerminalValue && 1 / dTempValue < dTerminalValue))
                                    break;
                                if (nDisplayStyle == 1)
                                    WS.Cells[iRow + i, iColumn].Value = "'1/" + dTempValue.ToString();
                                else
                                    WS.Cells[iRow + i, iColumn].Value = (1 / dTempValue).ToString();
                                a = dTempValue;
                            } while (i <= 100);
                        }
                    }
                    else//横行转换模式
                    {
                        // The horizontal branch mirrors the vertical one, advancing the column
                        // instead of the row.
                        if (nDisplayStyle == 1)
                            WS.Cells[iRow, iColumn].Value = "'1/" + a.ToString();
                        else
                            WS.Cells[iRow, iColumn].Value = (1 / a).ToString();
                        if (bTerminalTimes == true)
                        {
                            for (int i = 1; i <= nTerminalTimes; i++)
                            {
                                dTempValue = a + h;
                                if (bTerminalValue == true && ((1 / a <= dTerminalValue && 1 / dTempValue > dTerminalValue) || (1 / a >= dTerminalValue && 1 / dTempValue < dTerminalValue)))
                                    break;
                                if (nDisplayStyle == 1)
                                    WS.Cells[iRow, iColumn + i].Value = "'1/" + dTempValue.ToString();
                                else
                                    WS.Cells[iRow, iColumn + i].Value = (1 / dTempValue).ToString();
                                a = dTempValue;
                            }
                        }
                        else
                        {
                            int i = 0;
                            do
                            {
                                i++;
                                dTempValue = a + h;
                                if ((1 / a <= dTerminalValue && 1 / dTempValue > dTerminalValue) || (1 / a >= dTerminalValue && 1 / dTempValue < dTerminalValue))
                                    break;
                                if (nDisplayStyle == 1)
                                    WS.Cells[iRow, iColumn + i].Value = "'1/" + dTempValue.ToString();
                                else
                                    WS.Cells[iRow, iColumn + i].Value = (1 / dTempValue).ToString();
                                a = dTempValue;
                            } while (i <= 100);
                        }
                    }
                }

            }
            catch (Exception EX)
            { MessageBox.Show(EX.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }
}
