/*
 * Fills a run of worksheet cells with a Catalan-style sequence or a geometric-distribution
 * sequence, starting at the top-left cell of the current selection. Each entry method reads the
 * active sheet and selection, checks its arguments and stop settings, then picks a direction: down
 * the column when the selection has at least as many rows as columns, otherwise across the row. A
 * negative terminal value or count switches that stop condition off, and at least one of the two
 * must stay on. CalcuGeometricDistribution supplies each geometric term. Exceptions raised while
 * writing are caught and shown in a message box.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// 常用函数应用中的主程序，例如应用到指定格式的单元格中。
    /// </summary>
    partial class CellDataFormatManager
    {
        /// <summary>
        /// 生成卡塔兰数，这个主要是用在表体的时间节点设置中。
        /// </summary>
        /// <param name="A1">输入的首个参数。</param>
        /// <param name="A2">输入的第二个参数。</param>
        /// <param name="dTerminalValue">设置的终止条件数值。</param>
        /// <param name="nTerminalTimes">设置的终止条件次数。</param>
        internal static void CreateCatalanNumbers(double A1, double A2, double dTerminalValue, int nTerminalTimes)
        {
            // The target is whichever sheet is active in the active workbook when the method runs;
            // no sheet is passed in.
            Excel.Worksheet objWS = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;// 获得工作表
            // The as cast leaves objRange null when the selection is not a Range, and the check
            // below turns that into a stop message.
            Excel.Range objRange = objWS.Application.Selection as Excel.Range;// 将活动单元格放入到区域变量中
            if (objRange == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // 对数值范围进行限制
            bool blIsTerminateStatusValueSet = true;
            bool blIsTerminateStatusTimesSet = true;
            // A negative terminal value or count means that condition is off. Zero still counts as
            // set, so a count of 0 or 1 writes only the two seed cells.
            if (dTerminalValue < 0)
            {
                blIsTerminateStatusValueSet = false;
            }
            if (nTerminalTimes < 0)
            {
                blIsTerminateStatusTimesSet = false;
            }
            // With both conditions off nothing would bound the output except the iteration cap, so
            // the call is refused.
            if (!blIsTerminateStatusTimesSet && !blIsTerminateStatusValueSet)
            {
                MessageBox.Show("必须设置终止条件，软件才能正常工作。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // If the seeds already cross the terminal value upward, with A1 at or below it and A2
            // above it, there is nothing left to generate.
            if (blIsTerminateStatusValueSet && (A1 <= dTerminalValue && A2 > dTerminalValue))
            {
                MessageBox.Show("前两个参数已满足退出条件。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // A zero A2 would make every later term zero. A1 is only written and checked here; it
            // never enters the recurrence.
            if (A1 == 0 || A2 == 0)
            {
                MessageBox.Show("任一参数均不能为0。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // 开始处理。
            try
            {
                // 针对处理对象的单元格对象。
                if (objRange != null)
                {
                    // Only the top-left cell of the selection anchors the output, so the sequence
                    // can run past the selected area.
                    int nRow = objRange.Row;                                // 首选单元格对应的行号。
                    int nCol = objRange.Column;                             // 首选单元格对应的列号。
                    double dVal = 0;

                    // A single cell or a tall selection fills downward; only a selection with more
                    // columns than rows fills across.
                    if (objRange.Rows.Count >= objRange.Columns.Count)
                    {// 纵向。
                        // 给首项赋值
                        objWS.Cells[nRow, nCol].Value = A1.ToString();
                        objWS.Cells[nRow + 1, nCol].Value = A2.ToString();

                        if (blIsTerminateStatusTimesSet)
                        {// 依赖于终止次数参数。
                            for (int I = 2; I <= nTerminalTimes; I++)
                            {
                                // The Catalan recurrence C(I) = (4I - 2) / (I + 1) * C(I - 1) is
                                // applied to the last written value, held in A2. Starting from A2
                                // = 1: I = 2 gives 6*1/3 = 2, I = 3 gives 10*2/4 = 5, and I = 4
                                // gives 14*5/5 = 14.
                                dVal = ((4 * I - 2) * A2) / (1 + I);
                                // When a terminal value is also set, the loop stops at the first
                                // term that crosses it in either direction relative to the
                                // previous term. That crossing term is not written.
                                if (blIsTerminateStatusValueSet && ((A2 <= dTerminalValue && dVal > dTerminalValue) || (A2 >= dTerminalValue && dVal < dTerminalValue)))
                                {
                                    break;
                                }
                                else
                                {
                                    objWS.Cells[nRow + I, nCol].Value = dVal.ToString();
                                }
                                // A2 now holds the running previous term, used by both the
                                // recurrence and the crossing test.
                                A2 = dVal;
                            }
                        }
                        else
                        {// 依赖于终止数值参数。
                            int I = 1;
                            while (true)
                            {
                                I++;
                                dVal = ((4 * I  - 2) * A2) / (1 + I);
                                // Here only an upward pass of the terminal value stops the loop; a
                                // falling sequence runs until the cap below.
                                if (dVal > dTerminalValue)
                                {
                                    break;
                                }
                                else
                                {
                                    objWS.Cells[nRow + I, nCol].Value = dVal.ToString();
                                }
                                A2 = dVal;
                                // The cap is checked after the write, so terms I = 2 through 101
                                // can be written: at most 100 cells beyond the seeds.
                                if (I > 100)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {// 横向。
                        // 给首项赋值
                        objWS.Cells[nRow, nCol].Value = A1.ToString();
                        // The horizontal layout mirrors the vertical one, using column offsets in
                        // place of row offsets.
                        objWS.Cells[nRow, nCol + 1].Value = A2.ToString();

                        if (blIsTerminateStatusTimesSet)
                        {// 依赖于终止次数参数。
                            for (int I = 2; I <= nTerminalTimes; I++)
                            {
                                dVal = ((4 * I - 2) * A2) / (1 + I);
                                if (blIsTerminateStatusValueSet && ((A2 <= dTerminalValue && dVal > dTerminalValue) || (A2 >= dTerminalValue && dVal < dTerminalValue)))
                                {
                                    break;
                                }
                                else
                                {
                                    objWS.Cells[nRow, nCol + I].Value = dVal.ToString();
                                }
                                A2 = dVal;
                            }
                        }
                        else
                        {// 依赖于终止数值参数。
                            int I = 1;
                            while (true)
                            {
                                I++;
                                dVal = ((4 * I - 2) * A2) / (1 + I);
                                // Unlike the vertical value-mode loop, this one stops on a
                                // crossing in either direction, like the count-mode test.
                                if (blIsTerminateStatusValueSet && ((A2 <= dTerminalValue && dVal > dTerminalValue) || (A2 >= dTerminalValue && dVal < dTerminalValue)))
                                {
                                    break;
                                }
                                else
                                {
                                    objWS.Cells[nRow, nCol + I].Value = dVal.ToString();
                                }
                                A2 = dVal;
                                // The same cap applies as in the vertical layout: at most terms 2
                                // to 101 are written.
                                if (I > 100)
                                {
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception excp)
            {
                // Any exception raised while writing ends the run and shows its message; cells
                // already written keep their values.
                MessageBox.Show(excp.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 生成几何分布数列，这个主要是在表体的时间节点设置中使用到的。
        /// </summary>
        /// <param name="a">概率值，不能为0。</param>
        /// <param name="dTerminalValue">设置的终止条件数值。</param>
        /// <param name="nTerminalTimes">设置的终止条件次数。</param>
        internal static void CreateGeometricDistribution(double a, double dTerminalValue, int nTerminalTimes)
        {
            Excel.Worksheet objWS = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;// 获得工作表
            Excel.Range objRange = objWS.Application.Selection as Excel.Range;                                 // 将活动单元格放入到区域变量中
            if (objRange == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // With a = 0 every term a * (1 - a)^(n - 1) is zero, so the request is refused before
            // any cell is touched.
            if (a == 0)
            {
                MessageBox.Show("几何分布计算中，单位时间内发生预估时间的概率不能为0", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // 对数值范围进行限制
            bool blIsTerminateStatusValueSet = true;
            bool blIsTerminateStatusTimesSet = true;
            // The same convention applies as in the Catalan generator: a negative value turns the
            // condition off, and zero counts as set.
            if (dTerminalValue < 0)
            {
                blIsTerminateStatusValueSet = false;
            }
            if (nTerminalTimes < 0)
            {
                blIsTerminateStatusTimesSet = false;
            }
            if (!blIsTerminateStatusTimesSet && !blIsTerminateStatusValueSet)
            {
                MessageBox.Show("必须设置终止条件，软件才能正常工作。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // 开始处理。
            try
            {
                // 针对处理对象的单元格对象。
                if (objRange != null)
                {
                    int nRow = objRange.Row;                                       // 首选单元格对应的行号。
                    int nCol = objRange.Column;                                    // 首选单元格对应的列号。
                    double dVal = 0;
                    // The first term is P(1) = a, and dPreVal then tracks the previous term for
                    // the crossing test. This first value is written without any check against the
                    // terminal value.
                    double dPreVal = CalcuGeometricDistribution(1, a);

                    if (objRange.Rows.Count >= objRange.Columns.Count)
                    {// 纵向。
                        // 给首项赋值
                        objWS.Cells[nRow, nCol].Value = Convert.ToString(dPreVal);

                        if (blIsTerminateStatusTimesSet)
                        {// 依赖于终止次数参数。
                            for (int I = 2; I <= nTerminalTimes; I++)
                            {
                                dVal = CalcuGeometricDistribution(I, a);
                                // Worked case with a = 0.5 and terminal value 0.1: the terms 0.5,
                                // 0.25 and 0.125 are written. Then 0.0625 falls below 0.1 while
                                // 0.125 was above it, so the loop stops.
                                if (blIsTerminateStatusValueSet && ((dPreVal <= dTerminalValue && dVal > dTerminalValue) || (dPreVal >= dTerminalValue && dVal < dTerminalValue)))
                                {
                                    break;
                                }
                                else
                                {
                                    objWS.Cells[nRow + I - 1, nCol].Value = Convert.ToString(dVal);
                                }
                                dPreVal = dVal;
                            }
                        }
                        else
                        {// 依赖于终止数值参数。
                            int I = 1;
                            while (true)
                            {
                                I++;
                                dVal = CalcuGeometricDistribution(I, a);
                                if (blIsTerminateStatusValueSet && ((dPreVal <= dTerminalValue && dVal > dTerminalValue) || (dPreVal >= dTerminalValue && dVal < dTerminalValue)))
                                {
                                    break;
                                }
                                else
                                {
                                    objWS.Cells[nRow + I - 1, nCol].Value = Convert.ToString(dVal);
                                }
                                dPreVal = dVal;
                                // The cap is checked after the write, so terms up to 101 can
                                // appear.
                                if (I > 100)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {// 横向。
                        // 给首项赋值
                        objWS.Cells[nRow, nCol].Value = Convert.ToString(dPreVal);

                        if (blIsTerminateStatusTimesSet)
                        {// 依赖于终止次数参数。
                            for (int I = 2; I <= nTerminalTimes; I++)
                            {
                                dVal = CalcuGeometricDistribution(I, a);
                                if (blIsTerminateStatusValueSet && ((dPreVal <= dTerminalValue && dVal > dTerminalValue) || (dPreVal >= dTerminalValue && dVal < dTerminalValue)))
                                {
                                    break;
                                }
                                else
                                {
                                    objWS.Cells[nRow, nCol + I - 1].Value = dVal.ToString();
                                }
                                dPreVal = dVal;
                            }
                        }
                        else
                        {// 依赖于终止数值参数。
                            int I = 0;      // 从第0次计算开始
                            while (true)
                            {
                                I++;
                                dVal = CalcuGeometricDistribution(I, a);
                                if (blIsTerminateStatusValueSet && ((dPreVal <= dTerminalValue && dVal > dTerminalValue) || (dPreVal >= dTerminalValue && dVal < dTerminalValue)))
                                {
                                    break;
                                }
                                else
                                {
                                    objWS.Cells[nRow, nCol + I - 1].Value = dVal.ToString();
                                }
                                dPreVal = dVal;
                                if (I > 100)
                                {
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception excp)
            {
                // Errors are reported the same way as in the Catalan generator, and cells already
                // written stay in place.
                MessageBox.Show(excp.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// 计算几何分布的数值。
        /// </summary>
        /// <param name="n">本次计算发生的次数。</param>
        /// <param name="a">概率</param>
        /// <returns>计算后的数值，如果是计算时间，比如按分钟计算，那么这个数值也是分钟。</returns>
        private static double CalcuGeometricDistribution(int n, double a)
        {
            // P(n) = a * (1 - a)^(n - 1), the probability that the first success falls on trial n.
            // For a = 0.2: n = 1 gives 0.2, n = 2 gives 0.16, n = 3 gives 0.128. For a between 0
            // and 1 the terms shrink as n grows; neither n nor a is range-checked here.
            return a * Math.Pow((1 - a), (n-1));
        }
    }
}
