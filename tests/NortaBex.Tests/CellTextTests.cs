using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NortaBex.Tests
{
    public class CellTextTests
    {
        /// <summary>
        /// Flattens the 2-D Value array row by row, so "A1:C1" yields the three cells left to
        /// right.
        /// </summary>
        private static object[] Cells(TestExcel xl, string address) => ((object[,])xl[address].Value).Cast<object>().ToArray();

        /// <summary>
        /// Shown modeless with the Excel window as owner, so the test can keep driving the form's
        /// controls while it stays open.
        /// </summary>
        private static T Open<T>(T f) where T : Form
        {
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
            return f;
        }

        [Fact]
        public void ChineseNumberFormatsAreSetOnTheSelectionAndTheValuesStay() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("12.5,3,8"))
            {
                xl["A1"].Select();
                CellDataFormatManager.Arabic2ChineseNumber();
                xl["B1"].Select();
                CellDataFormatManager.ChangeToChineseH2();
                xl["C1"].Select();
                CellDataFormatManager.ChinesePay();
                Assert.Equal(new object[] { "[DBNum2]G/通用格式", "[DBNum1]G/通用格式", "[DBNum2][$RMB]G/通用格式" },
                    new[] { "A1", "B1", "C1" }.Select(a => (object)xl[a].NumberFormatLocal));
                // Only the display format changes; the cells still hold the same numbers.
                Assert.Equal(new object[] { 12.5, 3.0, 8.0 }, Cells(xl, "A1:C1"));
            }
        });

        [Fact]
        public void ChineseAmountsRoundHalvesUpAndEndIn元整WhenNoCentsAreLeft() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("1.245,2.001"))
            {
                var f = Open(new Arabic2ChineseNumberFrm());
                f.Get<RadioButton>("RoundingRbt").Checked = true;
                xl["A1:B1"].Select();
                Assert.Equal(new[] { "转换完成。" }, Ui.Answering(() => f.Get<Button>("ConvertBtn").PerformClick()));
                // 1.245 rounds half up to 1.25, giving 伍分. 2.001 rounds to 2.00, and with no cents
                // left it ends in 元整.
                Assert.Equal(new object[] { "壹元贰角伍分", "贰元整" }, Cells(xl, "A1:B1"));
            }
        });

        [Fact]
        public void NumbersBecomeTextWithOneApostropheAndBackEvenPastACellThatIsNoNumber() => Ui.Run(() =>
        {
            // '' and ' in the input test that a cell already carrying an apostrophe does not get a
            // second one.
            using (var xl = TestExcel.Start("45,''7,,abc,'1.5"))
            {
                xl["A1:E1"].Select();
                Assert.Equal(new[] { "完成选中单元的数据转换" }, Ui.Answering(CellDataFormatManager.Formula2Text));
                // Every filled cell ends with exactly one leading apostrophe, text included; the
                // empty D1 stays empty.
                Assert.Equal(new object[] { "'45", "'7", null, "'abc", "'1.5" }, Cells(xl, "A1:E1"));

                // "abc" cannot become a number, so an extra message comes before the final one;
                // conversion still goes on to E1.
                List<string> shown = Ui.Answering(CellDataFormatManager.String2Number);
                Assert.Equal(2, shown.Count);
                Assert.Equal("完成选中单元的数据转换", shown[1]);
                // Back from text, the numbers lose the apostrophe, while 'abc keeps it and D1
                // stays empty.
                Assert.Equal(new object[] { 45.0, 7.0, null, "'abc", 1.5 }, Cells(xl, "A1:E1"));
            }
        });

        [Fact]
        public void PrefixAndSuffixAreAddedToTheSelectedCellsThatHoldSomething() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start(",,5", ",,"))
            {
                xl["A1"].Value = " 12 ";
                // Style 0 opens the form as the prefix dialog and style 1 as the suffix dialog;
                // both run on the same three cells.
                foreach (int style in new[] { 0, 1 })
                {
                    var f = Open(new CompleteTextFrm(style));
                    Assert.Equal(style == 0 ? "追加前缀" : "追加后缀", f.Text);
                    f.Get<TextBox>("TextTbx").Text = style == 0 ? " No." : "号 ";
                    xl["A1:C1"].Select();
                    Assert.Equal(new[] { "完成追加操作" }, Ui.Answering(() => f.Get<Button>("CompleteTextBtn").PerformClick()));
                }
                // B1 gets neither affix because it is empty. C1's number 5 ends up as text.
                Assert.Equal(new object[] { "No.12 号", null, "No.5号" }, Cells(xl, "A1:C1"));
            }
        });

        private static List<string> Insert(TestExcel xl, AddStrToSelectedRangeFrm f, string cells, string text, string pos, bool skipEmpty, bool complete)
        {
            f.Get<ComboBox>("InsertTextCbx").Text = text;
            f.Get<ComboBox>("InsertPosCbx").Text = pos;
            f.Get<CheckBox>("SkipNullValueChb").Checked = skipEmpty;
            f.Get<CheckBox>("CompleteInsertChb").Checked = complete;
            xl[cells].Select();
            return Ui.Answering(() => f.Get<Button>("InsertTextBtn").PerformClick());
        }

        [Fact]
        public void InsertTextGoesAtTheHeadTheTailOrAnIndexUnlessItIsAlreadyThere() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("abcd,ab-cd,12,", "ab,,x,", "cd,,,"))
            {
                var f = Open(new AddStrToSelectedRangeFrm());
                // "-" at index 2: abcd becomes ab-cd. ab-cd already has "-" there, so it is left
                // as it is. "12" has length 2, so the "-" goes at its end. The empty D1 is
                // skipped.
                Assert.Equal(new[] { "插入完成。" }, Insert(xl, f, "A1:D1", "-", "2", true, true));
                Assert.Equal(new object[] { "ab-cd", "ab-cd", "12-", null }, Cells(xl, "A1:D1"));
                // With skipping off, the empty B2 still gets the space.
                Insert(xl, f, "A2:C2", "空格符", "首部", false, false);
                Assert.Equal(new object[] { " ab", " ", " x" }, Cells(xl, "A2:C2"));
                Insert(xl, f, "A3:B3", "分行符", "尾部", true, false);
                // The second run checks for an existing line break, so A3 keeps a single "\n". B3
                // is empty and is skipped both times.
                Insert(xl, f, "A3:B3", "分行符", "尾部", true, true);
                Assert.Equal(new object[] { "cd\n", null }, Cells(xl, "A3:B3"));

                // "第2位" is no index, so the run stops with a message and A1 is left unchanged.
                Assert.Equal(new[] { "不能解析插入位置下拉列表框中的输入信息。" }, Insert(xl, f, "A1", "-", "第2位", true, false));
                Assert.Equal("ab-cd", xl["A1"].Value);

                // A formula stays; a whole row is cut to the used columns.
                xl["D1"].Value = "=A1";
                Insert(xl, f, "1:1", "x", "首部", false, false);
                Assert.Equal(new object[] { "xab-cd", "xab-cd", "x12-", "=A1", null }, Cells(xl, "A1:E1"));
            }
        });

        /// <summary>
        /// Condition is an index into the condition list. Symbols is high, separator, low, e.g.
        /// "▲-▼". Column is the index of the column that holds per-row bounds.
        /// </summary>
        private static void Mark(TestExcel xl, AddSymbolByConditionFrm f, string cells, int condition, string symbols, string bounds = null, int column = 0)
        {
            f.Get<ComboBox>("ConditionSelectCbx").SelectedIndex = condition;
            f.Get<ComboBox>("HighLowSymbolCbx").Text = symbols;
            if (bounds != null) f.Get<TextBox>("RangeTbx").Text = bounds;
            f.Get<ComboBox>("SelectColumnCbx").SelectedIndex = column;
            xl[cells].Select();
            Assert.Empty(Ui.Answering(() => f.Get<Button>("InsertSymbolBtn").PerformClick()));
        }

        [Fact]
        public void SymbolsShowOutsideBoundsTypedOnceOrReadPerRowFromAChosenColumn() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("数值,范围,备注", "25,10-20,", "5,1-3,", "8,未定,"))
            {
                var insert = Open(new AddSymbolByConditionFrm(0));
                // Items are built from the header row as "letter:title".
                Assert.Equal(new[] { "A:数值", "B:范围", "C:备注" }, insert.Get<ComboBox>("SelectColumnCbx").Items.Cast<string>());
                // Bounds are read from column B on each row. A2 uses 10-20 and A3 uses 1-3. A4's
                // "未定" gives no bounds, so its format stays general.
                Mark(xl, insert, "A2:A4", 0, "▲-▼", column: 1);
                var show = Open(new AddSymbolByConditionFrm(1));
                // Typed bounds 0-100 give every cell the same format. This dialog shows the symbol
                // alone above the upper bound, with no "0" after it.
                Mark(xl, show, "C2:C3", 1, "↗-↘", "0-100");
                Assert.Equal(new object[]
                {
                    "[红色][>20]▲0;[蓝色][<10]▼0;0", "G/通用格式", "[红色][>100]↗;[蓝色][<0]↘;0",
                    "[红色][>3]▲0;[蓝色][<1]▼0;0", "G/通用格式", "[红色][>100]↗;[蓝色][<0]↘;0",
                    "G/通用格式", "G/通用格式", "G/通用格式",
                }, new[] { "A2", "B2", "C2", "A3", "B3", "C3", "A4", "B4", "C4" }.Select(a => (object)xl[a].NumberFormatLocal));

                // "↑↓" is two characters; the symbols text must be exactly three.
                show.Get<ComboBox>("HighLowSymbolCbx").Text = "↑↓";
                Assert.Equal(new[] { "高低符号下拉列表框中输入或选中的文字长度只能为3" },
                    Ui.Answering(() => show.Get<Button>("InsertSymbolBtn").PerformClick()));

                // A column letter typed without a title is used as it is.
                insert.Get<ComboBox>("SelectColumnCbx").Text = "B";
                xl["B2"].Select();
                Assert.Empty(Ui.Answering(() => insert.Get<Button>("InsertSymbolBtn").PerformClick()));
                // B2 gets its bounds from B2 itself ("10-20"), so the format matches A2's.
                Assert.Equal("[红色][>20]▲0;[蓝色][<10]▼0;0", xl["B2"].NumberFormatLocal);

                // A sheet added after opening has no titles: the dialog opens with no columns.
                xl.App.ActiveWorkbook.Worksheets.Add(After: xl.Sheet);
                Assert.Empty(Open(new AddSymbolByConditionFrm(0)).Get<ComboBox>("SelectColumnCbx").Items);
            }
        });
    }
}
