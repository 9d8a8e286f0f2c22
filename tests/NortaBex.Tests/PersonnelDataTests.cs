/*
 * Tests the forms that import tags and people from the active sheet into SQLite data files in the
 * Data folder under the install path. Each test opens a workbook and empties that folder through
 * DataFiles. It then shows a form with its message boxes answered, picks columns and a row range,
 * clicks insert, and waits for the button to come back on. Finally it reads the tables back with
 * Query. The cases are declining to create the default file, writing to the file chosen in the
 * list, skipping rows with no ID or no name, skipping IDs already stored, and the profile form
 * reloading its lists.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NortaBex.Tests
{
    public class PersonnelDataTests
    {
        private static string DataDir => Path.Combine(ETAssistant.Default.InstallPath, "Data");
        /// <summary>
        /// For example, DataFile("Other") is &lt;InstallPath&gt;\Data\Other.UserData.dll.
        /// </summary>
        private static string DataFile(string name) => Path.Combine(DataDir, name + ".UserData.dll");

        /// <summary>Empties the Data folder, then creates the named data files as empty databases.</summary>
        private static void DataFiles(params string[] names)
        {
            // Deleting recursively drops files left by earlier tests; CreateFile leaves each named
            // file at zero bytes, which later asserts use to show that a file was never written.
            if (Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
            Directory.CreateDirectory(DataDir);
            foreach (string name in names) SQLiteConnection.CreateFile(DataFile(name));
        }

        private static List<string> Query(string name, string sql)
        {
            var rows = new List<string>();
            // Each row becomes its column values joined by commas, in column order; for example,
            // the row (110101199001011234, 张三, 3) reads as "110101199001011234,张三,3".
            using (var conn = new SQLiteConnection("Data Source=" + DataFile(name) + ";Version=3;"))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(sql, conn))
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) rows.Add(string.Join(",", Enumerable.Range(0, r.FieldCount).Select(r.GetValue)));
            }
            return rows;
        }

        /// <summary>
        /// Any box shown while the form opens, such as the prompt to create the default file, is
        /// answered with the given button, and its text is returned.
        /// </summary>
        private static List<string> Show(Form f, int button = 0) =>
            Ui.Answering(() => f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd)), button);

        private static void Pick(Form f, string combo, string item)
        {
            var c = f.Get<ComboBox>(combo);
            // IndexOf returns -1 for an item that is not listed, which clears the selection
            // instead of throwing.
            c.SelectedIndex = c.Items.IndexOf(item);
        }

        /// <summary>Sets the rows, clicks 插入数据, confirms and waits until the worker is done; returns the message boxes' texts.</summary>
        private static List<string> Insert(Form f, int start, int end)
        {
            f.Get<TextBox>("DataStartNoTbx").Text = start.ToString();
            f.Get<TextBox>("DataEndRowTbx").Text = end.ToString();
            // The confirmation box and any later boxes get the default button 0; PumpUntil keeps
            // messages flowing while the worker runs and returns once the button is enabled again.
            return Ui.Answering(() =>
            {
                f.Get<Button>("InsertDataBtn").PerformClick();
                Ui.PumpUntil(() => f.Get<Button>("InsertDataBtn").Enabled);
            });
        }

        private static List<string> ImportPeople(Form f, int start, int end)
        {
            // Column entries read "letter:header", built from row 1 of the sheet.
            Pick(f, "IDCardNumberColumnCbx", "A:身份证号");
            Pick(f, "NameColumnCbx", "B:姓名");
            return Insert(f, start, end);
        }

        /// <summary>What a run that fails in its worker shows, and that no data file was made for the "未选中任何文件" entry.</summary>
        private static void AssertFailedWithoutDataFile(List<string> texts)
        {
            // The error box is the last one shown, and it is matched by prefix because more text
            // follows.
            Assert.StartsWith("处理过程中发生异常，处理过程中止！", texts.Last());
            Assert.Empty(Directory.GetFiles(DataDir));
            // Also checks that no file named after the "未选中任何文件" entry appears in the working
            // directory.
            Assert.False(File.Exists("未选中任何文件"));
        }

        /// <summary>
        /// Row 2 holds an ID and a name, row 3 an ID only, row 4 a name only, and row 5 both.
        /// </summary>
        private static TestExcel People() => TestExcel.Start("身份证号,姓名", "a,张三", "b,", ",李四", "c,王五");

        /// <summary>IDs set as text, as a user's ID cells hold them.</summary>
        private static void Ids(TestExcel xl)
        {
            // Text keeps all 18 characters, including the trailing X in A5.
            xl["A2"].Value = "110101199001011234";
            xl["A3"].Value = "110101199202022345";
            xl["A5"].Value = "11010119930303345X";
        }

        [Fact]
        public void AddTagsCreatesTheDefaultFileOnRequestAndAddsTheColumnsNewTags() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("序号,标签", "1,爱好书法", "2,", "3,缠访闹访人员", "4,喜欢钓鱼", "5,爱好书法", "6,养花"))
            {
                DataFiles();
                var declined = new AddTagsFrm();
                // With no data files, showing the form asks to create the default one; button 1
                // declines, and the insert that follows fails.
                Assert.Equal(new[] { "未发现默认文件，是否创建新的数据文件？" }, Show(declined, 1));
                Pick(declined, "TagsColumnCbx", "B:标签");
                AssertFailedWithoutDataFile(Insert(declined, 2, 5));

                var f = new AddTagsFrm();
                Assert.Equal(new[] { "未发现默认文件，是否创建新的数据文件？" }, Show(f));
                Pick(f, "TagsColumnCbx", "B:标签");
                // Rows 2 to 6 in one run; only the confirmation box appears, with no error.
                Assert.Single(Insert(f, 2, 6));     // only the confirmation
                Insert(f, 7, 7);
                List<string> tags = Query("Default", "SELECT tag FROM tags");
                // The first 21 rows are the built-in tags. Row 3 is empty and skipped, row 4's tag
                // is already built in (so it is stored once), row 6 repeats row 2, and row 7 from
                // the second run adds 养花.
                Assert.Equal(new[] { "爱好书法", "喜欢钓鱼", "养花" }, tags.Skip(21));
                Assert.Single(tags, "缠访闹访人员");
            }
        });

        [Fact]
        public void AddTagsWritesToTheDataFileChosenInTheList() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("标签", "爱好书法", "喜欢钓鱼"))
            {
                DataFiles("Default", "Other");
                var f = new AddTagsFrm();
                // Both files exist, so showing the form asks nothing.
                Assert.Empty(Show(f));
                Pick(f, "SourceFilePathNameCbx", DataFile("Other"));
                Insert(f, 2, 3);
                Assert.Equal(new[] { "爱好书法", "喜欢钓鱼" }, Query("Other", "SELECT tag FROM tags").Skip(21));
                // Default is still zero bytes, so nothing was written to it.
                Assert.Equal(0, new FileInfo(DataFile("Default")).Length);
            }
        });

        [Fact]
        public void ImportPeopleStoresRowsWithBothIdAndNameOncePerId() => Ui.Run(() =>
        {
            using (var xl = People())
            {
                Ids(xl);
                DataFiles();
                var declined = new GetIdCardNumberFromETFrm();
                Show(declined, 1);
                AssertFailedWithoutDataFile(ImportPeople(declined, 2, 5));

                DataFiles("Default");
                // A4 now repeats row 2's ID, under the name 李四.
                xl["A4"].Value = "110101199001011234";
                var f = new GetIdCardNumberFromETFrm();
                Assert.Empty(Show(f));
                ImportPeople(f, 2, 5);
                // Row 3 is skipped for its empty name and row 4 because its ID was already stored
                // from row 2; each stored row gets styleid 3.
                Assert.Equal(new[] { "110101199001011234,张三,3", "11010119930303345X,王五,3" },
                    Query("Default", "SELECT personnelid, name, styleid FROM personnelInfo"));
                xl["B3"].Value = "赵六";
                ImportPeople(f, 3, 3);
                // Once row 3 has a name, importing it alone appends it.
                Assert.Equal("110101199202022345,赵六", Query("Default", "SELECT personnelid, name FROM personnelInfo").Last());
            }
        });

        [Fact]
        public void ImportFormsOfferNoColumnsOnASheetAddedAfterOpening() => Ui.Run(() =>
        {
            using (var xl = People())
            {
                DataFiles("Default");
                xl.App.ActiveWorkbook.Worksheets.Add(After: xl.Sheet);
                var people = new GetIdCardNumberFromETFrm();
                Show(people);
                // Index 1 picks the second worksheet, the one just added; neither form lists any
                // columns for it.
                people.Get<ComboBox>("WorksheetCbx").SelectedIndex = 1;
                Assert.Empty(people.Get<ComboBox>("IDCardNumberColumnCbx").Items);
                Assert.Empty(people.Get<ComboBox>("NameColumnCbx").Items);
                var tags = new AddTagsFrm();
                Show(tags);
                tags.Get<ComboBox>("WorksheetCbx").SelectedIndex = 1;
                Assert.Empty(tags.Get<ComboBox>("TagsColumnCbx").Items);
            }
        });

        [Fact]
        public void ImportPeopleWritesToTheChosenFileAndSkipsIdsAlreadyStored() => Ui.Run(() =>
        {
            using (var xl = People())
            {
                Ids(xl);
                xl["B3"].Value = "赵六";
                DataFiles("Default", "Other");
                var f = new GetIdCardNumberFromETFrm();
                Show(f);
                Pick(f, "SourceFilePathNameCbx", DataFile("Other"));
                ImportPeople(f, 2, 3);
                xl["B2"].Value = "张三丰";
                // Row 2's ID is already stored, so the new name 张三丰 is not written; row 4 has no
                // ID, and only row 5 is added.
                ImportPeople(f, 2, 5);
                Assert.Equal(new[] { "110101199001011234,张三", "110101199202022345,赵六", "11010119930303345X,王五" },
                    Query("Other", "SELECT personnelid, name FROM personnelInfo"));
                Assert.Equal(0, new FileInfo(DataFile("Default")).Length);
            }
        });

        [Fact]
        public void ProfileListsTheFilesPeopleAndReloadsThemWhenItsImportIntoTheChosenFileCloses() => Ui.Run(() =>
        {
            using (var xl = People())
            {
                Ids(xl);
                DataFiles("Default", "Other");
                var first = new GetIdCardNumberFromETFrm();
                Show(first);
                // Row 4 has no ID, so only 王五 goes into Default.
                ImportPeople(first, 4, 5);
                first.Close();

                var f = new PersonanTagsFrm();
                Assert.Empty(Show(f));
                var tags = f.Get<CheckedListBox>("TagsCLB");
                var people = f.Get<ListBox>("IDCardNumberLbx");
                Assert.Equal("(1)好勇斗狠、无故冲动（曾有打架斗殴、伤人、毁物行为）", tags.Items[0]);
                // People are listed as "ID(name)".
                Assert.Equal(new[] { "11010119930303345X(王五)" }, people.Items.Cast<string>());

                Assert.Empty(Ui.Answering(() => Pick(f, "SourceFilePathNameCbx", DataFile("Other"))));
                Ui.Answering(() => f.Get<Button>("SetIDCardETBtn").PerformClick());
                // Opening and closing the import form, with nothing imported, reloads the list
                // from Other, which holds no one yet.
                Ui.Answering(() => Ui.Find<GetIdCardNumberFromETFrm>().Close());
                Assert.Empty(people.Items);     // Other holds no one yet
                Ui.Answering(() => f.Get<Button>("SetIDCardETBtn").PerformClick());
                // The import form just opened by SetIDCardETBtn is the last one in OpenForms.
                var import = Ui.Find<GetIdCardNumberFromETFrm>();
                ImportPeople(import, 2, 3);
                Ui.Answering(() => import.Close());
                // B3 is empty in this test, so row 3 is skipped and only 张三 comes from rows 2 to
                // 3.
                Assert.Equal(new[] { "110101199001011234(张三)" }, people.Items.Cast<string>());
                var files = f.Get<ComboBox>("SourceFilePathNameCbx");
                Assert.Equal(2, files.Items.Count);
                // After the reload both files are still listed, and Other stays selected.
                Assert.Equal(DataFile("Other"), files.SelectedItem);
                // Other has been opened several times by now: each built-in tag and style is stored and listed once.
                Assert.Equal(21, tags.Items.Count);
                Assert.Equal("(21)具有其他方面的异常行为，存在违法犯罪、滋事闹事潜在风险", tags.Items[20]);
                // Each built-in style is stored once, in this order.
                Assert.Equal(new[] { "已死亡", "户籍已迁出", "户籍在辖区" }, Query("Other", "SELECT describe FROM personnelStyle"));
            }
        });
    }
}
