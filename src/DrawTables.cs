/*
 * Builds two kinds of timeline grids as new sheets in the add-in's active Excel workbook: a
 * schedule grid stepped by a fixed number of days, and an attendance grid stepped by day and
 * limited to chosen weekdays. Each Draw method adds the sheet, sets row heights and the fixed left
 * columns, estimates the last timeline column to size widths and merge the title row, then calls a
 * timeline builder. The builder writes year blocks in row 2, month blocks in row 3 and day numbers
 * in row 4, and returns the real last column, which the caller then uses for the borders. GetPosEx
 * converts a date into a horizontal offset on a span-based timeline, and DaysEnd and
 * CompareColIndex are helpers for month ends and column names. Column letters come from
 * ETManager.GetColumnNameByNum throughout.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    class DrawTables
    {
        /// <summary>
        /// Data rows are 5 to rows + 4, below the title row and three header rows. spanDays is used
        /// as a divisor, so it must not be zero. The column estimate made here sizes the widths and
        /// the title, and the column returned by CreateTimeColWithSpan sets the border range.
        /// </summary>
        public static void DrawScheduleTable(string title, DateTime startDT, DateTime endDT, int spanDays, int rows, double cellheight, double cellwidth)
        {
            int xPos = 0; int i = 0;
            string colLast = string.Empty;
            cellwidth.ToString();
            cellheight.ToString();

            Excel.Workbook workBook = Globals.ThisAddIn.Application.ActiveWorkbook;
            // The new sheet goes after the active sheet. The millisecond timestamp gives each
            // generated sheet its own name.
            Excel.Worksheet ws = workBook.Worksheets.Add(System.Type.Missing, Globals.ThisAddIn.Application.ActiveSheet, 1, Excel.XlSheetType.xlWorksheet);
            ws.Name = "schedule" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

            ws.Rows[1].RowHeight = 45; ws.Rows[2].RowHeight = 14.25; ws.Rows[3].RowHeight = 13.5; ws.Rows[4].RowHeight = 12.75;
            ws.Rows["5:" + (rows + 4).ToString()].RowHeight = cellheight;

            TimeSpan ts = endDT.Subtract(startDT);
            // Gives the column of the last timeline date: five fixed columns A–E, plus one for
            // StartDT, plus one per whole span. Example: Jan 1 to Jan 31 with spanDays 5 gives 30
            // / 5 + 6 = 12 (L), and the dates 1, 6, 11, 16, 21, 26 and 31 fill F to L.
            xPos = ts.Days / spanDays + 5 + 1;
            colLast = ETManager.GetColumnNameByNum(xPos); //type="string"名称型索引
            ws.Columns[1].ColumnWidth = 1.88f; ws.Columns[2].ColumnWidth = 20; ws.Columns[3].ColumnWidth = 12.25; ws.Columns[4].ColumnWidth = 12.25; ws.Columns[5].ColumnWidth = 4; ws.Columns["F:" + colLast].ColumnWidth = cellwidth;

            ws.get_Range("A2:A4").MergeCells = true;
            // Each header cell in A–E is merged over rows 2–4. Its text and format go on the
            // top-left cell of the merge.
            ws.get_Range("A2").Value = "序号"; ws.get_Range("A2").HorizontalAlignment = Excel.Constants.xlCenter; ws.get_Range("A2").VerticalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("A2").WrapText = true; ws.get_Range("A2").Font.Size = 10;
            ws.get_Range("A5:A" + (rows + 4).ToString()).HorizontalAlignment = Excel.Constants.xlCenter;ws.get_Range("A5:A" + (rows + 4).ToString()).Font.Size = 9;
            // Numbers the data rows 1 to rows in column A.
            for (i = 5; i <= rows + 4; i++)
            {
                ws.get_Range("A" + i).Value = (i - 4).ToString();
            }

            ws.get_Range("B2:B4").MergeCells = true;
            ws.get_Range("B2").Value = "项目名称"; ws.get_Range("B2").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("B2").VerticalAlignment = Excel.Constants.xlCenter; ws.get_Range("B2").Font.Size = 18;

            ws.get_Range("C2:C4").MergeCells = true;
            ws.get_Range("C2").Value = "开始时间"; ws.get_Range("C2").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("C2").VerticalAlignment = Excel.Constants.xlCenter; ws.get_Range("C2").Font.Size = 16;

            ws.get_Range("D2:D4").MergeCells = true;
            ws.get_Range("D2").Value = "结束时间"; ws.get_Range("D2").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("D2").VerticalAlignment = Excel.Constants.xlCenter; ws.get_Range("D2").Font.Size = 16;

            ws.get_Range("C5:E" + (rows + 4).ToString()).HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("B5:E" + (rows + 4).ToString()).Font.Size = 10;
            ws.get_Range("E2:E4").MergeCells = true;
            ws.get_Range("E2").Value = "持续时间(天)"; ws.get_Range("E2").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("E2").VerticalAlignment = Excel.Constants.xlCenter; ws.get_Range("E2").WrapText = true; ws.get_Range("E2").Font.Size = 8;

            // The title merge uses the estimated last column, because the timeline has not been
            // written yet.
            colLast = "A1:" + colLast + "1";
            ws.get_Range(colLast).MergeCells = true;
            ws.get_Range(colLast).Value = title;
            ws.get_Range(colLast).Font.Bold = true;
            ws.get_Range(colLast).Font.Size = 22;
            ws.get_Range(colLast).HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range(colLast).VerticalAlignment = Excel.Constants.xlCenter;
            // From here on colLast holds the last column that CreateTimeColWithSpan actually
            // wrote.
            colLast = CreateTimeColWithSpan(startDT, endDT, spanDays, ws);

            // Borders cover the header and data rows from row 2. The title row is left without
            // borders.
            ws.get_Range("A2:" + colLast + (rows + 4).ToString()).Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            ws.get_Range("B5:B" + (rows + 4).ToString()).WrapText = true;
        }

        /// <summary>
        /// posY and posM hold the first column of the year block and month block that are still
        /// open. A block is merged and labelled when the next date changes year or month. Its label
        /// comes from pre, the last date inside the block. The method returns the last column it
        /// filled.
        /// </summary>
        public static string CreateTimeColWithSpan(DateTime StartDT, DateTime EndDT, int SpanDays, Excel.Worksheet ws, int nDateAfterColumn = 5)
        {
            int posY = nDateAfterColumn + 1;
            int posM = nDateAfterColumn + 1;
            DateTime current = StartDT;
            // Starting one span early makes the first pass land exactly on StartDT.
            DateTime pre = StartDT.AddDays(-1 * SpanDays);
            string startItem = string.Empty;

            while(true)
            {
                current = pre.AddDays(SpanDays);
                nDateAfterColumn++;
                // Stops at the first date past EndDT. nDateAfterColumn has already been
                // incremented for that date, which is why every range after the loop ends at
                // nDateAfterColumn - 1.
                if (current.CompareTo(EndDT) > 0)
                {
                    break; 
                }
                else
                {
                    // On the first pass pre is one span before StartDT and no block is open yet, so
                    // a change of year or month closes a block only once it holds a column.
                    if (current.Year != pre.Year && nDateAfterColumn > posY)
                    {
                        // Example: StartDT Jan 28, spanDays 3, EndDT Feb 6 writes Jan 28, Jan 31,
                        // Feb 3 and Feb 6 in F–I. At Feb 3 the column is 8 > posM 6, so F3:G3 is
                        // merged and labelled with month 1, and posM becomes 8.
                        startItem = ETManager.GetColumnNameByNum(posY) + "2:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "2";
                        ws.get_Range(startItem).MergeCells = true;
                        startItem = ETManager.GetColumnNameByNum(posY) + 2.ToString();
                        ws.get_Range(startItem).Value = pre.Year.ToString() + "年";
                        posY = nDateAfterColumn;
                    }
                    if (current.Month != pre.Month && nDateAfterColumn > posM)
                    {
                        startItem = ETManager.GetColumnNameByNum(posM) + "3:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "3";
                        ws.get_Range(startItem).MergeCells = true;
                        startItem = ETManager.GetColumnNameByNum(posM) + 3.ToString();
                        ws.get_Range(startItem).Value = pre.Month.ToString() + "月";
                        posM = nDateAfterColumn;
                    }
                    startItem = ETManager.GetColumnNameByNum(nDateAfterColumn) + 4.ToString();
                    ws.get_Range(startItem).Value = current.Day.ToString();
                    pre = current;
                }
            }
            // Closes the blocks still open after the loop. In the example above, H3:I3 gets month
            // 2 and F2:I2 gets the year.
            ws.get_Range(ETManager.GetColumnNameByNum(posY) + "2:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "2").MergeCells = true;
            ws.get_Range(ETManager.GetColumnNameByNum(posY) + "2").Value = (pre.Year).ToString() + "年";
            ws.get_Range(ETManager.GetColumnNameByNum(posM) + "3:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "3").MergeCells = true;
            ws.get_Range(ETManager.GetColumnNameByNum(posM) + "3").Value = (pre.Month).ToString() + "月";

            // Rows 2–4 of the timeline start at F here, so this matches only the default
            // nDateAfterColumn of 5.
            ws.get_Range("F2:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "2").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("F3:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "3").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("F4:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "4").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("F2:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "2").Font.Size = 11;
            ws.get_Range("F3:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "3").Font.Size = 10;
            ws.get_Range("F4:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "4").Font.Size = 8;

            // If EndDT is before StartDT, no day is written and this returns the column given as
            // nDateAfterColumn.
            return ETManager.GetColumnNameByNum(nDateAfterColumn - 1);
        }

        /// <summary>
        /// WeekDays is indexed by DayOfWeek, where Sunday is 0. An entry of -1 or less drops that
        /// weekday, and any other value keeps it. The first day goes in column nDateAfterColumn +
        /// 1. A wrong array length throws ArgumentException before anything is written.
        /// </summary>
        public static string CreateTimeColWithWeekday(DateTime StartDT, DateTime EndDT, int[] WeekDays, Excel.Worksheet ws, int nDateAfterColumn = 2)
        {
            if (WeekDays.Length != 7)
            {//本函数默认每周固定为7天
                throw new ArgumentException("参数元素数量不符合要求");
            }
            int posY = nDateAfterColumn + 1;
            int posM = nDateAfterColumn + 1;
            // Walks one day at a time, but only days whose weekday entry is above -1 get a column.
            // pre starts equal to StartDT; the first written day can be later (StartDT's weekday
            // not kept), so a year or month block is closed only once it holds a column.
            DateTime current = StartDT.AddDays(-1);
            DateTime pre = StartDT;
            string startItem = string.Empty;
            while (true)
            {
                current = current.AddDays(1);
                if (current.CompareTo(EndDT) > 0)
                {
                    break;
                }
                else
                {
                    // Example: StartDT Fri Jan 30 with only Monday–Friday kept. Jan 30 goes in C.
                    // The next kept day is Mon Feb 2 in D, and 4 > posM 3 closes a one-column
                    // January block at C3.
                    if (WeekDays[Convert.ToInt32(current.DayOfWeek)] > -1)
                    {
                        nDateAfterColumn++;
                        if (pre != current)
                        {
                            if (current.Year != pre.Year && nDateAfterColumn > posY)
                            {
                                startItem = ETManager.GetColumnNameByNum(posY) + "2:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "2";
                                ws.get_Range(startItem).MergeCells = true;
                                startItem = ETManager.GetColumnNameByNum(posY) + 2.ToString();
                                ws.get_Range(startItem).Value = pre.Year.ToString() + "年";
                                posY = nDateAfterColumn;
                            }
                            if (current.Month != pre.Month && nDateAfterColumn > posM)
                            {
                                startItem = ETManager.GetColumnNameByNum(posM) + "3:" + ETManager.GetColumnNameByNum(nDateAfterColumn - 1) + "3";
                                ws.get_Range(startItem).MergeCells = true;
                                startItem = ETManager.GetColumnNameByNum(posM) + 3.ToString();
                                ws.get_Range(startItem).Value = pre.Month.ToString() + "月";
                                posM = nDateAfterColumn;
                            }
                        }
                        startItem = ETManager.GetColumnNameByNum(nDateAfterColumn) + 4.ToString();
                        ws.get_Range(startItem).Value = current.Day.ToString();
                        pre = current;
                    }
                }
            }
            // Unlike CreateTimeColWithSpan, nDateAfterColumn here already points at the last
            // written column, so no -1 is needed.
            ws.get_Range(ETManager.GetColumnNameByNum(posY) + "2:" + ETManager.GetColumnNameByNum(nDateAfterColumn) + "2").MergeCells = true;
            ws.get_Range(ETManager.GetColumnNameByNum(posY) + "2").Value = (pre.Year).ToString() + "年";
            ws.get_Range(ETManager.GetColumnNameByNum(posM) + "3:" + ETManager.GetColumnNameByNum(nDateAfterColumn) + "3").MergeCells = true;
            ws.get_Range(ETManager.GetColumnNameByNum(posM) + "3").Value = (pre.Month).ToString() + "月";

            // Row formatting starts at C, which matches only the default nDateAfterColumn of 2.
            ws.get_Range("C2:" + ETManager.GetColumnNameByNum(nDateAfterColumn) + "2").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("C3:" + ETManager.GetColumnNameByNum(nDateAfterColumn) + "3").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("C4:" + ETManager.GetColumnNameByNum(nDateAfterColumn) + "4").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("C2:" + ETManager.GetColumnNameByNum(nDateAfterColumn) + "2").Font.Size = 11;
            ws.get_Range("C3:" + ETManager.GetColumnNameByNum(nDateAfterColumn) + "3").Font.Size = 10;
            ws.get_Range("C4:" + ETManager.GetColumnNameByNum(nDateAfterColumn) + "4").Font.Size = 8;

            // If no day in the range matches, this returns the column given as nDateAfterColumn,
            // and the blocks above merge a single cell.
            return ETManager.GetColumnNameByNum(nDateAfterColumn);
        }


        /// <summary>
        /// Returns true when the day is on or past the month length in the fixed table. February is
        /// counted as 28 days, so Feb 28 returns true in any year. The two branches apply the same
        /// test.
        /// </summary>
        public static bool DaysEnd(DateTime dt)
        {
            int[] days = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            if (dt.Month == 2)
            {//闰年多一天，实际应用中忽略不计
                if (dt.Day >= days[dt.Month - 1])
                {
                    return true;
                }
            }
            else
            {
                if (dt.Day >= days[dt.Month - 1])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares column names by the order in which they appear among column numbers 6 to 999.
        /// Equal strings return 0 before any scan, even if neither is a real column.
        /// </summary>
        public static int CompareColIndex(string c1, string c2)
        {//字母相同返回0；c1<c2返回-1；c1>c2返回1;无效返回2
            bool bexist1 = false, bexist2 = false;
            int nExistEmpty = 2;
            string sNameTmp = string.Empty;
            if (c1 == c2)
            {
                return 0;
            }
            // The first name found decides the result. A name outside columns 6–999 is never
            // found, so it ranks after any name inside that range. If neither name is found, the
            // result is 2.
            for (int i = 6; i < 1000; i++)
            {
                sNameTmp = ETManager.GetColumnNameByNum(i);
                if (sNameTmp == c1)
                { bexist1 = true; }
                if (sNameTmp == c2)
                { bexist2 = true; }
                if (bexist1 && (!bexist2))
                {
                    return -1;
                }
                else if ((!bexist1) && bexist2)
                {
                    return 1;
                }
            }
            return nExistEmpty;
        }

        /// <summary>
        /// 计算位置坐标值(根据起始日期、终止日期、间隔天数等计算出指定时间范围内处于某相对位置的日期)
        /// </summary>
        /// <param name="t1">起始日期</param>
        /// <param name="t2">结束日期</param>
        /// <param name="days">分割天数</param>
        /// <param name="cellw">X方向的间隔大小</param>
        /// <param name="extraDays">计入间隔的附加天数</param>
        /// <returns>float位移值</returns>
        public static float GetPosEx(DateTime t1, DateTime t2, int days, float cellw, int extraDays)
        {
            // extraDays is added to the span before conversion. With days == 1, each day is one
            // full cell width, so 10 days at cellw 20 gives 200.
            int ndayspan = t2.Subtract(t1).Days + extraDays;
            // When days is 1, each day takes exactly one cell width. Otherwise the loop below
            // walks month by month, because the timeline columns restart at each month boundary.
            if (days == 1)
            {
                return ndayspan * cellw;
            }
            int n = 0;
            int n1;
            int n2;
            float xPos = 0.0f;
            int m = t1.Month;
            int d = t1.Day;
            int[] days1 = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            // d starts as the days left in t1's month, counting t1 itself. Example: Jan 29 gives
            // 31 - 29 + 1 = 3.
            d = days1[m - 1] - d + 1;
            n = 0;
            for (; ; )
            {
                // While the target lies beyond this month, the month's whole spans are added to n
                // and the loop moves on.
                ndayspan -= d;
                if (ndayspan > 0)
                {
                    n += d / days;
                    //each span columns
                    d = d % days;
                    // Days left over at a month's end get a column of their own only when they
                    // exceed a quarter of a span. Otherwise they are folded into the month's last
                    // column.
                    if ((Convert.ToSingle(d) / Convert.ToSingle(days)) > 0.25f)
                    {
                        n++;
                    }
                }
                else
                {
                    // The target lies in this month. ndayspan is restored to the days into the
                    // month segment and split into whole columns n and days into the current
                    // column n1. When the target is exactly at the segment's end, the fraction is
                    // dropped.
                    ndayspan += d;
                    n += ndayspan / days;
                    n1 = ndayspan % days;
                    if (ndayspan == d)
                    {
                        n1 = 0;
                    }
                    d -= days * (ndayspan / days);
                    n2 = d / days;
                    // n2 is the width of the current column in days. It is a full span while at
                    // least one more full span remains in the month. With days of 2 or more, the
                    // inner n2 < 2 branch is not entered.
                    if (n2 > 0)
                    {
                        n2 = days;
                        if (n2 < 2)
                        {
                            n2 = d % days;
                            n2 = days + n2;
                            if ((Convert.ToSingle(n2) / Convert.ToSingle(days)) > 0.25f)
                            {
                                n2 = days;
                            }
                        }
                    }
                    else
                    {
                        // Less than one span remains in the month. The column covers days + d days
                        // unless the leftover exceeds a quarter span, in which case the column
                        // covers just d days.
                        n2 = days + d;
                        if ((Convert.ToSingle(d) / Convert.ToSingle(days)) > 0.25f)
                        {
                            n2 = d;
                        }
                    }
                    // Example: t1 Jan 1, t2 Jan 13, days 5, cellw 10 gives ndayspan 12, n 2, n1 2
                    // and n2 5, so the result is 20 + 10 × 2 / 5 = 24.
                    xPos = cellw * n;
                    xPos += (cellw * Convert.ToSingle(n1) / Convert.ToSingle(n2));
                    break;
                }
                // Months wrap from 12 to 1 using the fixed 28-day February, with no year or
                // leap-day tracking.
                m++;
                if (m > 12)
                {
                    m = 1;
                }
                d = days1[m - 1];
            }
            return xPos;

        }

        /// <summary>
        /// Lays out numbered rows with a name column B and a daily timeline from C, followed by a
        /// merged legend row after the last data row. A daysOfWeek entry below 0 drops that
        /// weekday, matching the &gt; -1 test in CreateTimeColWithWeekday.
        /// </summary>
        public static void DrawAttendanceTable(string title, DateTime startDT, DateTime endDT, int[] daysOfWeek, int rows, double cellheight, double cellwidth)
        {
            int xPos = 2; int i = 0;
            string colLast = string.Empty; 
            int endRow = rows+4;
            bool everyDay = true;

            // everyDay stays true only if no weekday is dropped.
            for (i = 0; i < daysOfWeek.Length; i++)
            {
                if (daysOfWeek[i] < 0)
                    everyDay = false;
            }

            cellwidth.ToString();
            cellheight.ToString();

            Excel.Workbook workBook = Globals.ThisAddIn.Application.ActiveWorkbook;
            Excel.Worksheet ws = workBook.Worksheets.Add(System.Type.Missing, Globals.ThisAddIn.Application.ActiveSheet, 1, Excel.XlSheetType.xlWorksheet);
            ws.Name = "attendance" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

            ws.Rows[1].RowHeight = 45; ws.Rows[2].RowHeight = 14.25; ws.Rows[3].RowHeight = 13.5; ws.Rows[4].RowHeight = 12.75;
            ws.Rows["5:" + (rows + 4).ToString()].RowHeight = cellheight;

            TimeSpan ts = endDT.Subtract(startDT);
            if (everyDay)
            {
                // Columns A and B plus one column per calendar day, including both ends. Example:
                // Mar 1 to Mar 31 gives 2 + 30 + 1 = 33 (AG), so the timeline fills C to AG.
                xPos += Convert.ToInt32(ts.TotalDays) + 1;
            }
            else 
            {
                // Adds the number of times each kept weekday occurs in the range. The index i is
                // read as a DayOfWeek value.
                for (i = 0; i < daysOfWeek.Length; i++)
                {
                    if(daysOfWeek[i] >= 0)
                        xPos += CountDays(i,startDT, endDT);
                }
            }
            
            colLast = ETManager.GetColumnNameByNum(xPos); //type="string"名称型索引
            ws.Columns[1].ColumnWidth = 3f; 
            ws.Columns[2].ColumnWidth = 20; 
            ws.Columns["C:" + colLast].ColumnWidth = cellwidth;

            ws.get_Range("A2:A4").MergeCells = true;
            ws.get_Range("A2").Value = "序号"; ws.get_Range("A2").HorizontalAlignment = Excel.Constants.xlCenter; ws.get_Range("A2").VerticalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("A2").WrapText = true; ws.get_Range("A2").Font.Size = 10;
            ws.get_Range("A5:A" + endRow.ToString()).HorizontalAlignment = Excel.Constants.xlCenter; ws.get_Range("A5:A" + endRow.ToString()).Font.Size = 9;
            for (i = 5; i <= rows + 4; i++)
            {
                ws.get_Range("A" + i).Value = (i - 4).ToString();
            }

            ws.get_Range("B2:B4").MergeCells = true;
            ws.get_Range("B2").Value = "姓 名"; ws.get_Range("B2").HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range("B2").VerticalAlignment = Excel.Constants.xlCenter; ws.get_Range("B2").Font.Size = 18;

            colLast = "A1:" + colLast + "1";
            ws.get_Range(colLast).MergeCells = true;
            ws.get_Range(colLast).Value = title;
            ws.get_Range(colLast).Font.Bold = true;
            ws.get_Range(colLast).Font.Size = 22;
            ws.get_Range(colLast).HorizontalAlignment = Excel.Constants.xlCenter;
            ws.get_Range(colLast).VerticalAlignment = Excel.Constants.xlCenter;

            // Uses the real last column returned by the builder for the borders and the legend
            // row.
            colLast = CreateTimeColWithWeekday(startDT,endDT,daysOfWeek,ws,2);
            ws.get_Range("A2:" + colLast + endRow.ToString()).Borders.LineStyle = Excel.XlLineStyle.xlContinuous;//绘制表格外边框
            ws.get_Range("B5:B" + endRow.ToString()).WrapText = true;//姓名自动换行
            // The legend row is rows + 5, one row below the bordered area. It is merged across the
            // full table width.
            ws.get_Range("A" + (4 + rows + 1).ToString() + ":" + colLast + (4 + rows + 1).ToString()).MergeCells = true; 
            ws.get_Range("A" + (4 + rows + 1).ToString() + ":" + colLast + (4 + rows + 1).ToString()).Value = "正常: √；迟到: ／；早退: O；迟到+早退: Φ；病假: #；事假: △，旷到: ×";
            ws.get_Range("A" + (4 + rows + 1).ToString() + ":" + colLast + (4 + rows + 1).ToString()).Font.Bold = true;
            ws.get_Range("A" + (4 + rows + 1).ToString() + ":" + colLast + (4 + rows + 1).ToString()).Font.Size = 8;
            ws.get_Range("A" + (4 + rows + 1).ToString() + ":" + colLast + (4 + rows + 1).ToString()).HorizontalAlignment = Excel.Constants.xlCenter; 
            ws.get_Range("A" + (4 + rows + 1).ToString() + ":" + colLast + (4 + rows + 1).ToString()).VerticalAlignment = Excel.Constants.xlCenter;
        }

        /// <summary>
        /// Counts how often dayOfWeek falls between start and end, counting both ends, from whole
        /// weeks plus the leftover days. sinceLastDay is the number of days from the last such
        /// weekday back to end. Example: start Monday and end the next Monday gives 2 for Monday
        /// and 1 for Tuesday.
        /// </summary>
        private static int CountDays(int dayOfWeek, DateTime start, DateTime end)
        {
            TimeSpan ts = end - start;
            int count = (int)Math.Floor((ts.TotalDays / 7));
            int remainder = (int)(ts.TotalDays % 7);
            int sinceLastDay = (int)(end.DayOfWeek - dayOfWeek);
            if (sinceLastDay < 0)
                sinceLastDay += 7;
            if (remainder >= sinceLastDay)
                count++;
            return count;         
        }
    }
}
