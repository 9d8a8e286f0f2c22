/*
 * Checks the schedule and attendance forms, each of which draws a table on a new sheet placed
 * after the active one. The tests fill the text boxes and date pickers, click create, and read
 * back merged areas, values, fonts, borders, row heights and column widths. Each test draws twice;
 * the second table lands after the sheet the first one added. Each test ends with inputs that must
 * be refused without adding a sheet.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    public class DrawTablesTests
    {
        /// <summary>
        /// Gives the address of the merged area holding the cell, without dollar signs, or the
        /// cell's own address when it is not merged.
        /// </summary>
        private static string Merged(Excel.Worksheet ws, string cell) => ws.get_Range(cell).MergeArea.get_Address(false, false);

        private static object[] Row(Excel.Worksheet ws, string address) => ((object[,])ws.get_Range(address).Value).Cast<object>().ToArray();

        private static void Dates(Form f, DateTime start, DateTime end)
        {
            f.Get<DateTimePicker>("StartDateDtp").Value = start;
            f.Get<DateTimePicker>("EndDateDtp").Value = end;
        }

        [Fact]
        public void ScheduleTableDrawsItsTimelineOnANewSheetAfterTheActiveOne() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a"))
            {
                var f = new CreateScheduleTableFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                f.Get<TextBox>("TitleTbx").Text = "计划";
                f.Get<TextBox>("DataRowsCountTbx").Text = "8";
                f.Get<TextBox>("RowHeightTbx").Text = "18";
                f.Get<TextBox>("ColumnWidthTbx").Text = "3";
                // Across a month end, a column each 5 days; the end picker keeps the time of day it opened with.
                Dates(f, new DateTime(2024, 3, 26), new DateTime(2024, 4, 14, 18, 0, 0));
                f.Get<Button>("CreateScheduleBtn").PerformClick();
                Excel.Worksheet ws = xl.Sheet;
                // The starting sheet stays at index 1, and the table sheet is inserted right after
                // it.
                Assert.Equal(2, ws.Index);
                // Five fixed columns, A to E, plus four timeline columns, F to I, make the title
                // span A1:I1.
                Assert.Equal("A1:I1", Merged(ws, "A1"));
                Assert.Equal("计划", ws.get_Range("A1").Value);
                Assert.Equal(22, ws.get_Range("A1").Font.Size);
                Assert.Equal(new[] { "A2:A4", "B2:B4", "C2:C4", "D2:D4", "E2:E4" }, new[] { "A2", "B2", "C2", "D2", "E2" }.Select(c => Merged(ws, c)));
                Assert.Equal(new object[] { "序号", "项目名称", "开始时间", "结束时间", "持续时间(天)" }, Row(ws, "A2:E2"));
                Assert.Equal(new object[] { "2024年", null, null, null, null }, Row(ws, "F2:J2"));
                Assert.Equal("F2:I2", Merged(ws, "F2"));
                // Columns start on the 26th and step 5 days: 26 and 31 March, then 5 and 10 April.
                // 15 April is past the end, and the 18:00 on the end date adds no column.
                Assert.Equal(new object[] { "3月", null, "4月", null, null }, Row(ws, "F3:J3"));
                Assert.Equal("F3:G3", Merged(ws, "F3"));
                Assert.Equal("H3:I3", Merged(ws, "H3"));
                Assert.Equal(new object[] { "26", "31", "5", "10", null }, Row(ws, "F4:J4"));
                // One numbered row per task starting at row 5: 8 tasks fill A5:A12, and A13 stays
                // empty.
                Assert.Equal(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", null }, Row(ws, "A5:A13"));
                Assert.Equal(9, ws.get_Range("A12").Font.Size);
                Assert.Equal(Excel.Constants.xlCenter, ws.get_Range("A12").HorizontalAlignment);
                Assert.Equal(Excel.Constants.xlCenter, ws.get_Range("E12").HorizontalAlignment);
                Assert.Equal(10, ws.get_Range("B12").Font.Size);
                // Borders cover exactly the drawn block: the last task row out to column I, but
                // not J and not row 13.
                Assert.Equal(Excel.XlLineStyle.xlContinuous, ws.get_Range("I12").Borders.LineStyle);
                Assert.Equal(Excel.XlLineStyle.xlLineStyleNone, ws.get_Range("J12").Borders.LineStyle);
                Assert.Equal(Excel.XlLineStyle.xlLineStyleNone, ws.get_Range("A13").Borders.LineStyle);
                // Rows 1 to 4 get fixed heights (45, 14.25, 13.5, 12.75), task rows get the
                // entered 18, and row 13, outside the table, reads 15.
                Assert.Equal(new double[] { 45, 14.25, 13.5, 12.75, 18, 18, 15 }, new[] { 1, 2, 3, 4, 5, 12, 13 }.Select(r => (double)ws.Rows[r].RowHeight));
                // Column B is 20 wide and E is 4, timeline columns take the entered 3, and J keeps
                // 8.43.
                Assert.Equal(new double[] { 20, 4, 3, 3, 8.43 }, new[] { 2, 5, 6, 9, 10 }.Select(c => (double)ws.Columns[c].ColumnWidth));

                // From the first days of a year: no block may reach back over the fixed header.
                Dates(f, new DateTime(2025, 1, 3), new DateTime(2025, 1, 20));
                f.Get<Button>("CreateScheduleBtn").PerformClick();
                Excel.Worksheet second = xl.Sheet;
                // The new table follows the sheet drawn first, so it becomes sheet 3 and needs a
                // name of its own.
                Assert.Equal(3, second.Index);
                Assert.NotEqual(ws.Name, second.Name);
                // With 3, 8, 13 and 18 January in F to I, the year and month blocks start at F,
                // leaving E2:E4 merged by itself.
                Assert.Equal("E2:E4", Merged(second, "E2"));
                Assert.Equal(new object[] { "持续时间(天)", "2025年" }, Row(second, "E2:F2"));
                Assert.Equal("F2:I2", Merged(second, "F2"));
                Assert.Equal(new object[] { null, "1月" }, Row(second, "E3:F3"));
                Assert.Equal("F3:I3", Merged(second, "F3"));
                Assert.Equal(new object[] { "3", "8", "13", "18" }, Row(second, "F4:I4"));

                // A day count that is no whole number, or 0 days a column, is reported and no sheet is added.
                f.Get<TextBox>("DaysPerColTbx").Text = "2.5";
                // 2.5 is not a whole number, so it gets the conversion message shared with row
                // count, height and width.
                Assert.Equal(new[] { "单列天数、任务行数、行高或列宽无法转换为数字，请检查修改！" }, Ui.Answering(() => f.Get<Button>("CreateScheduleBtn").PerformClick()));
                f.Get<TextBox>("DaysPerColTbx").Text = "0";
                Assert.Equal(new[] { "单列天数不能小于1。" }, Ui.Answering(() => f.Get<Button>("CreateScheduleBtn").PerformClick()));
                // An end date before the start date is reported too; drawn, its blocks would merge over E2:E4.
                f.Get<TextBox>("DaysPerColTbx").Text = "5";
                Dates(f, new DateTime(2025, 3, 10), new DateTime(2025, 3, 1));
                Assert.Equal(new[] { "开始日期不能晚于结束日期。" }, Ui.Answering(() => f.Get<Button>("CreateScheduleBtn").PerformClick()));
                // Still sheet 3: none of the three refusals added a sheet.
                Assert.Equal(3, xl.Sheet.Index);
            }
        });

        [Fact]
        public void AttendanceTableListsEveryDayOrTheChosenWeekdaysWithTheLegendUnderIt() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a"))
            {
                var f = new CreateAttendanceTableFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                f.Get<TextBox>("TitleTbx").Text = "考勤";
                f.Get<TextBox>("DataRowsCountTbx").Text = "3";
                Dates(f, new DateTime(2024, 12, 29), new DateTime(2025, 1, 3));
                f.Get<Button>("CreateAttendanceTableBtn").PerformClick();
                Excel.Worksheet ws = xl.Sheet;
                Assert.Equal(2, ws.Index);
                // Two fixed columns plus six days, 29 December to 3 January, span A1:H1.
                Assert.Equal("A1:H1", Merged(ws, "A1"));
                Assert.Equal(new object[] { "考勤", "序号", "姓 名" }, new[] { "A1", "A2", "B2" }.Select(c => ws.get_Range(c).Value));
                Assert.Equal("B2:B4", Merged(ws, "B2"));
                Assert.Equal(new object[] { "2024年", null, null, "2025年", null, null }, Row(ws, "C2:H2"));
                // Year and month blocks break at the new year: 2024 and December over C to E, and
                // 2025 and January over F to H.
                Assert.Equal(new[] { "C2:E2", "F2:H2", "C3:E3", "F3:H3" }, new[] { "C2", "F2", "C3", "F3" }.Select(c => Merged(ws, c)));
                Assert.Equal(new object[] { "12月", null, null, "1月", null, null }, Row(ws, "C3:H3"));
                Assert.Equal(new object[] { "29", "30", "31", "1", "2", "3", null }, Row(ws, "C4:I4"));
                Assert.Equal(new object[] { "1", "2", "3" }, Row(ws, "A5:A7"));
                // The legend sits in the row right under the 3 task rows and is as wide as the
                // title.
                Assert.Equal("A8:H8", Merged(ws, "A8"));
                Assert.StartsWith("正常: √；", ws.get_Range("A8").Value);
                Assert.True(ws.get_Range("A8").Font.Bold);
                Assert.Equal(Excel.XlLineStyle.xlContinuous, ws.get_Range("H7").Borders.LineStyle);
                Assert.Equal(Excel.XlLineStyle.xlLineStyleNone, ws.get_Range("A8").Borders.LineStyle);
                // A is 3 wide and B is 20, each day column is 2.25, and I, past the table, keeps
                // 8.43.
                Assert.Equal(new double[] { 3, 20, 2.25, 2.25, 8.43 }, new[] { 1, 2, 3, 8, 9 }.Select(c => (double)ws.Columns[c].ColumnWidth));

                // Mondays only, from a Wednesday at a year end: the first kept day opens a new year and month.
                f.Get<ComboBox>("DaysPerColCbx").SelectedIndex = 1;
                f.Get<CheckedListBox>("SelectDaysOfWeekClb").SetItemChecked(1, true);
                Dates(f, new DateTime(2025, 12, 31), new DateTime(2026, 2, 9));
                f.Get<Button>("CreateAttendanceTableBtn").PerformClick();
                ws = xl.Sheet;
                Assert.Equal(3, ws.Index);
                Assert.Equal("A1:H1", Merged(ws, "A1"));
                Assert.Equal("B2:B4", Merged(ws, "B2"));
                // 31 December 2025 is a Wednesday and is dropped, so the first year block is 2026
                // and no 2025 block appears.
                Assert.Equal(new object[] { "姓 名", "2026年" }, Row(ws, "B2:C2"));
                Assert.Equal(new[] { "C2:H2", "C3:F3", "G3:H3" }, new[] { "C2", "C3", "G3" }.Select(c => Merged(ws, c)));
                Assert.Equal(new object[] { null, "1月", null, null, null, "2月", null }, Row(ws, "B3:H3"));
                // The Mondays from 5 January to 9 February 2026: four in January (C to F) and two
                // in February (G and H).
                Assert.Equal(new object[] { "5", "12", "19", "26", "2", "9", null }, Row(ws, "C4:I4"));
                Assert.Equal("A8:H8", Merged(ws, "A8"));

                // An empty row height, or an end date before the start date, is reported and no sheet is added.
                f.Get<TextBox>("RowHeightTbx").Text = "";
                Assert.Equal(new[] { "考勤人数、行高或列宽无法转换为数字，请检查修改！" }, Ui.Answering(() => f.Get<Button>("CreateAttendanceTableBtn").PerformClick()));
                f.Get<TextBox>("RowHeightTbx").Text = "20";
                Dates(f, new DateTime(2025, 3, 10), new DateTime(2025, 3, 1));
                Assert.Equal(new[] { "开始日期不能晚于结束日期。" }, Ui.Answering(() => f.Get<Button>("CreateAttendanceTableBtn").PerformClick()));
                Assert.Equal(3, xl.Sheet.Index);
            }
        });
    }
}
