/*
 * Fills the active sheet with a number sequence, starting at the top-left cell of the current
 * selection. One method writes an arithmetic progression; the other writes a second-order linear
 * recurrence built from two seeds and two coefficients. Both methods first validate their input,
 * showing a message box and returning early on failure. They fill down a column when the selection
 * has at least as many rows as columns, and along a row otherwise. Filling stops after a term
 * count or a fixed cap, and earlier when a set limit value is crossed.
 */
namespace NortaBex
{
    using System;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;
    using NortaBex.Properties;


    internal partial class CellDataFormatManager
    {
        #region 等差数列
        /// <summary>
        /// 设置等差
        /// </summary>
        internal static void CreateArithmeticProgression(double A1, double a, double dTerminalValue, int nTerminalTimes)
        {
            // A1 is the first term and a the common difference. A1 is then reused as the running
            // previous term, so after the loop starts the parameter no longer holds the first
            // term.
            Excel.Worksheet worksheet = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;

            // 获取选区
            Excel.Range selectRange = worksheet.Application.Selection as Excel.Range;

            // When the selection is not a Range, the as-cast yields null and the method returns
            // before writing anything.
            if (selectRange == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 检查:已选中行列，可执行填充操作
            if (a == 0)
            {
                // Only a difference of exactly 0.0 is rejected by this exact comparison.
                MessageBox.Show("等差数列公差不能为0", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 还有:检查终止条件是否有效
            bool bChkDataValue = true;
            bool bChkTerTimes = true;
            // A negative value means "not set": a negative dTerminalValue turns off the limit test
            // and a negative nTerminalTimes turns off the count, so a negative limit can never be
            // used.
            if (dTerminalValue < 0)
            {
                bChkDataValue = false;
            }
            if (nTerminalTimes < 0)
            {
                bChkTerTimes = false;
            }

            // At least one stop condition must stay on. Zero counts as set for both, so a count of
            // 0 with a limit of 0 passes this check.
            if (!bChkTerTimes && !bChkDataValue)
            {
                MessageBox.Show("必须设置终止条件，软件才能正常工作。", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (selectRange != null)
                {
                    // 锁定起始
                    int nRow = selectRange.Row;
                    int nCol = selectRange.Column;

                    double value = 0;

                    // 行数是否大于等于列数
                    if (selectRange.Rows.Count >= selectRange.Columns.Count)
                    {
                        // 纵向计算
                        worksheet.Cells[nRow, nCol].Value = A1;

                        // Count mode: indx runs from 2 to nTerminalTimes and writes at offset
                        // indx-1, so nTerminalTimes is the total number of cells including A1, and
                        // 0 or 1 writes only the first term. Example: A1=1, a=2, n=4 writes 1, 3,
                        // 5, 7.
                        if (bChkTerTimes)
                        {
                            for (int indx = 2; indx <= nTerminalTimes; indx++)
                            {
                                value = A1 + a;

                                // The crossing test compares the previous term with the new one in
                                // either direction and stops before writing a term past the limit;
                                // a term exactly equal to the limit is still written. Example:
                                // A1=1, a=2, limit 6, n=10 writes 1, 3, 5, then 7 stops the loop.
                                if ((bChkDataValue)
                                    && ((A1 <= dTerminalValue && value > dTerminalValue)
                                    || (A1 >= dTerminalValue && value < dTerminalValue))
                                )
                                {
                                    break;
                                }

                                // The first cell gets the double itself, while later terms are
                                // assigned as strings from Convert.ToString, formatted with the
                                // current culture.
                                worksheet.Cells[nRow + (indx - 1), nCol].Value = Convert.ToString(value);
                                A1 = value;
                            }
                        }
                        else
                        {
                            // This mode is reached only with the limit on. nCount runs 1 to 101
                            // and writes at those offsets, so at most 102 cells are written when
                            // the limit is never crossed. That happens, for example, when the
                            // terms move away from the limit.
                            int nCount = 0;
                            do
                            {
                                nCount++;

                                value = A1 + a;

                                if ((bChkDataValue)
                                    && ((A1 <= dTerminalValue && value > dTerminalValue)
                                    || (A1 >= dTerminalValue && value < dTerminalValue))
                                )
                                {
                                    break;
                                }

                                worksheet.Cells[nRow + nCount, nCol].Value = Convert.ToString(value);
                                A1 = value;
                            } while (nCount <= 100);
                        }
                    }
                    else
                    {
                        // 横向计算
                        worksheet.Cells[nRow, nCol].Value = A1;

                        // Same count, crossing and offset rules as the vertical path, with the
                        // column offset advancing instead of the row.
                        if (bChkTerTimes)
                        {
                            for (int indx = 2; indx <= nTerminalTimes; indx++)
                            {
                                value = A1 + a;

                                if ((bChkDataValue)
                                    && ((A1 <= dTerminalValue && value > dTerminalValue)
                                    || (A1 >= dTerminalValue && value < dTerminalValue))
                                )
                                {
                                    break;
                                }

                                // 是否需要达到某个值而终止
                                worksheet.Cells[nRow, nCol + (indx - 1)].Value = value.ToString();
                                A1 = value;

                            }
                        }
                        else
                        {
                            // Same cap of 101 terms after the first as the vertical value-only
                            // loop, laid out along the row.
                            int nCount = 0;
                            do
                            {
                                nCount++;

                                value = A1 + a;

                                if ((bChkDataValue)
                                    && ((A1 <= dTerminalValue && value > dTerminalValue)
                                    || (A1 >= dTerminalValue && value < dTerminalValue))
                                )
                                {
                                    break;
                                }

                                // 是否需要达到某个值而终止
                                worksheet.Cells[nRow, nCol + nCount].Value = value.ToString();
                                A1 = value;

                            } while (nCount <= 100);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception from the Excel calls ends the fill with a message; cells already
                // written are left in place.
                MessageBox.Show(exp.Message, Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 递归数列
        internal static void CreateRecursiveSequence(double A1, double C1, double A2, double C2,
            double dTerminalValue, int nTerminalTimes)
        {
            // A1 and A2 are the first two terms. Each next term is A1*C1 + A2*C2, where A1 is the
            // term two back and A2 the previous term, and both parameters are overwritten as this
            // window slides forward.
            Excel.Worksheet worksheet = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;

            // 获取选区
            Excel.Range selectRange = worksheet.Application.Selection as Excel.Range;

            if (selectRange == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行。", Resources.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 还有:检查终止条件是否有效
            bool bChkDataValue = true;
            bool bChkTerTimes = true;
            // Same negative-means-unset convention for the limit and the count as in the
            // arithmetic method.
            if (dTerminalValue < 0)
            {
                bChkDataValue = false;
            }
            if (nTerminalTimes < 0)
            {
                bChkTerTimes = false;
            }
            if (!bChkTerTimes && !bChkDataValue)
            {
                MessageBox.Show("必须设置终止条件，软件才能正常工作。", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only an upward crossing between the seeds is checked here. With A1 above and A2
            // below the limit, the method continues and writes both seeds.
            if (bChkDataValue && A1 <= dTerminalValue && A2 > dTerminalValue)
            {
                MessageBox.Show("前两个参数已满足退出条件。", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Any seed or coefficient equal to exactly 0.0 is rejected, and only after the
            // stop-condition checks have passed.
            if (A1 == 0 || A2 == 0 || C1 == 0 || C2 == 0)
            {
                MessageBox.Show("任一参数均不能为0。", Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (selectRange != null)
                {
                    // 锁定起始
                    int nRow = selectRange.Row;
                    int nCol = selectRange.Column;

                    double value = 0;

                    // 行数是否大于等于列数
                    if (selectRange.Rows.Count >= selectRange.Columns.Count)
                    {
                        // 纵向计算
                        worksheet.Cells[nRow, nCol].Value = A1.ToString();

                        // Both seeds are written as strings at offsets 0 and 1, so generated terms
                        // start at offset 2.
                        worksheet.Cells[nRow + 1, nCol].Value = A2.ToString();

                        if (bChkTerTimes)
                        {
                            // Count mode: indx runs from 2 to nTerminalTimes and writes at offset
                            // indx, giving nTerminalTimes + 1 cells in all. Example: A1=1, C1=1,
                            // A2=1, C2=1, n=4 fills offsets 0 to 4 with 1, 1, 2, 3, 5.
                            for (int indx = 2; indx <= nTerminalTimes; indx++)
                            {
                                value = A1 * C1 + A2 * C2;

                                // Crossing is measured between the previous term A2 and the new
                                // value. With the seeds above and limit 4, the loop writes 3, then
                                // 5 crosses the limit and stops it, leaving 1, 1, 2, 3.
                                if ((bChkDataValue)
                                    && ((A2 <= dTerminalValue && value > dTerminalValue)
                                    || (A2 >= dTerminalValue && value < dTerminalValue))
                                )
                                {
                                    break;
                                }

                                worksheet.Cells[nRow + indx, nCol].Value = value.ToString();

                                // 往下移动
                                A1 = A2;
                                // A1 must take the old A2 before A2 is replaced; in the other
                                // order both would hold the new term and the recurrence would go
                                // wrong.
                                A2 = value;
                            }
                        }
                        else
                        {
                            // nCount starts at 1 so the first generated term lands at offset 2. It
                            // runs up to 101, so at most 100 terms follow the two seeds if the
                            // limit is never crossed.
                            int nCount = 1;
                            do
                            {
                                nCount++;

                                value = A1 * C1 + A2 * C2;

                                // Same crossing test as the horizontal path, so falling below the
                                // limit stops it too.
                                if ((bChkDataValue)
                                    && ((A2 <= dTerminalValue && value > dTerminalValue)
                                    || (A2 >= dTerminalValue && value < dTerminalValue))
                                )
                                {
                                    break;
                                }

                                worksheet.Cells[nRow + nCount, nCol].Value = value.ToString();

                                // 往下移动
                                A1 = A2;
                                A2 = value;
                            } while (nCount <= 100);
                        }
                    }
                    else
                    {
                        // 横向
                        worksheet.Cells[nRow, nCol].Value = A1.ToString();
                        worksheet.Cells[nRow, nCol + 1].Value = A2.ToString();

                        // Horizontal path: seeds go in the first two columns and generated terms
                        // advance the column offset, with the same count and crossing rules as the
                        // vertical path.
                        if (bChkTerTimes)
                        {
                            for (int indx = 2; indx <= nTerminalTimes; indx++)
                            {
                                value = A1 * C1 + A2 * C2;

                                if ((bChkDataValue)
                                    && ((A2 <= dTerminalValue && value > dTerminalValue)
                                    || (A2 >= dTerminalValue && value < dTerminalValue))
                                )
                                {
                                    break;
                                }

                                worksheet.Cells[nRow, nCol + indx].Value = value.ToString();

                                A1 = A2;
                                A2 = value;
                            }
                        }
                        else
                        {
                            // Same cap of 100 generated terms as the vertical value-only loop,
                            // laid out along the row.
                            int nCount = 1;
                            do
                            {
                                nCount++;

                                value = A1 * C1 + A2 * C2;
                                if ((bChkDataValue)
                                    && ((A2 <= dTerminalValue && value > dTerminalValue)
                                    || (A2 >= dTerminalValue && value < dTerminalValue))
                                )
                                {
                                    break;
                                }

                                worksheet.Cells[nRow, nCol + nCount].Value = value.ToString();

                                A1 = A2;
                                A2 = value;

                            } while (nCount <= 100);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // An exception from the Excel calls ends the fill with a message; the seeds and
                // terms already written stay on the sheet.
                MessageBox.Show(exp.Message, Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
