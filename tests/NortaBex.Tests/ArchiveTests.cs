/*
 * Tests GroupArchiveFrm and RowArchivesFrm end to end. Each test writes CSV files with TestExcel,
 * opens them as workbooks 1 (data) and 2 (template), and shows the form over Excel's window. It
 * then sets combos, text and scheme grid rows as a user would and clicks the create button inside
 * Ui.Answering. The assertions read the sheet names and cells the form writes into the template
 * workbook, and, for the group form, the 记录分组 sheet in workbook 3. The texts of the dialogs raised
 * along the way are checked as well.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    public class ArchiveTests
    {
        private static T Open<T>() where T : Form, new()
        {
            var f = new T();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
            return f;
        }

        /// <summary>A user's pick in a combo: the selection changes, then SelectionChangeCommitted is raised.</summary>
        private static void Pick(ComboBox c, int index)
        {
            c.SelectedIndex = index;
            // Setting SelectedIndex raises SelectedIndexChanged only. WinForms raises
            // SelectionChangeCommitted just for user picks, so the protected raiser is invoked to
            // reach handlers bound to that event.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Adds scheme rows with the add-row button and fills their cells.</summary>
        private static void Scheme(Form f, string grid, string addButton, params object[][] rows)
        {
            var dgv = f.Get<DataGridView>(grid);
            foreach (object[] row in rows)
            {
                f.Get<Button>(addButton).PerformClick();
                // The values go by column index into the last grid row, the one the add button
                // just appended, so a row array must not be longer than the grid's column count.
                for (int j = 0; j < row.Length; j++) dgv.Rows[dgv.Rows.Count - 1].Cells[j].Value = row[j];
            }
        }

        /// <summary>
        /// A single cell's Value comes back as a number, a string, or null when the cell is empty;
        /// the expected arrays use null for empty cells.
        /// </summary>
        private static object[] Cells(Excel.Worksheet ws, params string[] cells) => cells.Select(c => (object)ws.get_Range(c).Value).ToArray();

        /// <summary>
        /// index is either a 1-based sheet position or a sheet name, as Excel's Worksheets
        /// collection accepts both.
        /// </summary>
        private static Excel.Worksheet Ws(Excel.Workbook wb, object index) => wb.Worksheets[index];

        private static string[] SheetNames(Excel.Workbook wb) => wb.Worksheets.Cast<Excel.Worksheet>().Select(s => s.Name).ToArray();

        [Fact]
        public void GroupArchiveMakesOneSheetPerGroupWithTheLeaderFirstAndTheSameContentsOnASecondClick() => Ui.Run(() =>
        {
            // Three groups: 1 with leader 王五 plus 钱八 and 张三, 2 with leader 李四 plus 赵六, and 10 with
            // only 孙七, whose role 组长助理 is not the leader value picked below.
            string data = TestExcel.WriteCsv("data.csv", "姓名,组别,职务", "张三,1,组员", "孙七,10,组长助理", "李四,2,组长",
                "王五,1,组长", "赵六,2,组员", "钱八,1,组员");
            string template = TestExcel.WriteCsv("tpl.csv", "标题,档案:", "组序,", "成员,");
            using (var xl = TestExcel.StartWith(data, template))
            {
                var f = Open<GroupArchiveFrm>();
                Pick(f.Get<ComboBox>("SourceWsCbx"), 0);
                // Picking the sheet fills the data range from row 2, just below the title row, to
                // row 7, the last of the six data rows.
                Assert.Equal(new[] { "2", "7" }, new[] { f.Get<TextBox>("SourceDataStartRowTbx").Text, f.Get<TextBox>("SourceDataEndRowTbx").Text });
                f.Get<ComboBox>("GroupIndicateColumnCbx").SelectedIndex = 1;
                f.Get<ComboBox>("StyleIndicateColumnCbx").SelectedIndex = 2;
                var leader = f.Get<ComboBox>("GroupHeadManIndicateValueCbx");
                // The leader combo lists the distinct values of the chosen role column (index 2,
                // column C) in the order they first appear: 张三, 孙七, 李四.
                Assert.Equal(new[] { "组员", "组长助理", "组长" }, leader.Items.Cast<string>());
                leader.SelectedItem = "组长";
                f.Get<ComboBox>("TemplateWbCbx").SelectedIndex = 1;
                // By its results, the first scheme row appends column A's value to the template's
                // "档案:" in B1. The second writes the group's sequence number in B2. The two looped
                // rows fill rows 3 to 5 of columns B and C with each member's name and role,
                // leader first.
                Scheme(f, "CreateArchiveSchemeDgv", "AddNewLineBtn",
                    new object[] { false, "1", "B", false, true, "A" },
                    new object[] { false, "2", "B", true, false, "A" },
                    new object[] { true, "3-5", "B", false, false, "A" },
                    new object[] { true, "3-5", "C", false, true, "C" });

                Excel.Workbook tpl = xl.App.Workbooks[2];
                Assert.Empty(Ui.Answering(() => f.Get<Button>("CreateArchiveBtn").PerformClick()));
                // Sheets are named after the leader and the group value, in numeric group order 1,
                // 2, 10 rather than text order. Group 10 has no 组长 yet is named after 孙七.
                Assert.Equal(new[] { "tpl", "王五-1", "李四-2", "孙七-10" }, SheetNames(tpl));
                Assert.Equal(new object[] { "档案:王五", 1, "王五", "钱八", "张三", "组长", "组员", "组员" },
                    Cells(Ws(tpl, 2), "B1", "B2", "B3", "B4", "B5", "C3", "C4", "C5"));
                // Group 2 has two members, so row 5 of the looped range stays empty.
                Assert.Equal(new object[] { "档案:李四", 2, "李四", "赵六", null, null },
                    Cells(Ws(tpl, 3), "B1", "B2", "B3", "B4", "B5", "C5"));
                // B2 holds 3 for group 10, which shows that the number counts groups in order
                // instead of copying the group value.
                Assert.Equal(new object[] { 3, "孙七", null }, Cells(Ws(tpl, 4), "B2", "B3", "B4"));
                Excel.Worksheet sorted = Ws(xl.App.Workbooks[3], "记录分组");
                // The sorted copy lists each group with its leader first. B6 holds the group value
                // as the text "10", not a number.
                Assert.Equal(new object[] { "王五", "钱八", "张三", "李四", "赵六", "孙七", "10" },
                    Cells(sorted, "A1", "A2", "A3", "A4", "A5", "A6", "B6"));

                // A second click with unchanged settings raises three dialogs, answered with the
                // first button. It adds three more sheets, seven in all, whose cells match the
                // first three copies one for one.
                Assert.Equal(3, Ui.Answering(() => f.Get<Button>("CreateArchiveBtn").PerformClick()).Count);
                Assert.Equal(7, tpl.Worksheets.Count);
                for (int s = 2; s <= 4; s++)
                    Assert.Equal(Cells(Ws(tpl, s), "B1", "B2", "B3", "B4", "B5", "C3", "C4", "C5"),
                        Cells(Ws(tpl, s + 3), "B1", "B2", "B3", "B4", "B5", "C3", "C4", "C5"));

                // 刷新参数 lists the workbooks each click has added; with 是 the looped rows skip the leader.
                f.Get<Button>("RefreshParamBtn").PerformClick();
                // Every open workbook is listed, including workbook 3, which the clicks created.
                Assert.Equal(xl.App.Workbooks.Count, f.Get<ComboBox>("TemplateWbCbx").Items.Count);
                f.Get<ComboBox>("TemplateWbCbx").SelectedIndex = 1;
                f.Get<RadioButton>("HeadOutOfGroupBtn").Checked = true;
                Ui.Answering(() => f.Get<Button>("CreateArchiveBtn").PerformClick());
                // B1 still names the leader, but the looped rows now begin with 钱八, so B5 and C5
                // stay empty.
                Assert.Equal(new object[] { "档案:王五", 1, "钱八", "张三", null, "组员", "组员", null },
                    Cells(Ws(tpl, 8), "B1", "B2", "B3", "B4", "B5", "C3", "C4", "C5"));
                // Group 10 has no one marked 组长, so 孙七 is kept in the loop and lands in B3 of the
                // tenth sheet.
                Assert.Equal(new object[] { "档案:李四", "赵六", null, "孙七" },
                    Cells(Ws(tpl, 9), "B1", "B3", "B4").Concat(Cells(Ws(tpl, 10), "B3")));
            }
        });

        [Fact]
        public void RowArchiveMakesOneSheetPerRowFromTheTemplateAlsoWithAOneRowScheme() => Ui.Run(() =>
        {
            string data = TestExcel.WriteCsv("data.csv", "编号,姓名,部门", "A01,张三,财务部", "A02,李四,人事部");
            string template = TestExcel.WriteCsv("tpl.csv", "档案编号:,", "姓名,", "序号,");
            using (var xl = TestExcel.StartWith(data, template))
            {
                var f = Open<RowArchivesFrm>();
                f.Get<ComboBox>("SourceWsCbx").SelectedIndex = 0;
                // With a title row and two data rows, the range runs from 2 to 3.
                Assert.Equal(new[] { "2", "3" }, new[] { f.Get<TextBox>("DataRowStartNoTbx").Text, f.Get<TextBox>("DataRowEndNoTbx").Text });
                f.Get<ComboBox>("TempletCbx").SelectedIndex = 1;
                f.Get<ComboBox>("TempletWSCmb").SelectedIndex = 0;
                // Index 1 names each new sheet after column B. The entries read like "A-编号" and
                // "B-姓名", as the last test shows.
                f.Get<ComboBox>("ArchiveWsNameCbx").SelectedIndex = 1;
                // The lowercase column letters are accepted. Appending to the template's A1 gives
                // "档案编号:A01", and A2 keeps the template's "姓名".
                Scheme(f, "InsertArchiveDgv", "NewRowBtn", new object[] { "1", "a", false, true, "a" });
                Assert.Empty(Ui.Answering(() => f.Get<Button>("CreateFileBtn").PerformClick()));

                Excel.Workbook tpl = xl.App.Workbooks[2];
                Assert.Equal(new[] { "tpl", "张三", "李四" }, SheetNames(tpl));
                Assert.Equal(new object[] { "档案编号:A01", "姓名", "档案编号:A02" },
                    Cells(Ws(tpl, 2), "A1", "A2").Concat(Cells(Ws(tpl, 3), "A1")));

                f.Get<ComboBox>("ArchiveWsNameCbx").SelectedIndex = 0;
                // The earlier grid row stays, so A1 is still filled. The new rows copy column B
                // into B2 and write the row's sequence number, 2 for 李四, in B3.
                Scheme(f, "InsertArchiveDgv", "NewRowBtn", new object[] { "2", "B", false, false, "B" }, new object[] { "3", "B", true, false, "A" });
                Assert.Empty(Ui.Answering(() => f.Get<Button>("CreateFileBtn").PerformClick()));
                Assert.Equal(new[] { "tpl", "张三", "李四", "A01", "A02" }, SheetNames(tpl));
                Assert.Equal(new object[] { "档案编号:A02", "李四", 2 }, Cells(Ws(tpl, 5), "A1", "B2", "B3"));

                // Names already taken leave the copies the names Excel gives them; every row still gets its sheet.
                Assert.Empty(Ui.Answering(() => f.Get<Button>("CreateFileBtn").PerformClick()));
                // The third click reuses the names A01 and A02, which are already taken. The two
                // copies keep the names Excel gave them, and the last one is still filled.
                Assert.Equal(new[] { "tpl", "张三", "李四", "A01", "A02", "tpl (2)", "tpl (3)" }, SheetNames(tpl));
                Assert.Equal(new object[] { "档案编号:A02", "李四", 2 }, Cells(Ws(tpl, 7), "A1", "B2", "B3"));
            }
        });

        [Fact]
        public void GroupArchiveDropsRowsWithoutAGroupAndRefusesAMissingOrWrongScheme() => Ui.Run(() =>
        {
            // 李四 has no group, so this row is dropped on every click; that is why dropped leads
            // each message list below.
            string data = TestExcel.WriteCsv("data.csv", "姓名,组别,职务", "张三,1,组长", "李四,,组员", "王五,1,组员");
            using (var xl = TestExcel.StartWith(data, TestExcel.WriteCsv("tpl.csv", "成员,")))
            {
                var f = Open<GroupArchiveFrm>();
                Pick(f.Get<ComboBox>("SourceWsCbx"), 0);
                f.Get<ComboBox>("GroupIndicateColumnCbx").SelectedIndex = 1;
                f.Get<ComboBox>("StyleIndicateColumnCbx").SelectedIndex = 2;
                f.Get<ComboBox>("TemplateWbCbx").SelectedIndex = 1;
                string dropped = "已剔除1条异常数据，可能导致这一问题的原因有两个：\r\n1、表格中已使用范围中存在空白行。\r\n2、分组指示列中存在为空的情况。\r\n请核对数据。";
                // Without scheme rows, the dropped-row notice still comes before the refusal.
                Assert.Equal(new[] { dropped, "必须要设置具体方案，软件才能正确运行。" },
                    Ui.Answering(() => f.Get<Button>("CreateArchiveBtn").PerformClick()));
                // The sorted 记录分组 copy is written even though the scheme was refused, and it holds
                // only the two grouped rows.
                Assert.Equal(new object[] { "张三", "王五", null }, Cells(Ws(xl.App.Workbooks[3], "记录分组"), "A1", "A2", "A3"));

                Scheme(f, "CreateArchiveSchemeDgv", "AddNewLineBtn", new object[] { true, "3", "A", false, false, "A" });
                string rowRule = "必须要设置档案模板数据行的值，且按照Excel惯例，\r\n如果不是组内循环数据，行序号只能是数字，\r\n如果是组内数据，那么行号应该是一个范围，如5-8表示第5行-第8行。";
                // A looped row needs a range like 3-5, so the plain row number 3 is refused.
                Assert.Equal(new[] { dropped, rowRule }, Ui.Answering(() => f.Get<Button>("CreateArchiveBtn").PerformClick()));
                var cells = f.Get<DataGridView>("CreateArchiveSchemeDgv").Rows[0].Cells;
                cells[0].Value = false;
                cells[1].Value = "3-4";
                // A non-looped row needs a plain number, so the range 3-4 is refused too, and no
                // sheet has been added.
                Assert.Equal(new[] { dropped, rowRule }, Ui.Answering(() => f.Get<Button>("CreateArchiveBtn").PerformClick()));
                Excel.Workbook tpl = xl.App.Workbooks[2];
                Assert.Equal(new[] { "tpl" }, SheetNames(tpl));

                // A leader's name that makes no sheet name leaves the copy the name Excel gave it.
                Ws(xl.App.Workbooks[1], 1).get_Range("A2").Value = "张/三";
                cells[1].Value = "1";
                Assert.Equal(new[] { dropped }, Ui.Answering(() => f.Get<Button>("CreateArchiveBtn").PerformClick()));
                Assert.Equal(new object[] { "tpl", "tpl (2)", "张/三" }, SheetNames(tpl).Concat(Cells(Ws(tpl, 2), "A1")));

                // The template's sheet holds only its title row; the copy has no titles kept.
                f.Get<ComboBox>("SourceWbCbx").SelectedIndex = 1;
                Pick(f.Get<ComboBox>("SourceWsCbx"), 0);
                // The template workbook's sheet has only one row, so the range comes out as 2 to 1
                // and no leader values are listed.
                Assert.Equal(new[] { "2", "1" }, new[] { f.Get<TextBox>("SourceDataStartRowTbx").Text, f.Get<TextBox>("SourceDataEndRowTbx").Text });
                Assert.Empty(f.Get<ComboBox>("GroupHeadManIndicateValueCbx").Items);
                Pick(f.Get<ComboBox>("SourceWsCbx"), 1);
                // Had the copy's first row been read, the entry would be "A-张/三"; instead the list
                // built from tpl's title row stays.
                Assert.Equal(new[] { "A-成员" }, f.Get<ComboBox>("GroupIndicateColumnCbx").Items.Cast<string>());
            }
        });

        [Fact]
        public void RowArchiveRefusesAnEmptySchemeAndCellsThatAreNoRowOrColumn() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("编号,姓名", "A01,张三"))
            {
                var f = Open<RowArchivesFrm>();
                f.Get<ComboBox>("SourceWsCbx").SelectedIndex = 0;
                // No template workbook is picked here. Every click below is refused during the
                // scheme checks, one reason at a time, so the source workbook keeps its single
                // sheet.
                f.Get<ComboBox>("TempletWSCmb").SelectedIndex = 0;
                var click = (Action)(() => f.Get<Button>("CreateFileBtn").PerformClick());
                Assert.Equal(new[] { "必须要设置具体方案，软件才能正确运行。" }, Ui.Answering(click));
                Scheme(f, "InsertArchiveDgv", "NewRowBtn", new object[] { "1", "1", false, false, "A" });
                // The template column "1" is not letters, so this check fails before the empty
                // source column is looked at.
                Assert.Equal(new[] { "必须要设置档案数据列的值，且按照Excel惯例，列序号只能是一个或多个字母" }, Ui.Answering(click));
                var cells = f.Get<DataGridView>("InsertArchiveDgv").Rows[0].Cells;
                cells[1].Value = "C";
                cells[4].Value = "";
                Assert.Equal(new[] { "必须要设置源数据列的值，且按照Excel惯例，列序号只能是一个或多个字母" }, Ui.Answering(click));
                cells[0].Value = "";
                // An empty row number is refused last, after both column checks pass.
                Assert.Equal(new[] { "必须要设置档案数据行的值，且按照Excel惯例，行序号只能是数字" }, Ui.Answering(click));
                Assert.Equal(new[] { "data" }, SheetNames(xl.App.ActiveWorkbook));

                // A sheet added later has no titles kept; picking it keeps the list of name columns.
                xl.App.ActiveWorkbook.Worksheets.Add(After: xl.Sheet);
                f.Get<Button>("RefreshParamBtn").PerformClick();
                f.Get<ComboBox>("SourceWsCbx").SelectedIndex = 0;
                f.Get<ComboBox>("SourceWsCbx").SelectedIndex = 1;
                Assert.Equal(new[] { "A-编号", "B-姓名" }, f.Get<ComboBox>("ArchiveWsNameCbx").Items.Cast<string>());
            }
        });
    }
}
