/*
 * Fills worksheet cells with a run of dates between two days, keeping only the days that a
 * caller-supplied mask allows, either by day of month (31 entries) or by day of week (7 entries).
 * Both methods take the active sheet and the selection from the add-in's Excel application and
 * check their inputs, showing a message box and returning if a check fails. They then walk one day
 * at a time from the start date towards the end date. Each kept date is written as text into
 * consecutive cells with no gaps, starting at the selection's top-left cell and running down a
 * column or across a row, depending on the selection's shape. Exceptions raised while writing are
 * caught and shown in a message box rather than passed to the caller.
 */
namespace NortaBex
{
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Windows.Forms;

    internal partial class CellDataFormatManager
    {
        /// <summary>
        /// 根据日期范围产生系列日期</summary>
        /// <paramname="StartDT">开始时间</param>
        /// <paramname="EndDT">结束时间</param>
        /// <paramname="strDate">日期范围数组，31个单元格</param>
        /// <paramname="nFormatStyle">日期格式类型</param>
        internal static void CreateDTSelectedDaysSerialNo(DateTime StartDT, DateTime EndDT, string[] strDate, int nFormatStyle)
        {
            // Only the top-left cell and the shape of the current selection are used. The size of
            // the selection does not limit how many cells are written.
            Worksheet activeSheet = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            Range selection = activeSheet.Application.Selection;
            if (selection == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (strDate.Length != 31)
            {
                MessageBox.Show("如果以每月固定日期作为时间序列产生的条件，数组长度只能为31", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Equal dates are rejected here and a later start date below, so the walk always
                // begins strictly before EndDT.
                if (StartDT.CompareTo(EndDT) == 0)
                {
                    MessageBox.Show("如果以每月固定日期作为时间序列产生的条件，那么开始时间与结束时间不能为同一天", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (StartDT.CompareTo(EndDT) > 0)
                {
                    MessageBox.Show("如果以每月固定日期作为时间序列产生的条件，开始日期不能晚于结束日期", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    try
                    {
                        if (selection != null)
                        {
                            int row = selection.Row;
                            int column = selection.Column;
                            // previous and current bracket each one-day step. The loop condition
                            // compares both with EndDT to detect when the walk reaches or crosses
                            // the end.
                            DateTime previous = StartDT;
                            DateTime current = StartDT;
                            int offset;
                            // A selection at least as tall as it is wide, including a single cell,
                            // fills downward. A wider selection fills to the right.
                            if (selection.Rows.Count >= selection.Columns.Count)
                            {
                                offset = 0;
                                // The loop repeats while previous and current are on the same side
                                // of EndDT, so their CompareTo product is not negative. If EndDT
                                // has a time of day, current steps past it without ever equalling
                                // it: the last midnight before EndDT is written, then the product
                                // turns negative and the loop ends. The loop is not re-entered
                                // once offset passes 255.
                                do
                                {
                                    // strDate is indexed by day of month minus one, so the 31st
                                    // uses index 30. A value of zero or more keeps the date, and a
                                    // negative value skips it without leaving an empty cell. A
                                    // non-numeric entry throws, and the catch below reports it.
                                    if (Convert.ToInt32(strDate[current.Day - 1]) >= 0)
                                    {
                                        // The leading apostrophe makes Excel keep the string
                                        // GetDTStr returns as text instead of converting it to a
                                        // date value.
                                        activeSheet.Cells[row + offset, column].Value = "'" + GetDTStr(current, nFormatStyle);
                                        offset++;
                                    }
                                    previous = current;
                                    current = previous.AddDays(1.0);
                                    // When the next day is exactly EndDT, it is checked and
                                    // written here before the loop exits, so the end date is
                                    // included. Example: 30 Jan to 2 Feb with only index 0
                                    // negative writes 30 Jan, 31 Jan and 2 Feb into three
                                    // consecutive cells and skips 1 Feb.
                                    if (current.CompareTo(EndDT) == 0)
                                    {
                                        if (Convert.ToInt32(strDate[current.Day - 1]) >= 0)
                                        {
                                            activeSheet.Cells[row + offset, column].Value = "'" + GetDTStr(current, nFormatStyle);
                                            offset++;
                                        }
                                        break;
                                    }
                                }
                                while (((previous.CompareTo(EndDT) * current.CompareTo(EndDT)) >= 0) && (offset <= 255));
                            }
                            else
                            {
                                // This branch mirrors the vertical one, but it advances the column
                                // instead of the row.
                                offset = 0;
                                do
                                {
                                    if (Convert.ToInt32(strDate[current.Day - 1]) >= 0)
                                    {
                                        activeSheet.Cells[row, column + offset].Value = "'" + GetDTStr(current, nFormatStyle);
                                        offset++;
                                    }
                                    previous = current;
                                    current = previous.AddDays(1.0);
                                    if (current.CompareTo(EndDT) == 0)
                                    {
                                        if (Convert.ToInt32(strDate[current.Day - 1]) >= 0)
                                        {
                                            activeSheet.Cells[row, column + offset].Value = "'" + GetDTStr(current, nFormatStyle);
                                            offset++;
                                        }
                                        break;
                                    }
                                }
                                while (((previous.CompareTo(EndDT) * current.CompareTo(EndDT)) >= 0) && (offset <= 255));
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Any failure while writing, such as a bad mask entry, stops the fill at
                        // that point. Cells written before the failure stay as they are.
                        MessageBox.Show(exception.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// 根据日期范围产生系列日期</summary>
        /// <paramname="StartDT">开始时间</param>
        /// <paramname="EndDT">结束时间</param>
        /// <paramname="strDate">工作日时间数组，7</param>
        /// <paramname="nFormatStyle">日期格式类型</param>
        internal static void CreateDTSelectedWeekDaysSerialNo(DateTime StartDT, DateTime EndDT, string[] strDate, int nFormatStyle)
        {
            // This method matches CreateDTSelectedDaysSerialNo step for step, except that the mask
            // has 7 entries and is looked up by day of week.
            Worksheet activeSheet = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;
            Range selection = activeSheet.Application.Selection;
            if (selection == null)
            {
                MessageBox.Show("需要首先选中待转换单元格，转换操作才能正常执行", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (strDate.Length != 7)
            {
                // The mask must have exactly one entry per day of the week. Any other length is
                // rejected before any cell is touched.
                MessageBox.Show("如果以每个星期的固定日期作为时间序列产生的条件，数组长度只能为7", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (StartDT.CompareTo(EndDT) == 0)
                {
                    MessageBox.Show("如果以每个星期的固定日期作为时间序列产生的条件，那么开始时间与结束时间不能为同一天", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (StartDT.CompareTo(EndDT) > 0)
                {
                    MessageBox.Show("如果以每个星期的固定日期作为时间序列产生的条件，开始日期不能晚于结束日期", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    try
                    {
                        if (selection != null)
                        {
                            int row = selection.Row;
                            int column = selection.Column;
                            DateTime previous = StartDT;
                            DateTime current = StartDT;
                            int offset;
                            // As in the day-of-month method, a single cell or a tall selection
                            // fills downward and a wide selection fills to the right.
                            if (selection.Rows.Count >= selection.Columns.Count)
                            {
                                offset = 0;
                                do
                                {
                                    // DayOfWeek converts to 0 for Sunday through 6 for Saturday,
                                    // so strDate[0] controls Sundays. A negative value skips that
                                    // weekday, and zero or more keeps it.
                                    if (Convert.ToInt32(strDate[Convert.ToInt32(current.DayOfWeek)]) >= 0)
                                    {
                                        activeSheet.Cells[row + offset, column].Value = "'" + GetDTStr(current, nFormatStyle);
                                        offset++;
                                    }
                                    previous = current;
                                    current = previous.AddDays(1.0);
                                    // Reaching EndDT exactly writes the end date if its weekday is
                                    // kept, then leaves the loop. Example: Friday to the next
                                    // Monday with the Saturday and Sunday entries negative writes
                                    // Friday and Monday into two adjacent cells.
                                    if (current.CompareTo(EndDT) == 0)
                                    {
                                        if (Convert.ToInt32(strDate[Convert.ToInt32(current.DayOfWeek)]) >= 0)
                                        {
                                            activeSheet.Cells[row + offset, column].Value = "'" + GetDTStr(current, nFormatStyle);
                                            offset++;
                                        }
                                        break;
                                    }
                                }
                                while (((previous.CompareTo(EndDT) * current.CompareTo(EndDT)) >= 0) && (offset <= 255));
                            }
                            else
                            {
                                // The horizontal fill writes along the selection's first row,
                                // starting at its leftmost column.
                                offset = 0;
                                do
                                {
                                    if (Convert.ToInt32(strDate[Convert.ToInt32(current.DayOfWeek)]) >= 0)
                                    {
                                        activeSheet.Cells[row, column + offset].Value = "'" + GetDTStr(current, nFormatStyle);
                                        offset++;
                                    }
                                    previous = current;
                                    current = previous.AddDays(1.0);
                                    if (current.CompareTo(EndDT) == 0)
                                    {
                                        if (Convert.ToInt32(strDate[Convert.ToInt32(current.DayOfWeek)]) >= 0)
                                        {
                                            activeSheet.Cells[row, column + offset].Value = "'" + GetDTStr(current, nFormatStyle);
                                            offset++;
                                        }
                                        break;
                                    }
                                }
                                while (((previous.CompareTo(EndDT) * current.CompareTo(EndDT)) >= 0) && (offset <= 255));
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // The error message is shown and the method returns. Dates already written
                        // are left on the sheet.
                        MessageBox.Show(exception.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }
    }
}
