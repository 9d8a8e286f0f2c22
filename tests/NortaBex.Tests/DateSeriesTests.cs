/*
 * Drives the time-series dialog. Create fills in style, dates, interval, format and checked items,
 * selects the target cell, clicks create and returns what Ui.Answering collects; Column reads a
 * column down to its first empty cell. One test steps by days, hours and minutes in both
 * directions, one picks days of the month or weekdays, and one expects bad inputs to be refused
 * without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NortaBex.Tests
{
    public class DateSeriesTests
    {
        /// <summary>Fills the time-series dialog (checked: the items of the day or weekday list to check) and creates the series from the cell.</summary>
        private static List<string> Create(TestExcel xl, DateSerialFrm f, string cell, int style, string start, string end,
            string interval, int format, params int[] check)
        {
            // Style positions as the tests use them: 0, 1 and 2 step by days, hours and minutes, 3
            // picks days of the month, and 4 picks weekdays.
            f.Get<ComboBox>("SelectStyleCbx").SelectedIndex = style;
            f.Get<DateTimePicker>("StartDateDtp").Value = DateTime.Parse(start);
            f.Get<DateTimePicker>("EndDateDtp").Value = DateTime.Parse(end);
            f.Get<TextBox>("IntervalDataTbx").Text = interval;
            f.Get<ComboBox>("DateFormatCbx").SelectedIndex = format;
            foreach (int i in check) f.Get<CheckedListBox>("SelectIntervalClb").SetItemChecked(i, true);
            xl[cell].Select();
            return Ui.Answering(() => f.Get<Button>("CreateSerialNoBtn").PerformClick());
        }

        private static object[] Column(TestExcel xl, int column) =>
            Enumerable.Range(1, 8).Select(r => (object)xl.Sheet.Cells[r, column].Value).TakeWhile(v => v != null).ToArray();

        private static DateSerialFrm Open()
        {
            var f = new DateSerialFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
            return f;
        }

        [Fact]
        public void TimeSeriesStepByDaysHoursAndMinutesForwardAndBackward() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("x"))
            {
                var f = Open();
                var shown = Create(xl, f, "A1", 0, "2025-04-01", "2025-04-10", "4", 2);
                shown.AddRange(Create(xl, f, "B1", 0, "2025-04-10", "2025-04-01", "-3", 3));
                shown.AddRange(Create(xl, f, "C1", 1, "2025-04-15 08:00", "2025-04-15 20:00", "4", 5));
                shown.AddRange(Create(xl, f, "D1", 1, "2025-04-15 20:00", "2025-04-15 08:00", "-5", 0));
                shown.AddRange(Create(xl, f, "E1", 2, "2025-04-15 23:50", "2025-04-16 00:30", "20", 1));
                shown.AddRange(Create(xl, f, "F1", 2, "2025-04-16 00:30", "2025-04-15 23:50", "-20", 4));
                shown.AddRange(Create(xl, f, "G1:I1", 0, "2025-04-13", "2025-04-15", "1", 8));
                Assert.Empty(shown);

                // Day steps stop at the last date not past the end: the 1st, 5th and 9th, because
                // the 13th would pass the 10th. Every expected text begins with an apostrophe.
                Assert.Equal(new object[] { "'2025年04月01日", "'2025年04月05日", "'2025年04月09日" }, Column(xl, 1));
                // Stepping back by 3 from the 10th lands exactly on the 1st, so an end date that
                // is hit exactly is included.
                Assert.Equal(new object[] { "'2025-04-10", "'2025-04-07", "'2025-04-04", "'2025-04-01" }, Column(xl, 2));
                Assert.Equal(new object[] { "'08:00", "'12:00", "'16:00", "'20:00" }, Column(xl, 3));
                // From 20:00 by -5 hours gives 20:00, 15:00 and 10:00; 05:00 would pass the 08:00
                // end.
                Assert.Equal(new object[] { "'2025年04月15日 20时00分", "'2025年04月15日 15时00分", "'2025年04月15日 10时00分" }, Column(xl, 4));
                Assert.Equal(new object[] { "'2025-04-15 23:50", "'2025-04-16 00:10", "'2025-04-16 00:30" }, Column(xl, 5));
                // Format 4 shows only month and day, so the backward run 00:30, 00:10, 23:50 reads
                // 04/16, 04/16, 04/15.
                Assert.Equal(new object[] { "'04/16", "'04/16", "'04/15" }, Column(xl, 6));
                // A three-cell selection receives the series across the row; 13 April 2025 is a
                // Sunday.
                Assert.Equal(new object[] { "'星期日", "'星期一", "'星期二" }, ((object[,])xl["G1:I1"].Value).Cast<object>());
            }
        });

        [Fact]
        public void TimeSeriesPickChosenDaysOfTheMonthOrWeekdays() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("x"))
            {
                var f = Open();
                // Items 0 and 30 ask for the 1st and the 31st. January 1st is before the start,
                // February has no 31st and March 31st is after the end, which leaves 31 Jan, 1 Feb
                // and 1 Mar.
                Assert.Empty(Create(xl, f, "A1", 3, "2025-01-20", "2025-03-05", "", 7, 0, 30));
                // Items 1 and 5 give the Mondays and Fridays from Monday 14 April through Sunday
                // 27 April.
                Assert.Empty(Create(xl, f, "B1", 4, "2025-04-14", "2025-04-27", "", 6, 1, 5));
                Assert.Equal(new object[] { "'2025年01月31日 星期五", "'2025年02月01日 星期六", "'2025年03月01日 星期六" }, Column(xl, 1));
                Assert.Equal(new object[] { "'2025年04月14日 星期一 00时00分", "'2025年04月18日 星期五 00时00分",
                    "'2025年04月21日 星期一 00时00分", "'2025年04月25日 星期五 00时00分" }, Column(xl, 2));
            }
        });

        [Fact]
        public void TimeSeriesRefuseBadIntervalsAndSpans() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("x"))
            {
                var f = Open();
                Assert.Equal(new[] { "输入参数格式存在问题，处理过程中止" }, Create(xl, f, "B1", 0, "2025-04-01", "2025-04-10", "四", 2));
                Assert.Equal(new[] { "如果以间隔天数作为时间序列产生的条件，开始时间加上间隔天数应当趋近结束时间" },
                    Create(xl, f, "B1", 0, "2025-04-01", "2025-04-10", "-2", 2));
                Assert.Equal(new[] { "如果以间隔小时数作为时间序列产生的条件，开始时间与结束时间不能为同一天，且间隔不能小于产生序列的间隔小时数" },
                    Create(xl, f, "B1", 1, "2025-04-15 08:00", "2025-04-15 06:00", "-3", 2));
                Assert.Equal(new[] { "如果以每个星期的固定日期作为时间序列产生的条件，开始日期不能晚于结束日期" },
                    Create(xl, f, "B1", 4, "2025-04-27", "2025-04-14", "", 2, 1));
                // None of the refused runs wrote to B1.
                Assert.Null(xl["B1"].Value);
            }
        });
    }
}
