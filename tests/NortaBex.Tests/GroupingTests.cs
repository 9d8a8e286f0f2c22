/*
 * Tests the group-merge and cancel-merge forms, which work in the background and report through a
 * status label that each test waits on after clicking start. Open shows a form over the Excel
 * window, ChooseColumns moves columns into the chosen list, and Merge gives the merged area around
 * a cell. Group-merge cases cover merging and numbering, bad rows, cancelling, and a workbook with
 * no stored titles. Cancel-merge cases cover spreading values and leaving unchosen columns merged.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    public class GroupingTests
    {
        /// <summary>
        /// The new() constraint lets one helper open either form type.
        /// </summary>
        private static T Open<T>() where T : Form, new()
        {
            var f = new T();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
            return f;
        }

        /// <summary>Moves the columns with these letters to the chosen list, as the user selects them and clicks &gt;.</summary>
        private static void ChooseColumns(Form f, params string[] letters)
        {
            var source = f.Get<ListBox>("lbSourceColumnsForMerge");
            source.ClearSelected();
            for (int i = 0; i < source.Items.Count; i++)
                if (letters.Contains(source.Items[i].ToString().Split(':')[0])) source.SetSelected(i, true);
            f.Get<Button>("mrAddBtn").PerformClick();
        }

        private static string Merge(TestExcel xl, string cell) => xl[cell].MergeArea.get_Address(false, false);

        [Fact]
        public void GroupMergeMergesRunsOfEqualGroupValuesAndNumbersThem() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("姓名,组别,组长,组号", "张三,甲,张三,", "李四,,张三,", "王五,乙,王五,", "赵六,乙,王五,", "钱七,丙,钱七,"))
            {
                var f = Open<GroupMergeFrm>();
                Assert.Equal(new[] { "2", "6" }, new[] { f.Get<TextBox>("DataStartNoTbx").Text, f.Get<TextBox>("DataEndRowTbx").Text });
                f.Get<ComboBox>("GroupDivisionColumnCbx").SelectedIndex = 1;
                f.Get<ComboBox>("GroupNoColumnCbx").SelectedIndex = 3;
                ChooseColumns(f, "B", "C");
                // Each start click is expected to raise exactly one message; the sheet is read
                // only once the label shows the finished text.
                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                Ui.PumpUntil(() => f.Get<Label>("BackgroundWorkInfoLab").Text == "检测已完成");

                // B3 is blank, so it stays with the 甲 above (B2:B3), and the two 乙 rows give
                // B4:B5. Chosen column C and number column D are merged over the same rows. A and
                // the one-row group 丙 stay unmerged.
                Assert.Equal(new[] { "B2:B3", "C2:C3", "D2:D3", "B4:B5", "C4:C5", "D4:D5", "A2", "B6", "D6" },
                    new[] { "B2", "C2", "D2", "B4", "C4", "D4", "A2", "B6", "D6" }.Select(c => Merge(xl, c)));
                // Groups are numbered from 1 in order, and the numbers are written as text.
                Assert.Equal(new object[] { "1", "2", "3" }, new[] { "D2", "D4", "D6" }.Select(c => xl[c].Value));
                // A3, outside the chosen columns, keeps 李四.
                Assert.Equal(new object[] { "甲", "张三", "李四", "王五" }, new[] { "B2", "C2", "A3", "C4" }.Select(c => xl[c].Value));
            }
        });

        [Fact]
        public void CancelMergeSpreadsEachMergedValueOverItsBlock() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("姓名,组别,组号", "张三,甲,1", "李四,,", "王五,乙,2", "赵六,,", "钱七,丙,3"))
            {
                foreach (string a in new[] { "B2:B3", "C2:C3", "B4:B5", "C4:C5" }) xl[a].Merge();
                var f = Open<CancelMergeFrm>();
                ChooseColumns(f, "B", "C");
                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                Ui.PumpUntil(() => f.Get<Label>("ProgressInfoLbl").Text == "取消合并操作已完成");

                Assert.All(new[] { "B2", "B3", "C4", "C5" }, c => Assert.Equal(c, Merge(xl, c)));
                // Every cell of an unmerged block receives the block's value, written as text (C3
                // reads "1"). C6, never merged, keeps the number 3.
                Assert.Equal(new object[] { "甲", "甲", "乙", "乙", "1", "1", "2", "2", "丙", 3.0 },
                    new[] { "B2", "B3", "B4", "B5", "C2", "C3", "C4", "C5", "B6", "C6" }.Select(c => xl[c].Value));

                // The end row the form fills in is unmerged too; a run that fails says so.
                var label = f.Get<Label>("ProgressInfoLbl");
                xl["B6:C6"].Merge();
                label.Text = "";
                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                Ui.PumpUntil(() => label.Text == "取消合并操作已完成");
                // Row 6 is the end row the form filled in, so a block on it is unmerged and spread
                // as well.
                Assert.Equal(new object[] { "B6", "C6", "丙", "丙" }, new[] { Merge(xl, "B6"), Merge(xl, "C6"), xl["B6"].Value, xl["C6"].Value });
                f.Get<TextBox>("DataStartNoTbx").Text = "1048576";
                f.Get<TextBox>("DataEndRowTbx").Text = "1048577";
                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                // Row 1048577 is past Excel's last row, 1048576, and the label shows the error
                // text after the colon.
                Ui.PumpUntil(() => label.Text == "取消合并操作出错：The range lies outside the sheet.");

                // A sheet added later has no titles kept; picking it keeps the column lists.
                xl.App.ActiveWorkbook.Worksheets.Add(After: xl.Sheet);
                f.Get<Button>("RefreshParamBtn").PerformClick();
                f.Get<ComboBox>("WorksheetCbx").SelectedIndex = 1;
                Assert.Equal(new[] { "A:姓名", "B:组别", "C:组号" }, f.Get<ListBox>("lbSourceColumnsForMerge").Items.Cast<string>());
            }
        });

        [Fact]
        public void GroupMergeStartsAtTheFirstFilledGroupCellAndDoesNothingOnABadRowOrWhenCancelled() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("姓名,组别,组号", "张三,,", "李四,甲,", "王五,甲,"))
            {
                var f = Open<GroupMergeFrm>();
                f.Get<ComboBox>("GroupDivisionColumnCbx").SelectedIndex = 1;
                f.Get<ComboBox>("GroupNoColumnCbx").SelectedIndex = 2;
                ChooseColumns(f, "B");
                f.Get<TextBox>("DataStartNoTbx").Text = "第2行";
                // "第2行" is not a number, so the click is refused before any run starts.
                Assert.Equal(new[] { "起始行或终止行无法转换为数字，请检查修改！" }, Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                f.Get<TextBox>("DataStartNoTbx").Text = "2";
                // The message is answered with 1, and the test expects the run not to happen:
                // after pumping, B3 is still unmerged.
                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick(), 1));
                Ui.Pump(300);
                Assert.Equal("B3", Merge(xl, "B3"));

                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                Ui.PumpUntil(() => f.Get<Label>("BackgroundWorkInfoLab").Text == "检测已完成");
                // The blank B2 ahead of the first filled group cell is left alone. Merging and
                // numbering start at B3, so C2 stays empty.
                Assert.Equal(new[] { "B2", "C2", "B3:B4", "C3:C4" }, new[] { "B2", "C2", "B3", "C3" }.Select(c => Merge(xl, c)));
                Assert.Equal(new object[] { null, "1" }, new[] { "C2", "C3" }.Select(c => xl[c].Value));

                // Closing the form while it scans cancels the run: rows not yet scanned stay unmerged.
                var label = f.Get<Label>("BackgroundWorkInfoLab");
                var groups = new object[20000, 1];
                // Alternating values make every row a one-row group; row r gets 乙 when r is even,
                // so B20004 (r = 19999) holds 丙.
                for (int r = 0; r < 20000; r++) groups[r, 0] = r % 2 == 0 ? "乙" : "丙";
                xl["B5:B20004"].Value2 = groups;
                f.Get<TextBox>("DataStartNoTbx").Text = "5";
                f.Get<TextBox>("DataEndRowTbx").Text = "20004";
                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                Assert.Single(Ui.Answering(() => f.Close()));
                // Either label ends the wait, since the scan may finish before the close takes
                // effect.
                Ui.PumpUntil(() => label.Text == "后台线程已取消" || label.Text == "检测已完成");
                Assert.Equal(new object[] { "B20004", "丙" }, new[] { Merge(xl, "B20004"), xl["B20004"].Value });

                // A new workbook has no titles kept, so no sheet is set for the run: it says it failed.
                xl.App.Workbooks.Add();
                f.Get<Button>("RefreshParamBtn").PerformClick();
                // Item 1 is the workbook just added.
                f.Get<ComboBox>("WorkbookPathNameCbx").SelectedIndex = 1;
                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                Ui.PumpUntil(() => label.Text.StartsWith("检测出错："));

                // A sheet added later has no titles kept; picking it keeps the column lists.
                Excel.Workbook data = xl.App.Workbooks[1];
                data.Worksheets.Add(After: data.Worksheets[1]);
                f.Get<ComboBox>("WorkbookPathNameCbx").SelectedIndex = 0;
                f.Get<ComboBox>("WorksheetCbx").SelectedIndex = 1;
                Assert.Equal(new[] { "A:姓名", "B:组别", "C:组号" }, f.Get<ComboBox>("GroupDivisionColumnCbx").Items.Cast<string>());
            }
        });

        [Fact]
        public void CancelMergeUnmergesSquareAndRowBlocksOfTheChosenColumnsOnly() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("姓名,组别,组号,备注", "张三,甲,1,x", "李四,,,", "王五,乙,2,y", "赵六,丙,3,z"))
            {
                // A 2x2 block, a one-row block over B4:C4, and a block in column D, which is not
                // chosen.
                foreach (string a in new[] { "B2:C3", "B4:C4", "D2:D3" }) xl[a].Merge();
                var f = Open<CancelMergeFrm>();
                ChooseColumns(f, "B", "C");
                Assert.Single(Ui.Answering(() => f.Get<Button>("TryCreateFileBtn").PerformClick()));
                Ui.PumpUntil(() => f.Get<Label>("ProgressInfoLbl").Text == "取消合并操作已完成");

                // Blocks of either shape in B and C are unmerged; D2:D3 stays merged because D was
                // not chosen.
                Assert.Equal(new[] { "B2", "C3", "B4", "C4", "D2:D3" }, new[] { "B2", "C3", "B4", "C4", "D3" }.Select(c => Merge(xl, c)));
                // The top-left 甲 fills all four cells of the 2x2 block and 乙 fills both cells of
                // B4:C4. Row 5, never merged, keeps 丙 and the number 3.
                Assert.Equal(new object[] { "甲", "甲", "甲", "甲", "乙", "乙", "丙", 3.0 },
                    new[] { "B2", "C2", "B3", "C3", "B4", "C4", "B5", "C5" }.Select(c => xl[c].Value));
            }
        });
    }
}
