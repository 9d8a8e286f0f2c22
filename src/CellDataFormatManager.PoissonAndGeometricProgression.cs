/*
 * Fills worksheet cells with successive terms of either a Poisson probability sequence or a
 * geometric sequence, starting at the top-left cell of the current Excel selection. Both entry
 * points check their inputs and report problems in error message boxes. They then pick a fill
 * direction from the selection's shape: down a column when it has at least as many rows as
 * columns, otherwise across a row. Filling stops after a term count, when a term crosses a
 * terminal value relative to the previous term, or, when only a terminal value is given, after at
 * most 101 further terms. CalcuPoissonDistribution supplies each Poisson term, while each
 * geometric term is the previous one multiplied by the ratio.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// 单元格式数据化计算逻辑
    /// 该类高度依赖Excel实例
    /// </summary>
    partial class CellDataFormatManager
    {
        /// <summary>
        /// 创建泊松分布
        /// </summary>
        /// <param name="a"></param>
        /// <param name="dTerminalValue"></param>
        /// <param name="nTerminalTimes"></param>
        static internal void CreatePoissonDistribution(double a, double dTerminalValue, int nTerminalTimes)
        {            
            //获取待转换范围
            Worksheet oSheet = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            // Selection is cast with as, so a non-range selection such as a shape or chart yields
            // null and is rejected below instead of throwing.
            Range selection = oSheet.Application.Selection as Range;
            if (selection == null){
                System.Windows.Forms.MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Zero is the only rate rejected here; a negative rate passes straight through to
            // CalcuPoissonDistribution.
            if (a == 0)
            {
                System.Windows.Forms.MessageBox.Show("调和数列首项倒数或公谐差倒数不能为0",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //检查是否设置了终止条件
            bool isSetTerminalValue = true;
            bool isSetTerminalTimes = true;
            // A negative terminal value or count means "not set"; zero is a valid setting for
            // both.
            if (dTerminalValue < 0d)
            {
                isSetTerminalValue = false;
            }
            if (nTerminalTimes < 0)
            {
                isSetTerminalTimes = false;
            }
            // With neither stop rule set, the method returns before anything is written.
            if (!isSetTerminalTimes && !isSetTerminalValue)
            {
                System.Windows.Forms.MessageBox.Show("必须设置终止条件，软件才能正常工作。",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            double tmp = 0d;
            //开始初次计算
            try
            {
                if (selection != null)
                {
                    // Only the top-left cell anchors the output; the selection's size does not
                    // limit how many cells are written, so cells beyond it can be overwritten.
                    int nStart_r = selection.Row;
                    int nStart_c = selection.Column;
                    // A single cell has one row and one column, so it takes this downward branch.
                    if (selection.Rows.Count >= selection.Columns.Count)//检查是否为多行单列
                    {
                        // Term 0 is e^-a and is written before any stop test, so a run that
                        // reaches this point writes at least one value; from here on A1 holds the
                        // previous term, not a first term.
                        double A1 = CalcuPoissonDistribution(0, a); //首次计算泊松分布值
                        oSheet.Cells[nStart_r, nStart_c].Value = Convert.ToString(A1);
                        
                        //开始循环计算
                        if (isSetTerminalTimes)//设置了终止计数
                        {
                            // With a count set, terms 1 to nTerminalTimes follow term 0, giving up
                            // to nTerminalTimes+1 cells; a count of 3 fills four cells and a count
                            // of 0 fills only term 0.
                            for (int n = 1; n <= nTerminalTimes; n++)
                            {
                                tmp = CalcuPoissonDistribution(n, a); 
                                if (isSetTerminalValue)
                                { 
                                    // Stops when the new term crosses the terminal value from the
                                    // previous term's side, and the crossing term itself is not
                                    // written. A term landing exactly on the value does not stop
                                    // the loop. For example, with a=2 and terminal 0.2, p0≈0.135
                                    // is written and p1≈0.271 crosses upward, so the loop stops
                                    // there.
                                    if(((A1 <= dTerminalValue) && (tmp > dTerminalValue)) ||
                                        ((A1 >= dTerminalValue) && (tmp < dTerminalValue)))
                                    {
                                        break;
                                    } 
                                }
                                //将数值录入指定单元格
                                oSheet.Cells[nStart_r + n, nStart_c].Value = Convert.ToString(tmp);
                                A1 = tmp; //保存前值用以建立比较区间    
                            }
                        }
                        else//仅使用了范围值
                        {
                            int count = 0; //用于控制循环计数
                            // The body runs for count 1 through 101 unless a crossing breaks it
                            // first, which caps the output at 102 cells including term 0.
                            do
                            {
                                count++;
                                tmp = CalcuPoissonDistribution(count, a); 
                                // No isSetTerminalValue guard is needed, because reaching this
                                // branch means the count is unset and the early return has ensured
                                // that a terminal value is set.
                                if(((A1 <= dTerminalValue) && (tmp > dTerminalValue)) ||
                                    ((A1 >= dTerminalValue) && (tmp < dTerminalValue)))
                                {
                                    break;
                                }
                                //将数值录入指定单元格
                                oSheet.Cells[nStart_r + count, nStart_c].Value = Convert.ToString(tmp);
                                A1 = tmp; //保存前值用以建立比较区间
                            }while (count <= 100);
                        }
                    }
                    else//单行多列
                    {
                        // Same sequence and stop rules as the column branch, but the values are
                        // written across the row from the anchor cell.
                        double A1 = CalcuPoissonDistribution(0, a); //首次计算泊松分布值
                        oSheet.Cells[nStart_r, nStart_c].Value = Convert.ToString(A1);
                        //开始循环计算
                        if (isSetTerminalTimes)//设置了终止计数
                        {
                            for (int n = 1; n <= nTerminalTimes; n++)
                            {
                                tmp = CalcuPoissonDistribution(n, a); 
                                if (isSetTerminalValue)
                                { 
                                    if(((A1 <= dTerminalValue) && (tmp > dTerminalValue)) ||
                                        ((A1 >= dTerminalValue) && (tmp < dTerminalValue)))
                                    {
                                        break;
                                    } 
                                }
                                //将数值录入指定单元格
                                oSheet.Cells[nStart_r, nStart_c + n].Value = tmp.ToString();
                                A1 = tmp; //保存前值用以建立比较区间    
                            }
                        }
                        else//仅使用了范围值
                        {
                            int count = 0; //用于控制循环计数
                            do
                            {
                                count++;
                                tmp = CalcuPoissonDistribution(count, a);
                                if (((A1 <= dTerminalValue) && (tmp > dTerminalValue)) ||
                                    ((A1 >= dTerminalValue) && (tmp < dTerminalValue)))
                                {
                                    break;
                                }
                                //将数值录入指定单元格
                                oSheet.Cells[nStart_r, nStart_c + count].Value = tmp.ToString();
                                A1 = tmp; //保存前值用以建立比较区间  
                            } while (count <= 100);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure during the fill ends it with a message box instead of rethrowing;
                // cells already written keep their values.
                System.Windows.Forms.MessageBox.Show(e.Message,
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 计算第n项泊松分布值
        /// </summary>
        /// <param name="n"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private static double CalcuPoissonDistribution(int n, double a)
        {
            // Returns e^-a * a^n / n!, building the factorial in a double, where n=0 leaves it at
            // 1 so the result is e^-a. Example: a=2, n=2 gives 0.1353*4/2 ≈ 0.2707.
            double Fac = 1;
            //求阶乘
            for (int i = 1; i <= n; i++)
            {
                Fac *= i;
            }
            // 前项作为常系数;p(k) = e^(-1 * k) * (k^x / x!), 其中k就是a
            return Math.Pow(Math.E, -1 * a) * Math.Pow(a, n) / Fac;
        }

        /// <summary>
        /// 创建等比数列
        /// </summary>
        /// <param name="A1"></param>
        /// <param name="a"></param>
        /// <param name="dTerminalValue"></param>
        /// <param name="nTerminalTimes"></param>
        static internal void CreateGeometricProgression(double A1, double a, double dTerminalValue, int nTerminalTimes)
        {
            //获取待转换范围
            Worksheet oSheet = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            Range selection = oSheet.Application.Selection as Range;
            if (selection == null)
            {
                System.Windows.Forms.MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Apart from the check on the first term, this method uses the same selection and
            // stop-rule checks as the Poisson fill.
            if (A1 == 0)
            {
                System.Windows.Forms.MessageBox.Show("等比数列首项不能为0",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only a zero ratio is rejected; a negative ratio gives terms of alternating sign,
            // which can trip the crossing test early, as with 3 then -6 against a terminal value
            // of 1.
            if (a == 0)
            {
                System.Windows.Forms.MessageBox.Show("等比数列公比不能为0",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //检查是否设置了终止条件
            bool isSetTerminalValue = true;
            bool isSetTerminalTimes = true;
            if (dTerminalValue < 0d)
            {
                isSetTerminalValue = false;
            }
            if (nTerminalTimes < 0)
            {
                isSetTerminalTimes = false;
            }
            if (!isSetTerminalTimes && !isSetTerminalValue)
            {
                System.Windows.Forms.MessageBox.Show("必须设置终止条件，软件才能正常工作。",
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            double tmp = 0d;
            //开始初次计算
            try
            {
                if (selection != null)
                {
                    int nStart_r = selection.Row;
                    int nStart_c = selection.Column;
                    if (selection.Rows.Count >= selection.Columns.Count)//检查是否为多行单列
                    {
                        // The first term is written as a number, while later terms are written as
                        // strings.
                        oSheet.Cells[nStart_r, nStart_c].Value = A1;

                        //开始循环计算
                        if (isSetTerminalTimes)//设置了终止计数
                        {
                            // Here nTerminalTimes counts the first term too: n starts at 2 and
                            // lands at offset n-1. So A1=3, a=2 with a count of 4 fills 3, 6, 12
                            // and 24, while a count of 0 or 1 writes only the first term.
                            for (int n = 2; n <= nTerminalTimes; n++)
                            {
                                // A1 is overwritten with each new term, so tmp is always the
                                // previous term times the ratio.
                                tmp = A1 * a;
                                if (isSetTerminalValue)
                                {
                                    // Example: A1=3, a=2, terminal 10. The term 6 is written, then
                                    // 12 crosses 10 upward and the loop stops, leaving 3 and 6
                                    // filled.
                                    if (((A1 <= dTerminalValue) && (tmp > dTerminalValue)) ||
                                        ((A1 >= dTerminalValue) && (tmp < dTerminalValue)))
                                    {
                                        break;
                                    }
                                }
                                //将数值录入指定单元格
                                oSheet.Cells[nStart_r + n - 1, nStart_c].Value = Convert.ToString(tmp);
                                A1 = tmp; //保存前值用以建立比较区间    
                            }
                        }
                        else//仅使用了范围值
                        {
                            int count = 0; //用于控制循环计数
                            // Offsets here are count, 1 to 101, so with only a terminal value up
                            // to 101 terms follow the first. A ratio of 1 never crosses, so it
                            // fills all 102 cells.
                            do
                            {
                                count++;
                                tmp = A1 * a;
                                if (((A1 <= dTerminalValue) && (tmp > dTerminalValue)) ||
                                    ((A1 >= dTerminalValue) && (tmp < dTerminalValue)))
                                {
                                    break;
                                }
                                //将数值录入指定单元格
                                oSheet.Cells[nStart_r + count, nStart_c].Value = Convert.ToString(tmp);
                                A1 = tmp; //保存前值用以建立比较区间
                            } while (count <= 100);
                        }
                    }
                    else//单行多列
                    {
                        // Row-wise mirror of the column branch, using column offset n-1 when a
                        // count is set and count when only a terminal value is set.
                        oSheet.Cells[nStart_r, nStart_c].Value = A1;
                        //开始循环计算
                        if (isSetTerminalTimes)//设置了终止计数
                        {
                            for (int n = 2; n <= nTerminalTimes; n++)
                            {
                                tmp = A1 * a;
                                if (isSetTerminalValue)
                                {
                                    if (((A1 <= dTerminalValue) && (tmp > dTerminalValue)) ||
                                        ((A1 >= dTerminalValue) && (tmp < dTerminalValue)))
                                    {
                                        break;
                                    }
                                }
                                //将数值录入指定单元格
                                oSheet.Cells[nStart_r, nStart_c + n - 1].Value = tmp.ToString();
                                A1 = tmp; //保存前值用以建立比较区间    
                            }
                        }
                        else//仅使用了范围值
                        {
                            int count = 0; //用于控制循环计数
                            do
                            {
                                count++;
                                tmp = A1 * a;
                                if (((A1 <= dTerminalValue) && (tmp > dTerminalValue)) ||
                                    ((A1 >= dTerminalValue) && (tmp < dTerminalValue)))
                                {
                                    break;
                                }
                                //将数值录入指定单元格
                                oSheet.Cells[nStart_r, nStart_c + count].Value = tmp.ToString();
                                A1 = tmp; //保存前值用以建立比较区间  
                            } while (count <= 100);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures inside the fill are shown rather than rethrown, and cells written
                // before the failure keep their values.
                System.Windows.Forms.MessageBox.Show(e.Message,
                    Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
