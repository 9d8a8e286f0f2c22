/*
 * Drives the cell-splitting form against a test workbook. Split types a separator into the form's
 * combo box, clicks the split button and returns the list Ui.Answering gives for that click. The
 * first test checks where the split parts land and their number format, both for a typed separator
 * and for the line-break choice. The second test checks the two refusal messages.
 */
using System.Windows.Forms;
using Xunit;

namespace NortaBex.Tests
{
    public class CellDataSplitTests
    {
        /// <summary>
        /// Works on whatever cells are selected in Excel at the time, so callers select first; the
        /// same open form is reused across calls.
        /// </summary>
        private static System.Collections.Generic.List<string> Split(Form f, string separator)
        {
            f.Get<ComboBox>("SeparatorCbx").Text = separator;
            return Ui.Answering(() => f.Get<Button>("SplitTextBtn").PerformClick());
        }

        [Fact]
        public void CellDataSplitPutsTheFollowingPartsIntoTheCellsToTheRightAsText() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a、b、c,old,x", "001、002,,", "plain,,"))
            {
                xl["D1"].Value = "p\r\nq";
                xl["A1:A3"].Select();
                var f = new CellDataSplitFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                Assert.Equal(new[] { "分解完成。" }, Split(f, "、"));
                // Parts after the first overwrite B1 and C1 ("old", "x"). Row 2's two parts leave
                // C2 empty, and row 3, which has no separator, keeps only A3.
                Assert.Equal(new object[] { "a", "b", "c", "001", "002", null, "plain", null },
                    new object[] { xl["A1"].Value, xl["B1"].Value, xl["C1"].Value, xl["A2"].Value, xl["B2"].Value, xl["C2"].Value, xl["A3"].Value, xl["B3"].Value });
                // B2 must be in text format, which is how "002" keeps its leading zeros; A3, never
                // split, keeps the general format.
                Assert.Equal("@", xl["B2"].NumberFormatLocal);
                Assert.Equal("G/通用格式", xl["A3"].NumberFormatLocal);

                xl["D1"].Select();
                Assert.Equal(new[] { "分解完成。" }, Split(f, "分行符"));
                Assert.Equal("p", xl["D1"].Value);
                Assert.Equal("q", xl["E1"].Value);
            }
        });

        [Fact]
        public void CellDataSplitSaysSoWithoutASeparatorOrASelection() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a、b"))
            {
                var f = new CellDataSplitFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                // A separator of only a space is refused like an empty one. Closing the workbook
                // then leaves no selection, which is refused with the second message.
                Assert.Equal(new[] { "请选择或输入分隔符，分解操作才能正常执行。" }, Split(f, " "));
                xl.App.ActiveWorkbook.Close();
                Assert.Equal(new[] { "您需要首先选中待分解单元格，分解操作才能正常执行。" }, Split(f, "、"));
            }
        });
    }
}
