/*
 * Drives the add-in's right-click commands through a running workbook and checks the cell
 * contents, messages and menu state they leave. Each test opens its form from a context-menu entry
 * and reuses that form for several selections, so settings typed earlier carry into later runs
 * unless a helper sets them again. The Deal and Replace helpers set every control a run depends on
 * before clicking, and expect one completion text from each click. The last test checks that the
 * menus are rebuilt on each right-click and emptied when the workbook is disposed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    public class RightClickMenuTests
    {
        /// <summary>
        /// Mode 0 takes a share in ScaleCbx and mode 1 a character count in NumberCbx. Every
        /// exclusion item is set checked or unchecked, so items ticked in an earlier call don't
        /// carry into the next.
        /// </summary>
        private static void Deal(SecretDealFrm frm, int mode, string amount, params int[] excluded)
        {
            frm.Get<ComboBox>("SecretModeCbx").SelectedIndex = mode;
            frm.Get<ComboBox>(mode == 0 ? "ScaleCbx" : "NumberCbx").Text = amount;
            var clb = frm.Get<CheckedListBox>("ExclusionCharClb");
            for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, excluded.Contains(i));
            // The click must produce the masking-complete text and nothing else.
            Assert.Equal(new[] { "遮盖完成。" }, Ui.Answering(() => frm.Get<Button>("DealBtn").PerformClick()));
        }

        [Fact]
        public void SecretDealMasksTheAskedShareOrCountOfEachSelectedCell() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("1234567890,abcdefghij", "12-3456-78,abcde", "ab,"))
            {
                xl.RightClickMenu(xl["A1:B1"], "保密处理");
                var frm = Ui.Find<SecretDealFrm>();
                // Ten characters at 30% give a span of 3, placed at (10 - 3) / 2 = 3, so indices 3
                // to 5 become asterisks.
                Deal(frm, 0, "30%");
                Assert.Equal("123***7890", xl["A1"].Value);
                Assert.Equal("abc***ghij", xl["B1"].Value);

                xl["A2"].Select();
                // A span of 6 starts at (10 - 6) / 2 = 2 and covers "-3456-". With exclusion item
                // 1 ticked, the two dashes inside the span keep their value.
                Deal(frm, 0, "60%", 1); // '-' is not masked
                Assert.Equal("12-****-78", xl["A2"].Value);

                xl["B2"].Select();
                // One character in "abcde" lands at (5 - 1) / 2 = 2, the middle.
                Deal(frm, 1, "1");
                Assert.Equal("ab*de", xl["B2"].Value);

                xl["A3:B3"].Select();
                // A count of 5 on the two-character "ab" masks the whole text. The empty B3 stays
                // null and gets no asterisks.
                Deal(frm, 1, "5");
                Assert.Equal("**", xl["A3"].Value);
                Assert.Null(xl["B3"].Value);
            }
        });

        [Fact]
        public void SecretDealStillMasksOneCharacterWhenTheSpanIsAllExcluded() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a--b,--"))
            {
                xl.RightClickMenu(xl["A1:B1"], "保密处理");
                // In "a--b" the span of 2 covers only the excluded dashes, and the expectation
                // masks the "b" after it instead. In "--" there is no other character, so the
                // first dash itself is masked.
                Deal(Ui.Find<SecretDealFrm>(), 1, "2", 1);
                Assert.Equal("a--*", xl["A1"].Value);
                Assert.Equal("*-", xl["B1"].Value);
            }
        });

        [Fact]
        public void SecretDealRefusesAMaskOfMoreThanOneCharacter() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("abcdef"))
            {
                xl.RightClickMenu(xl["A1"], "保密处理");
                var frm = Ui.Find<SecretDealFrm>();
                // Only the mask character changes here, and the run must stop at the length check
                // before it touches A1.
                frm.Get<ComboBox>("SecretCharCbx").Text = "**";
                Assert.Equal(new[] { "替换字符长度必须为1！" }, Ui.Answering(() => frm.Get<Button>("DealBtn").PerformClick()));
                Assert.Equal("abcdef", xl["A1"].Value);
            }
        });

        /// <summary>
        /// The caller sets the find and replace texts once. This helper sets the cell, the mode and
        /// the all-or-first choice for each run.
        /// </summary>
        private static void Replace(TestExcel xl, ReplaceTextFrm frm, string cell, int mode, bool all)
        {
            xl[cell].Select();
            frm.Get<ComboBox>("ReplaceModeCbx").SelectedIndex = mode;
            frm.Get<RadioButton>(all ? "ReplaceAllRbn" : "ReplaceFirstRbn").Checked = true;
            Assert.Equal(new[] { "替换完成。" }, Ui.Answering(() => frm.Get<Button>("ReplaceTextBtn").PerformClick()));
        }

        [Fact]
        public void ReplaceTextReplacesAppendsOrInsertsAtAllOrTheFirstMatch() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a-b-c,a-b-c,a-b-c,a-b-c,a-b-c,a-b-c,abc,5"))
            {
                xl.RightClickMenu(xl["A1"], "替换文本");
                var frm = Ui.Find<ReplaceTextFrm>();
                frm.Get<ComboBox>("FindTextCbx").Text = "-";
                frm.Get<ComboBox>("ReplaceTextCbx").Text = "+";
                // Mode 0 substitutes the match, mode 1 appends the replacement after it and mode 2
                // inserts it before, as the expected row below shows for all matches and for the
                // first.
                Replace(xl, frm, "A1", 0, true);
                Replace(xl, frm, "B1", 0, false);
                Replace(xl, frm, "C1", 1, true);
                Replace(xl, frm, "D1", 1, false);
                Replace(xl, frm, "E1", 2, true);
                Replace(xl, frm, "F1", 2, false);
                // G1 holds no dash and H1 holds the number 5, which reads back as 5.0. A run with
                // no match leaves both text and numeric cells as they were.
                Replace(xl, frm, "G1:H1", 0, true);
                Assert.Equal(new object[] { "a+b+c", "a+b-c", "a-+b-+c", "a-+b-c", "a+-b+-c", "a+-b-c", "abc", 5.0 },
                    ((object[,])xl["A1:H1"].Value).Cast<object>());

                // The line-break preset finds the bare line feed that Excel keeps in a cell.
                xl["A2"].Value = "a\nb";
                // The replacement "+" set above still applies.
                frm.Get<ComboBox>("FindTextCbx").Text = "分行符";
                Replace(xl, frm, "A2", 0, true);
                Assert.Equal("a+b", xl["A2"].Value);

                // Whitespace alone counts as no find text. The run is refused and A2 keeps its
                // last value.
                frm.Get<ComboBox>("FindTextCbx").Text = "  ";
                Assert.Equal(new[] { "您需要首先输入待查找的文本，替换操作才能正常执行。" },
                    Ui.Answering(() => frm.Get<Button>("ReplaceTextBtn").PerformClick()));
                Assert.Equal("a+b", xl["A2"].Value);
            }
        });

        [Fact]
        public void TitleRowButtonSetsTheSelectedRowAsTitleOnASavedWorkbookOnly() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("花名册,,", "序号,姓名,部门", "1,张三,财务部"))
            {
                ETManager etm = Globals.ThisAddIn.etm.Single();
                // Row 1 has text only in A1, yet the title row of sheet key 1 starts as 1.
                Assert.Equal(1, etm.titleRowDict[1]);

                // The title row and its texts both come from the row that was right-clicked.
                xl.RightClickMenu(xl.Sheet.Rows[2], "设置选中行为行标题");
                Assert.Equal(2, etm.titleRowDict[1]);
                Assert.Equal(new[] { "序号", "姓名", "部门" }, etm.titlesDict[1]);

                // The added workbook has never been saved, so the command is refused. The first
                // workbook's entry keeps row 2 and no second manager is created.
                xl.App.Workbooks.Add();
                Assert.Equal(new[] { "您需要首先保存该文件，才能设置标题行信息！" },
                    Ui.Answering(() => xl.RightClickMenu(xl.Sheet.Rows[1], "设置选中行为行标题")));
                Assert.Equal(2, etm.titleRowDict[1]);
                Assert.Single(Globals.ThisAddIn.etm);
            }
        });

        [Fact]
        public void TheAddInsMenusAreRebuiltOnEachRightClickAndRemovedAtShutdown() => Ui.Run(() =>
        {
            // This is not in a using block because Dispose is called mid-test, so the test can
            // check that the Cell and Row bars are emptied at shutdown.
            var xl = TestExcel.Start("a");
            var cell = xl.App.CommandBars["Cell"];
            // Two right-clicks must not stack duplicates: the Cell bar must hold one control with
            // the add-in's tag.
            xl.Host.RightClick(xl["A1"]).Close();
            xl.Host.RightClick(xl["A1"]).Close();
            Assert.Single(cell.Controls.Cast<Microsoft.Office.Core.CommandBarControl>(), c => c.Tag == "Prirelix_SelectCellGroup_Tag");
            Excel.Range column = xl.Sheet.Columns[2];
            // A right-click on a column offers one submenu, and that submenu holds only the
            // column-header entry.
            ToolStripMenuItem popup = xl.Host.RightClick(column).Items.OfType<ToolStripMenuItem>().Single();
            Assert.Equal(new[] { "设置选中列为列头" }, popup.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            xl.Dispose();
            Assert.Empty(cell.Controls);
            Assert.Empty(xl.App.CommandBars["Row"].Controls);
        });
    }
}
