/*
 * Checks the serial-number and running-total commands and the custom-sequence form against the
 * cells they write. The built-in commands take their start from the first selected cell and fill
 * down a column or across a row, and they ask first when that start can't be read. The form tests
 * go through one helper that sets a sequence style, its parameters and one of two end conditions,
 * then creates the sequence from a cell. Each column is then checked to stop exactly where
 * expected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NortaBex.Tests
{
    public class SerialNumberTests
    {
        private static object[] Cells(TestExcel xl, string address) => ((object[,])xl[address].Value).Cast<object>().ToArray();

        [Fact]
        public void SerialNumbersRunDownOrAcrossTheSelectionFromItsFirstCell() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("7,Z,IV", ",,", ",,", ",,"))
            {
                xl["A4"].Value = "007";
                xl["A1:A3"].Select();
                // The number, letter and Roman styles each continue from the first cell: 7 gives 8
                // and 9, Z carries to AA and AB, and IV gives V and VI.
                Assert.Equal(new[] { "选中单元序号已生成" }, Ui.Answering(CellDataFormatManager.CreateNumberSerialNo));
                xl["B1:B3"].Select();
                Ui.Answering(CellDataFormatManager.CreateABCSerialNo);
                xl["C1:C3"].Select();
                Ui.Answering(CellDataFormatManager.CreateLMSerialNo);
                Assert.Equal(new object[] { 7, "Z", "IV", 8, "AA", "V", 9, "AB", "VI" }, Cells(xl, "A1:C3"));

                // A row selection fills across, and "007" in A4 starts the count at 7.
                xl["A4:C4"].Select();
                Ui.Answering(CellDataFormatManager.CreateNumberSerialNo);
                Assert.Equal(new object[] { 7, 8, 9 }, Cells(xl, "A4:C4"));
            }
        });

        [Fact]
        public void SerialNumbersAskBeforeRestartingFromOneAndWriteNothingOnNo() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("3.5,A1,", ",,"))
            {
                xl["A1:A2"].Select();
                // With 1 passed, nothing is written: A1 keeps 3.5 and A2 stays empty.
                Assert.Equal(new[] { "第一个单元格中的文字不能转换为数字，您是否同意从1开始依次填入序号？" },
                    Ui.Answering(CellDataFormatManager.CreateNumberSerialNo, 1));
                Assert.Equal(new object[] { 3.5, null }, Cells(xl, "A1:A2"));

                xl["B1:B2"].Select();
                // Here the offer is taken, so the first cell itself is overwritten with the start
                // value. "A1" becomes "A", and the empty C1 becomes "I".
                Assert.Equal(new[] { "第一个单元格中的文字包含非字母符号，您是否同意从A开始依次填入序号？", "选中单元序号已生成" },
                    Ui.Answering(CellDataFormatManager.CreateABCSerialNo));
                xl["C1:C2"].Select();
                Assert.Equal(new[] { "第一个单元格中的文字为空，您是否同意从I开始依次填入序号？", "选中单元序号已生成" },
                    Ui.Answering(CellDataFormatManager.CreateLMSerialNo));
                Assert.Equal(new object[] { "A", "I", "B", "II" }, Cells(xl, "B1:C2"));
            }
        });

        [Fact]
        public void RunningTotalsCombineAndResolveEachColumnUntilACellIsNoNumber() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("3,10", "2,20", "7,x", "1,5"))
            {
                xl["A1:B4"].Select();
                // Column A becomes 3, 3+2=5, 5+7=12 and 12+1=13, written back as text. In column
                // B, "x" is not a number, so the run stops after 10+20=30 and leaves x and 5
                // untouched.
                CellDataFormatManager.CombineColumnData();
                Assert.Equal(new object[] { 3.0, 10.0, "5", "30", "12", "x", "13", 5.0 }, Cells(xl, "A1:B4"));
                // Column A is turned back into its differences 2, 7 and 1, still as text.
                CellDataFormatManager.ResolveColumnData();
                Assert.Equal(new object[] { 3.0, 10.0, "2", "30", "7", "x", "1", 5.0 }, Cells(xl, "A1:B4"));
            }
        });

        /// <summary>
        /// CheckBox has no PerformClick. Invoking the protected OnClick toggles Checked and raises
        /// Click as a user click would, while setting Checked alone would not raise Click.
        /// </summary>
        private static void Click(CheckBox box) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });

        /// <summary>Picks the sequence, types its parameters and end conditions (null: off), creates it from the cell.</summary>
        private static List<string> Create(TestExcel xl, UserDefineSerialNoFrm f, string cell, int style,
            string endValue, string endTimes, params string[] values)
        {
            // Parameters fill Value1Tbx onward in order. Boxes past the given count keep whatever
            // an earlier call typed.
            f.Get<ComboBox>("SerialStyleCbx").SelectedIndex = style;
            for (int i = 0; i < values.Length; i++) f.Get<TextBox>("Value" + (i + 1) + "Tbx").Text = values[i];
            foreach (var end in new[] { Tuple.Create("EndValueCbx", "TerminalValueTbx", endValue), Tuple.Create("EndTimeCbx", "TerminalTimesTbx", endTimes) })
            {
                var box = f.Get<CheckBox>(end.Item1);
                // A box is clicked only when its state differs from the wanted one. Each call
                // therefore leaves both end conditions exactly as asked, whatever the previous
                // call set.
                if (box.Checked != (end.Item3 != null)) Click(box);
                if (end.Item3 != null) f.Get<TextBox>(end.Item2).Text = end.Item3;
            }
            xl[cell].Select();
            return Ui.Answering(() => f.Get<Button>("CreateSerialNoBtn").PerformClick());
        }

        private static void Column(TestExcel xl, int column, params object[] expected)
        {
            // The loop runs one row past the expected values and requires that cell to be empty,
            // so a sequence that runs too long fails. Text is compared exactly and numbers to six
            // decimals.
            for (int i = 0; i <= expected.Length; i++)
            {
                object v = xl.Sheet.Cells[i + 1, column].Value;
                if (i == expected.Length) Assert.Null(v);
                else if (expected[i] is string s) Assert.Equal(s, v);
                else Assert.Equal((double)expected[i], Convert.ToDouble(v), 6);
            }
        }

        [Fact]
        public void EachOtherSequenceEndsByValueOrByCount() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("x"))
            {
                var f = new UserDefineSerialNoFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                // Style 0 with 1, 1 is the Fibonacci run, written as text. A count of 5 gives six
                // cells. A stop value of 20 ends the run at 13, because 21 exceeds it.
                var shown = Create(xl, f, "A1", 0, null, "5", "1", "1");
                shown.AddRange(Create(xl, f, "B1", 0, "20", null, "1", "1"));
                // Style 1 writes fractions as text that carries a leading apostrophe.
                shown.AddRange(Create(xl, f, "C1", 1, null, "3", "1", "1", "1"));
                shown.AddRange(Create(xl, f, "D1", 1, "0.4", null, "1", "1", "2"));
                // Style 2 with 2 gives e^-2·2^k/k!: 0.1353, 0.2707, 0.2707, 0.1804. The stop value
                // 0.1 ends column F because the next term, about 0.0902, is below it.
                shown.AddRange(Create(xl, f, "E1", 2, null, "2", "2"));
                shown.AddRange(Create(xl, f, "F1", 2, "0.1", null, "2"));
                // Style 3 multiplies by the second parameter: 3, 6, 12. With a stop of 50 it ends
                // at 48, since 96 exceeds it.
                shown.AddRange(Create(xl, f, "G1", 3, null, "3", "3", "2"));
                shown.AddRange(Create(xl, f, "H1", 3, "50", null, "3", "2"));
                // Style 4 adds the second parameter: 1, 3, 5, 7. With a stop of 6 it ends at 5.
                shown.AddRange(Create(xl, f, "I1", 4, null, "4", "1", "2"));
                shown.AddRange(Create(xl, f, "J1", 4, "6", null, "1", "2"));
                // In style 5 the run starts from Value1 and Value3. Each later term is Value2
                // times the term two back plus Value4 times the previous one: 2·1 + 1·1 = 3, 2·1 +
                // 1·3 = 5, 2·3 + 1·5 = 11.
                shown.AddRange(Create(xl, f, "K1", 5, null, "4", "1", "2", "1", "1"));
                shown.AddRange(Create(xl, f, "L1", 5, "10", null, "1", "1", "1", "1"));
                // Style 6 takes no parameters and gives 1, 1, 2, 5, 14. With a stop of 10 it ends
                // at 5.
                shown.AddRange(Create(xl, f, "M1", 6, null, "4"));
                shown.AddRange(Create(xl, f, "N1", 6, "10", null));
                // Style 7 raises the parameter to successive powers: 0.5, 0.25, 0.125. A stop of
                // 0.2 ends it at 0.25.
                shown.AddRange(Create(xl, f, "O1", 7, null, "3", "0.5"));
                shown.AddRange(Create(xl, f, "P1", 7, "0.2", null, "0.5"));
                // From 10 and 8 the terms are 0.5·10 + 0.25·8 = 7 and 0.5·8 + 0.25·7 = 5.75. The
                // next term, 4.9375, is below 5.
                shown.AddRange(Create(xl, f, "Q1", 5, "5", null, "10", "0.5", "8", "0.25"));
                // A row selection fills across. The third term, -2 + 1 = -1, ends the run, so C10
                // stays empty.
                shown.AddRange(Create(xl, f, "A10:C10", 0, "1", null, "-2", "1"));
                // None of the runs above produced a message.
                Assert.Empty(shown);

                Column(xl, 1, "1", "1", "2", "3", "5", "8");
                Column(xl, 2, "1", "1", "2", "3", "5", "8", "13");
                Column(xl, 3, "'1/1", "'1/2", "'1/3", "'1/4");
                Column(xl, 4, 1.0, 0.5);
                Column(xl, 5, 0.1353352832, 0.2706705665, 0.2706705665);
                Column(xl, 6, 0.1353352832, 0.2706705665, 0.2706705665, 0.1804470443);
                Column(xl, 7, 3.0, 6.0, 12.0);
                Column(xl, 8, 3.0, 6.0, 12.0, 24.0, 48.0);
                Column(xl, 9, 1.0, 3.0, 5.0, 7.0);
                Column(xl, 10, 1.0, 3.0, 5.0);
                Column(xl, 11, 1.0, 1.0, 3.0, 5.0, 11.0);
                Column(xl, 12, 1.0, 1.0, 2.0, 3.0, 5.0, 8.0);
                Column(xl, 13, 1.0, 1.0, 2.0, 5.0, 14.0);
                Column(xl, 14, 1.0, 1.0, 2.0, 5.0);
                Column(xl, 15, 0.5, 0.25, 0.125);
                Column(xl, 16, 0.5, 0.25);
                // Falling past the stop value ends a column and a row as rising past it does.
                Column(xl, 17, 10.0, 8.0, 7.0, 5.75);
                Assert.Equal(new object[] { "-2", "1", null }, Cells(xl, "A10:C10"));
            }
        });

        [Fact]
        public void OtherSequencesRefuseMissingEndConditionsAndBadInput() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("x"))
            {
                var f = new UserDefineSerialNoFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                // Style 4 is refused when both end boxes are cleared.
                Assert.Equal(new[] { "必须设置终止条件，软件才能正常工作。" }, Create(xl, f, "B1", 4, null, null, "1", "2"));
                // A ratio that is not a number is refused with the data-conversion message.
                Assert.Equal(new[] { "数据转换出错，请检查输入数据格式是否正确" }, Create(xl, f, "B1", 3, null, "3", "3", "二"));
                // 8 already exceeds the stop value 5, so nothing is created, and the next line
                // checks that B1 is still empty.
                Assert.Equal(new[] { "前两个参数已满足退出条件。" }, Create(xl, f, "B1", 0, "5", null, "1", "8"));
                Column(xl, 2);
            }
        });
    }
}
