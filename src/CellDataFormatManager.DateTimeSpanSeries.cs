/*
 * Fills worksheet cells with a text series of date-times that runs from a start toward an end at a
 * fixed step of days, hours or minutes. Each of the three series methods reads the active sheet
 * and the current selection, rejects bad input with an error box, and then writes formatted values
 * starting at the selection's top-left cell. It writes downward when the selection is at least as
 * tall as it is wide, and rightward otherwise. Every value is turned into text by GetDTStr, which
 * maps a style number to a pattern and puts a Chinese weekday name where the pattern asks for one.
 * The methods share no state, so each call stands alone.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// Excel单元格内容格式管理
    /// </summary>
    partial class CellDataFormatManager
    {
        /// <summary>
        /// 创建指定时间段内按日方式产生的时间序列
        /// </summary>
        /// <param name="StartDT">时间段的起始时间</param>
        /// <param name="EndDT">时间段的终结时间</param>
        /// <param name="nIntervalDays">时间序列的增长间隔天数</param>
        /// <param name="nFormatStyle">单元格显示格式样式</param>
        internal static void CreateDTSpanDaysSerialNo(DateTime StartDT,DateTime EndDT,int nIntervalDays,int nFormatStyle)
        {
            // The series goes to whichever sheet is active when the call is made, and the
            // selection is read through that sheet's Application and cast to a Range.
            Excel.Worksheet worksheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            Excel.Range rSelectedCell = (Excel.Range)worksheet.Application.Selection;

            if( rSelectedCell==null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A zero step would never move toward the end, so it is refused before any cell is
            // written.
            if(nIntervalDays==0)
            {
                MessageBox.Show("如果以间隔天数作为时间序列产生的条件，间隔天数本身不能为0", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The span is measured in fractional days, so a span of 1.5 days with a step of 2 is
            // refused, while a span of exactly 2 days passes. Absolute values let a backward
            // series (end before start, negative step) pass the same test.
            TimeSpan ts = EndDT.Subtract(StartDT);
            if(StartDT.CompareTo(EndDT)==0 || Math.Abs(ts.TotalDays) < Math.Abs(nIntervalDays))
            {
                MessageBox.Show("如果以间隔天数作为时间序列产生的条件，开始时间与结束时间不能为同一天，且间隔不能小于产生序列的间隔天数", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // DateTime.CompareTo gives a negative, zero or positive result. The product is
            // positive only when a start after the end has a positive step, or a start before the
            // end has a negative step. Both of those move away from the end.
            if (StartDT.CompareTo(EndDT) * nIntervalDays > 0)
            {
                MessageBox.Show("如果以间隔天数作为时间序列产生的条件，开始时间加上间隔天数应当趋近结束时间", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (rSelectedCell != null)
                {
                    // Row and Column give the top-left cell of the selection, so a multi-cell
                    // selection only sets the starting point and the direction, not how many cells
                    // are filled.
                    int rStartRowIndex = rSelectedCell.Row;
                    int rStartColIndex = rSelectedCell.Column;

                    // dtnext holds the value to write at the current step and dtthis the value
                    // just written. Both start at StartDT, so the first cell holds the start
                    // itself.
                    DateTime dtthis = StartDT;
                    DateTime dtnext = StartDT;

                    int nRow;
                    // A single cell, or a selection at least as tall as it is wide, fills
                    // downward; a wider selection fills rightward.
                    if (rSelectedCell.Rows.Count >= rSelectedCell.Columns.Count)
                    {
                        // The loop writes at most 256 cells, plus one more if the end lands
                        // exactly on the last step. A longer series stops there without any
                        // message.
                        for (nRow = 0; nRow <= 255; ++nRow)
                        {
                            // The leading apostrophe makes Excel store the formatted string as
                            // text rather than parsing it back into a date.
                            worksheet.Cells[rStartRowIndex + nRow, rStartColIndex].Value = "'" + GetDTStr(dtnext, nFormatStyle);

                            dtthis = dtnext;
                            dtnext = dtthis.AddDays(nIntervalDays);

                            // When the next step lands exactly on the end, the end is written in
                            // the following cell and the loop stops. Example with start D, end
                            // D+4, step 2: the loop writes D and D+2, then D+4 equals the end and
                            // fills the third cell.
                            if (dtnext.CompareTo(EndDT) == 0)
                            {
                                worksheet.Cells[rStartRowIndex + (nRow + 1), rStartColIndex].Value = "'" + GetDTStr(dtnext, nFormatStyle);
                                break;
                            }
                            else
                            {
                                // If the last written value and the next one lie on opposite sides
                                // of the end, the next step would overshoot, so the end itself is
                                // not written. Example with start D, end D+5, step 2: D, D+2 and
                                // D+4 are written, then D+6 passes the end and the loop stops
                                // after three cells.
                                if (dtthis.CompareTo(EndDT) * dtnext.CompareTo(EndDT) < 0) break;
                            }
                        }// End For

                    }
                    else
                    {
                        // This is the same walk with rows and columns swapped, so each step moves
                        // one column to the right.
                        for (nRow = 0; nRow <= 255; ++nRow)
                        {
                            worksheet.Cells[rStartRowIndex, rStartColIndex + nRow].Value = "'" + GetDTStr(dtnext, nFormatStyle);

                            // With a negative step the series counts down: start D+4, end D, step
                            // -2 writes D+4, D+2 and then D, which matches the end exactly.
                            dtthis = dtnext;
                            dtnext = dtthis.AddDays(nIntervalDays);
                            if (dtnext.CompareTo(EndDT) == 0)
                            {
                                worksheet.Cells[rStartRowIndex, rStartColIndex + (nRow + 1)].Value = "'" + GetDTStr(dtnext, nFormatStyle);
                                break;
                            }
                            else
                            {
                                if (dtthis.CompareTo(EndDT) * dtnext.CompareTo(EndDT) < 0) break;
                            }
                        }// End For
                    }// End if
                }
            }// End Try
            catch(Exception ex)
            {
                // Any error raised while writing is shown to the user rather than rethrown, and
                // cells written before the error stay filled.
                MessageBox.Show(ex.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }// CreateDTSpanDaysSerialNo

        /// <summary>
        /// 获得某个日期型变量值的字符串，该字符串根据指定式样转换格式
        /// </summary>
        /// <param name="dt">日期型变量值</param>
        /// <param name="nFormatStyle">显示格式要求</param>
        /// <returns>转换格式后的日期变量值字符串</returns>
        private static string GetDTStr(DateTime dt,int nFormatStyle)
        {
            string temp;
            string strDefFormat;
            // The names are in DayOfWeek order, where Sunday is 0, so the numeric day value picks
            // its name directly.
            string[] weekdays = new string[] { "星期日", "星期一", "星期二", "星期三","星期四", "星期五", "星期六" };
            // Styles 0 to 8 each choose a pattern, and any other number falls back to the same
            // pattern as style 6. An @ in a pattern marks where the weekday name goes.
            switch(nFormatStyle)
            {
                case 0:
                    strDefFormat = "yyyy年MM月dd日 HH时mm分";
                    break;
                case 1:
                    strDefFormat = "yyyy-MM-dd HH:mm";
                    break;
                case 2:
                    strDefFormat = "yyyy年MM月dd日";
                    break;
                case 3:
                    strDefFormat = "yyyy-MM-dd";
                    break;
                case 4:
                    strDefFormat = "MM/dd";
                    break;
                case 5:
                    strDefFormat = "HH:mm";
                    break;
                case 6:
                    strDefFormat = "yyyy年MM月dd日 @ HH时mm分";
                    break;
                case 7:
                    strDefFormat = "yyyy年MM月dd日 @";
                    break;
                case 8:
                    strDefFormat = "@";
                    break;
                default:
                    strDefFormat = "yyyy年MM月dd日 @ HH时mm分";
                    break;
            }// End Switch

            // DateTime.ToString copies the @ and the Chinese unit characters through unchanged,
            // and the @ is then replaced by the weekday name. The / and : in styles 1, 4 and 5
            // become the current culture's separators, because no format provider is passed. Style
            // 8 skips formatting and returns the weekday name alone.
            if (nFormatStyle != 8) temp = dt.ToString(strDefFormat).Replace("@", weekdays[Convert.ToInt32(dt.DayOfWeek)]);
            else
                temp = weekdays[Convert.ToInt32(dt.DayOfWeek)];

            return temp;
        }// GetDTStr

        /// <summary>
        /// 创建指定时间段内按小时方式产生的时间序列
        /// </summary>
        /// <param name="StartDT">时间段的起始时间</param>
        /// <param name="EndDT">时间段的终结时间</param>
        /// <param name="nIntervalHours">时间序列的增长间隔小时数</param>
        /// <param name="nFormatStyle">单元格显示格式样式</param>
        internal static void CreateDTSpanHoursSerialNo(DateTime StartDT, DateTime EndDT, int nIntervalHours, int nFormatStyle)
        {
            // The checks and the fill walk match the day series; only the span unit and the step
            // are in hours.
            Excel.Worksheet worksheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            Excel.Range rSelectedCell = (Excel.Range)worksheet.Application.Selection;

            if (rSelectedCell == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (nIntervalHours == 0)
            {
                MessageBox.Show("如果以间隔小时数作为时间序列产生的条件，间隔小时数本身不能为0", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TimeSpan ts = EndDT.Subtract(StartDT);
            // The span is measured in fractional hours, so a start and end 90 minutes apart with a
            // step of 2 hours is refused.
            if (StartDT.CompareTo(EndDT) == 0 || Math.Abs(ts.TotalHours) < Math.Abs(nIntervalHours))
            {
                MessageBox.Show("如果以间隔小时数作为时间序列产生的条件，开始时间与结束时间不能为同一天，且间隔不能小于产生序列的间隔小时数", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The same sign test as the day series refuses a step that points away from the end.
            if (StartDT.CompareTo(EndDT) * nIntervalHours > 0)
            {
                MessageBox.Show("如果以间隔小时数作为时间序列产生的条件，开始时间加上间隔小时数应当趋近结束时间", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (rSelectedCell != null)
                {
                    int rStartRowIndex = rSelectedCell.Row;
                    int rStartColIndex = rSelectedCell.Column;

                    DateTime dtthis = StartDT;
                    DateTime dtnext = StartDT;
                    int nRow;
                    if (rSelectedCell.Rows.Count >= rSelectedCell.Columns.Count)
                    {
                        // Example with start at hour H, end H+6, step 3: the loop writes H and
                        // H+3, then H+6 equals the end and fills the third cell below.
                        for (nRow = 0; nRow <= 255; ++nRow)
                        {
                            worksheet.Cells[rStartRowIndex + nRow, rStartColIndex].Value = "'" + GetDTStr(dtnext, nFormatStyle);

                            dtthis = dtnext;
                            dtnext = dtthis.AddHours(nIntervalHours);

                            if (dtnext.CompareTo(EndDT) == 0)
                            {
                                worksheet.Cells[rStartRowIndex + (nRow + 1), rStartColIndex].Value = "'" + GetDTStr(dtnext, nFormatStyle);
                                break;
                            }
                            else
                            {
                                // If the next step would jump past the end, the loop stops without
                                // writing the end.
                                if (dtthis.CompareTo(EndDT) * dtnext.CompareTo(EndDT) < 0) break;
                            }
                        }// End For
                    }
                    else
                    {
                        for (nRow = 0; nRow <= 255; ++nRow)
                        {
                            worksheet.Cells[rStartRowIndex, rStartColIndex + nRow].Value = "'" + GetDTStr(dtnext, nFormatStyle);

                            dtthis = dtnext;
                            dtnext = dtthis.AddHours(nIntervalHours);
                            if (dtnext.CompareTo(EndDT) == 0)
                            {
                                worksheet.Cells[rStartRowIndex, rStartColIndex + (nRow + 1)].Value = "'" + GetDTStr(dtnext, nFormatStyle);
                                break;
                            }
                            else
                            {
                                if (dtthis.CompareTo(EndDT) * dtnext.CompareTo(EndDT) < 0) break;
                            }
                        }// End For
                    }// End if
                }
            }// End Try
            catch (Exception ex)
            {
                // Errors during writing are shown rather than rethrown, and earlier cells keep
                // their values.
                MessageBox.Show(ex.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }// CreateDTSpanHoursSerialNo

        /// <summary>
        /// 创建指定时间段内按分钟方式产生的时间序列
        /// </summary>
        /// <param name="StartDT">时间段的起始时间</param>
        /// <param name="EndDT">时间段的终结时间</param>
        /// <param name="nIntervalMinutes">时间序列的增长间隔分钟数</param>
        /// <param name="nFormatStyle">单元格显示格式样式</param>
        internal static void CreateDTSpanMinutesSerialNo(DateTime StartDT, DateTime EndDT, int nIntervalMinutes, int nFormatStyle)
        {
            // The checks and the fill walk match the day and hour series, counted in minutes.
            Excel.Worksheet worksheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            Excel.Range rSelectedCell = (Excel.Range)worksheet.Application.Selection;

            if (rSelectedCell == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (nIntervalMinutes == 0)
            {
                MessageBox.Show("如果以间隔分钟数作为时间序列产生的条件，间隔分钟数本身不能为0", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TimeSpan ts = EndDT.Subtract(StartDT);
            // The span is measured in fractional minutes, so a start and end 30 seconds apart with
            // a step of 1 minute is refused.
            if (StartDT.CompareTo(EndDT) == 0 || Math.Abs(ts.TotalMinutes) < Math.Abs(nIntervalMinutes))
            {
                MessageBox.Show("如果以间隔小时数作为时间序列产生的条件，开始时间与结束时间不能为同一天，且间隔不能小于产生序列的间隔分钟数", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (StartDT.CompareTo(EndDT) * nIntervalMinutes > 0 )
            {
                MessageBox.Show("如果以间隔小时数作为时间序列产生的条件，开始时间加上间隔小时数应当趋近结束时间", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (rSelectedCell != null)
                {
                    int rStartRowIndex = rSelectedCell.Row;
                    int rStartColIndex = rSelectedCell.Column;

                    DateTime dtthis = StartDT;
                    DateTime dtnext = StartDT;
                    int nRow;
                    if (rSelectedCell.Rows.Count >= rSelectedCell.Columns.Count)
                    {
                        // Example with start M, end M+25, step 10: M, M+10 and M+20 are written,
                        // then M+30 passes the end and the loop stops after three cells.
                        for (nRow = 0; nRow <= 255; ++nRow)
                        {
                            worksheet.Cells[rStartRowIndex + nRow, rStartColIndex].Value = "'" + GetDTStr(dtnext, nFormatStyle);

                            dtthis = dtnext;
                            dtnext = dtthis.AddMinutes(nIntervalMinutes);
                          
                            if (dtnext.CompareTo(EndDT) == 0)
                            {
                                worksheet.Cells[rStartRowIndex + (nRow + 1), rStartColIndex].Value = "'" + GetDTStr(dtnext, nFormatStyle);
                                break;
                            }
                            else
                            {
                                if (dtthis.CompareTo(EndDT) * dtnext.CompareTo(EndDT) < 0) break;
                            }
               
                        }// End For
                    }
                    else
                    {
                        // This is the rightward walk, with one column per step and the same end
                        // tests as the downward branch.
                        for (nRow = 0; nRow <= 255; ++nRow)
                        {
                            worksheet.Cells[rStartRowIndex, rStartColIndex + nRow].Value = "'" + GetDTStr(dtnext, nFormatStyle);

                            dtthis = dtnext;
                            dtnext = dtthis.AddMinutes(nIntervalMinutes);
                            if (dtnext.CompareTo(EndDT) == 0)
                            {
                                worksheet.Cells[rStartRowIndex, rStartColIndex + (nRow + 1)].Value = "'" + GetDTStr(dtnext, nFormatStyle);
                                break;
                            }
                            else
                            {
                                if (dtthis.CompareTo(EndDT) * dtnext.CompareTo(EndDT) < 0) break;
                            }
                        }// End For
                    }// End if
                }
            }// End Try
            catch (Exception ex)
            {
                // Errors during writing are shown to the user, and cells already written are left
                // in place.
                MessageBox.Show(ex.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }// CreateDTSpanMinutesSerialNo
    }// class CellDataFormatManager
}
