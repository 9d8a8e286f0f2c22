/*
 * Exercises the two combining forms. One stacks chosen columns from several workbooks onto a new
 * sheet; the other joins the values of each group within one sheet. Choose and Pick set the combo
 * boxes and the column list as a user would. Run starts the work and waits on the form's status
 * label, and Cells reads a block back as a flat array. Each test ends by running again and
 * expecting a refusal because the result sheet already exists.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    public class CombineDataTests
    {
        /// <summary>
        /// Selects the first item whose text starts with the prefix; when none matches, FindIndex
        /// gives -1, which clears the selection.
        /// </summary>
        private static void Choose(Form f, string combo, string startsWith)
        {
            var cb = f.Get<ComboBox>(combo);
            cb.SelectedIndex = cb.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(startsWith));
        }

        /// <summary>Moves the columns with these letters to the chosen list, one by one in this order.</summary>
        private static void Pick(Form f, params string[] columns)
        {
            var lb = f.Get<ListBox>("lbSourceColumnsForMerge");
            foreach (string c in columns)
            {
                lb.ClearSelected();
                // Matching the letter plus a colon keeps "A" from matching items of other columns
                // whose text merely starts with A. Clearing the selection and clicking once per
                // letter makes the chosen list follow the argument order.
                lb.SetSelected(lb.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(c + ":")), true);
                f.Get<Button>("mrAddBtn").PerformClick();
            }
        }

        private static void Run(Form f)
        {
            var label = f.Get<Label>("BackgroundWorkInfoLab");
            // The start click itself must raise no message. The wait ends at the first status text
            // beginning with 组合, and only the completion text passes.
            Assert.Empty(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
            Ui.PumpUntil(() => label.Text.StartsWith("组合"));
            Assert.Equal("组合已完成", label.Text);
        }

        private static object[] Cells(Excel.Workbook wb, string sheet, string address) =>
            ((object[,])((Excel.Worksheet)wb.Worksheets[sheet]).get_Range(address).Value).Cast<object>().ToArray();

        [Fact]
        public void CombineTableWritesTheRowsOfEachSourceInTheOrderAdded() => Ui.Run(() =>
        {
            using (var xl = TestExcel.StartWith(
                TestExcel.WriteCsv("a.csv", "姓名,工号,部门", "张三,1,财务部", ",2,人事部", "李四,3,"),
                TestExcel.WriteCsv("b.csv", "编号,名字,科室", "9,王五,后勤", ",赵六,")))
            {
                var f = new CombineTableFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                var add = f.Get<Button>("AddSourceBtn");
                Assert.Equal(new[] { "请先添加至少一个数据源。" }, Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                // A source can only be added once at least one column has been chosen.
                Assert.Equal(new[] { "请至少选择一个需要组合的列。" }, Ui.Answering(() => add.PerformClick()));

                // These defaults match a.csv, whose data runs from row 2 to row 4.
                Assert.Equal("2", f.Get<TextBox>("DataStartNoTbx").Text);
                Assert.Equal("4", f.Get<TextBox>("DataEndRowTbx").Text);
                Pick(f, "B", "A");                          // judge column A
                add.PerformClick();
                Choose(f, "WorkbookPathNameCbx", "2:");
                Choose(f, "JudgeColumnCbx", "C:");
                Pick(f, "A", "B");
                add.PerformClick();
                Choose(f, "WorkbookPathNameCbx", "1:");
                Choose(f, "JudgeColumnCbx", "C:");
                Pick(f, "C", "A");
                add.PerformClick();
                Run(f);

                Excel.Workbook a = xl.App.Workbooks[1];
                // Only the first source's titles are written, in picked order (B then A). Rows
                // whose judge cell is blank are left out: the 工号 2 row in the first source, 赵六 in
                // b.csv, and 李四 in the last source. The 人事部 row keeps its blank 姓名 as null.
                Assert.Equal(new object[] { "工号", "姓名", 1.0, "张三", 3.0, "李四", 9.0, "王五", "财务部", "张三", "人事部", null },
                    Cells(a, "表间组合", "A1:B6"));
                // The result sheet goes only into the first source's workbook; b.csv gains no
                // sheet.
                Assert.Equal(2, a.Worksheets.Count);
                Assert.Equal(1, xl.App.Workbooks[2].Worksheets.Count);

                Assert.Equal(new[] { "工作簿a.csv中已有名为“表间组合”的工作表，请将其改名或删除后再组合。" },
                    Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
            }
        });

        [Fact]
        public void CombineGroupJoinsEachGroupsValuesAndKeepsBlankGroupCellsInTheGroupAbove() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("组别,姓名,电话", ",孤儿,000", "一组,张三,111", ",李四,", "二组,王五,333", "一组,赵六,444", ",,555"))
            {
                var f = new CombineGroupDataFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                Assert.Equal(new[] { "请至少选择一个需要组合的列。" }, Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                Pick(f, "B", "C");
                Choose(f, "SeparatorCbx", "分行符");
                object[] source = Cells(xl.App.ActiveWorkbook, "data", "A1:C7");
                Run(f);

                Excel.Workbook wb = xl.App.ActiveWorkbook;
                // Blank group cells join the group above, so 李四 and the 555 row belong to 一组. The
                // later 一组 row (赵六) joins the first 一组 instead of opening a new group. Blank
                // values add no line, and 孤儿, above every group, is dropped.
                Assert.Equal(new object[] { "组别", "姓名", "电话", "一组", "张三\r\n李四\r\n赵六", "111\r\n444\r\n555", "二组", "王五", "333" },
                    Cells(wb, "表内组合", "A1:C3"));
                Assert.Equal(3, ((Excel.Worksheet)wb.Worksheets["表内组合"]).UsedRange.Rows.Count);
                Assert.Equal(source, Cells(wb, "data", "A1:C7"));

                Assert.Equal(new[] { "工作簿data.csv中已有名为“表内组合”的工作表，请将其改名或删除后再组合。" },
                    Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
            }
        });
    }
}
