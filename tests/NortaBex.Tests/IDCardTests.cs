using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    public class IDCardTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Picks an item as a user does: drops the list down and clicks the item, so SelectionChangeCommitted is raised.</summary>
        private static void Pick(Form frm, string combo, int index)
        {
            var cb = frm.Get<ComboBox>(combo);
            // Dropping the list down creates its list control, which is read through private
            // fields below.
            cb.DroppedDown = true;
            var list = (Control)typeof(ComboBox).GetField("listbox_ctrl", Any).GetValue(cb);
            int top = (int)list.GetType().GetField("top_item", Any).GetValue(list);
            // The rectangle depends on the list's scroll position, so the top item is passed in.
            var item = (Rectangle)list.GetType().GetMethod("GetItemDisplayRectangle", Any).Invoke(list, new object[] { index, top });
            // A mouse-up inside the item's rectangle selects it and commits, as a real click does.
            // Setting SelectedIndex directly would not raise SelectionChangeCommitted.
            list.GetType().GetMethod("OnMouseUp", Any).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.X + 2, item.Y + 2, 0) });
            // Fails here if the click missed the item, for instance one scrolled out of view.
            Assert.Equal(index, cb.SelectedIndex);
        }

        /// <summary>Types into a box as a user does: selects its text and sends the characters as key presses.</summary>
        private static void Type(TextBox box, string text)
        {
            box.Focus();
            // Selecting everything first makes the typed characters replace the old value instead
            // of adding to it.
            box.SelectAll();
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", Any);
            // Sent straight to WndProc, so each character is handled before the call returns and
            // nothing waits in the message queue.
            foreach (char ch in text)
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102 /* WM_CHAR */, (IntPtr)ch, IntPtr.Zero) });
        }

        /// <summary>Clicks the colour button and answers its colour dialog with the given colour, typed into its red, green and blue boxes.</summary>
        private static void ChooseColour(Form frm, Color colour)
        {
            var dlg = (ColorDialog)frm.GetType().GetField("ErrorIDCodeCDlg", Any).GetValue(frm);
            T Field<T>(string name) => (T)typeof(ColorDialog).GetField(name, Any).GetValue(dlg);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The colour dialog is modal, so this tick runs inside its message loop. Stopping
                // first keeps later ticks from typing the values again.
                if (!Field<Button>("okButton").Visible) return;
                timer.Stop();
                Type(Field<TextBox>("redTextBox"), colour.R.ToString());
                Type(Field<TextBox>("greenTextBox"), colour.G.ToString());
                Type(Field<TextBox>("blueTextBox"), colour.B.ToString());
                Field<Button>("okButton").PerformClick();
            };
            timer.Start();
            // PerformClick returns only after the modal dialog closes; the timer is disposed even
            // if the click throws.
            try { frm.Get<Button>("SelectedExceptionColorBtn").PerformClick(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Opens the form as Ribbon1.cs's handler does.</summary>
        private static T Open<T>() where T : Form, new()
        {
            var f = new T();
            // Excel's active window owns the form, so it stays in front of Excel.
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
            return f;
        }

        /// <summary>Opens one of the 获取… forms, picks the sheet, the ID column B and the result column C, and runs it.</summary>
        private static void Extract<T>(TestExcel xl, string resultCombo, string done, Action<T> more = null) where T : Form, new()
        {
            var f = Open<T>();
            // Index 0 is the first sheet, 1 is column B and 2 is column C, as the lists run A, B,
            // C in title order.
            Pick(f, "SourceWsCbx", 0);
            Pick(f, "IDCardNumberColumnCbx", 1);
            Pick(f, resultCombo, 2);
            more?.Invoke(f);
            var label = f.Get<Label>("ProgressInfoLbl");
            f.Get<Button>("DealDataBtn").PerformClick();
            // The run is done on a background worker. Pump until its done text appears, or time
            // out after 20 s.
            Ui.PumpUntil(() => label.Text == done);
            f.Close();
        }

        /// <summary>Puts the numbers into B2 down as text, as a user types them into a text column.</summary>
        private static void Ids(TestExcel xl, params string[] ids)
        {
            // Row 1 holds the titles, so the first number goes into row 2.
            for (int r = 0; r < ids.Length; r++) xl.Sheet.Cells[r + 2, 2].Value = ids[r];
        }

        /// <summary>
        /// A multi-cell Value is a two-dimensional array, and Cast reads it row by row, so one
        /// column comes back top to bottom. For ("C", 5) this reads C2:C6.
        /// </summary>
        private static object[] Column(TestExcel xl, string col, int rows) =>
            ((object[,])xl[col + "2:" + col + (rows + 1)].Value).Cast<object>().ToArray();

        [Fact]
        public void GetSexualWritesManOrWomanFor18And15DigitNumbers() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("姓名,身份证号", "甲", "乙", "丙", "丁", "戊"))
            {
                // Sex follows the 17th digit of an 18-digit number or the 15th of a 15-digit one,
                // odd for 男: "103X" gives 3 → 男 and "002X" gives 2 → 女.
                Ids(xl, "11010519800215103X", "11010519491231002X", "110105491231003", "110105491231012", "1101");
                Extract<GetSexualFromIDNumberFrm>(xl, "AddSexualColumnCbx", "从身份证号码中提取性别信息操作已完成");
                Assert.Equal(new object[] { "男", "女", "男", "女", null }, Column(xl, "C", 5));

                // A number neither 18 nor 15 long leaves the row's result cell as it was.
                Ids(xl, "1101");
                Extract<GetSexualFromIDNumberFrm>(xl, "AddSexualColumnCbx", "从身份证号码中提取性别信息操作已完成");
                Assert.Equal(new object[] { "男", "女", "男", "女", null }, Column(xl, "C", 5));

                // One row: the start row is the end row.
                xl["B6"].Value = "11010519800215103X";
                // No message box may appear, so a start row equal to the end row passes the row
                // check.
                Assert.Empty(Ui.Answering(() => Extract<GetSexualFromIDNumberFrm>(xl, "AddSexualColumnCbx", "从身份证号码中提取性别信息操作已完成",
                    one => { one.Get<TextBox>("SourceDataStartRowTbx").Text = "6"; one.Get<TextBox>("SourceDataEndRowTbx").Text = "6"; })));
                Assert.Equal(new object[] { "男", "女", "男", "女", "男" }, Column(xl, "C", 5));

                // Closed while it runs: the run stops after its first row, and the rows after it keep their results.
                Ids(xl, "11010519491231002X");
                var f = Open<GetSexualFromIDNumberFrm>();
                Assert.Equal("C-空白列", f.Get<ComboBox>("AddSexualColumnCbx").Text); // by default beside the data, not over the IDs
                Pick(f, "IDCardNumberColumnCbx", 1);
                Pick(f, "AddSexualColumnCbx", 2);
                // The lock must be released before pumping below; otherwise the worker never gets
                // past its first read and PumpUntil times out.
                lock (xl.Sheet.GetType().GetField("Sync", Any).GetValue(xl.Sheet)) // the stand-in's lock on the cells holds the worker at its first read
                {
                    f.Get<Button>("DealDataBtn").PerformClick();
                    // Closing while the worker runs is refused with this message and the form
                    // stays open, so it is closed again once the cancel is reported.
                    Assert.Equal(new[] { "请等待后台线程取消成功。" }, Ui.Answering(() => f.Close()));
                }
                Ui.PumpUntil(() => f.Get<Label>("ProgressInfoLbl").Text == "后台线程已取消");
                f.Close();
                Assert.Equal(new object[] { "女", "女", "男", "女", "男" }, Column(xl, "C", 5));

                // A sheet added after the workbook was opened has no recorded titles: it offers no columns.
                xl.App.ActiveWorkbook.Worksheets.Add(After: xl.Sheet);
                f = Open<GetSexualFromIDNumberFrm>();
                Pick(f, "SourceWsCbx", 1);
                Assert.Empty(f.Get<ComboBox>("IDCardNumberColumnCbx").Items);

                // A workbook made after the add-in started has no sheet records: the run fails, and says so.
                xl.App.Workbooks.Add();
                f = Open<GetSexualFromIDNumberFrm>();
                Pick(f, "SourceWbCbx", 1);
                // The button is enabled again only once the failed run has ended. The error box is
                // answered while this waits.
                var texts = Ui.Answering(() => { f.Get<Button>("DealDataBtn").PerformClick(); Ui.PumpUntil(() => f.Get<Button>("DealDataBtn").Enabled); });
                Assert.StartsWith("从身份证号码中提取性别信息操作出错：", Assert.Single(texts));
                Assert.Equal("从身份证号码中提取性别信息操作出错", f.Get<Label>("ProgressInfoLbl").Text);
            }
        });

        /// <summary>
        /// Whole years completed by today. If this year's birthday has not come yet, one is taken
        /// off; someone born on 31 December is one year younger for the rest of the year.
        /// </summary>
        private static int Years(DateTime birth)
        {
            int years = DateTime.Today.Year - birth.Year;
            return birth.AddYears(years) > DateTime.Today ? years - 1 : years;
        }

        [Fact]
        public void GetAgeWritesWholeYearsTodayBesideTheDataAndReportsWhatItCannotRun() => Ui.Run(() =>
        {
            // Born 40 years ago today gives 40. Born 40 years ago tomorrow gives 39, because that
            // birthday is not yet reached.
            DateTime born = DateTime.Today.AddYears(-40), bornTomorrow = DateTime.Today.AddDays(1).AddYears(-40);
            using (var xl = TestExcel.Start("姓名,身份证号", "甲", "乙", "丙", "丁", "戊"))
            {
                // The rows hold today's birthday, tomorrow's, a 15-digit number from 1949, month
                // 13, and a number too short.
                Ids(xl, "110105" + born.ToString("yyyyMMdd") + "0011", "110105" + bornTomorrow.ToString("yyyyMMdd") + "0011",
                    "110105491231003", "11010519491331002X", "1101");
                const string done = "从身份证号码中提取年龄信息操作已完成";
                var f = Open<GetAgeFromIDNumberFrm>(); // run with the lists as the form opens
                Assert.Equal("C-空白列", f.Get<ComboBox>("AddAgeColumnCbx").Text); // beside the data, not over the IDs
                var label = f.Get<Label>("ProgressInfoLbl");
                Assert.Empty(Ui.Answering(() =>
                {
                    f.Get<Button>("DealDataBtn").PerformClick();
                    Ui.PumpUntil(() => label.Text == done);
                }));
                f.Close();
                // The default run must not write over column A.
                Assert.Equal(new object[] { "甲", "乙", "丙", "丁", "戊" }, Column(xl, "A", 5));

                Assert.Empty(Ui.Answering(() => Extract<GetAgeFromIDNumberFrm>(xl, "AddAgeColumnCbx", done, g =>
                {
                    g.Get<TextBox>("SourceDataStartRowTbx").Text = "3";
                    g.Get<TextBox>("SourceDataEndRowTbx").Text = "3";
                })));
                // Only row 3 is written. Its birthday falls tomorrow, so the age is 39.
                Assert.Equal(new object[] { null, "39", null, null, null }, Column(xl, "C", 5));
                Extract<GetAgeFromIDNumberFrm>(xl, "AddAgeColumnCbx", done);
                // The month-13 number gets no age, so its cell stays empty.
                Assert.Equal(new object[] { "40", "39", Years(new DateTime(1949, 12, 31)).ToString(), null, null }, Column(xl, "C", 5));

                // A number neither 18 nor 15 long leaves the row's age cell as it was.
                Ids(xl, "1101");
                Extract<GetAgeFromIDNumberFrm>(xl, "AddAgeColumnCbx", done);
                Assert.Equal(new object[] { "40", "39", Years(new DateTime(1949, 12, 31)).ToString(), null, null }, Column(xl, "C", 5));

                // Closed while it runs: the run stops after its first row, and the rows after it keep their ages.
                Ids(xl, "110105491231003");
                f = Open<GetAgeFromIDNumberFrm>();
                Pick(f, "IDCardNumberColumnCbx", 1);
                Pick(f, "AddAgeColumnCbx", 2);
                lock (xl.Sheet.GetType().GetField("Sync", Any).GetValue(xl.Sheet)) // the stand-in's lock on the cells holds the worker at its first read
                {
                    f.Get<Button>("DealDataBtn").PerformClick();
                    Assert.Equal(new[] { "请等待后台线程取消成功。" }, Ui.Answering(() => f.Close()));
                }
                Ui.PumpUntil(() => f.Get<Label>("ProgressInfoLbl").Text == "后台线程已取消");
                f.Close();
                // Row 2 now holds the 15-digit 1949 number, so its age matches row 4's.
                Assert.Equal(new object[] { Years(new DateTime(1949, 12, 31)).ToString(), "39", Years(new DateTime(1949, 12, 31)).ToString(), null, null }, Column(xl, "C", 5));

                xl.Sheet.Parent.Worksheets.Add(After: xl.Sheet); // no titles are known of a sheet added later
                xl.App.Workbooks.Add(); // nor of a new workbook
                f = Open<GetAgeFromIDNumberFrm>();
                label = f.Get<Label>("ProgressInfoLbl");
                var deal = f.Get<Button>("DealDataBtn");
                Pick(f, "SourceWbCbx", 1);
                string failed = Assert.Single(Ui.Answering(() =>
                {
                    deal.PerformClick();
                    Ui.PumpUntil(() => label.Text == "从身份证号码中提取年龄信息操作出错");
                }));
                Assert.StartsWith("从身份证号码中提取年龄信息操作出错：", failed);
                // Back to the first workbook, with a start row after the end row.
                Pick(f, "SourceWbCbx", 0);
                f.Get<TextBox>("SourceDataStartRowTbx").Text = "4";
                f.Get<TextBox>("SourceDataEndRowTbx").Text = "3";
                Assert.Equal(new[] { "起始行不能大于终止行，请检查修改！" }, Ui.Answering(() => deal.PerformClick()));
                // The added sheet has no known columns, so neither column can be chosen.
                Pick(f, "SourceWsCbx", 1);
                Assert.Equal(new[] { "请先选择身份证号码列和添加年龄列！" }, Ui.Answering(() => deal.PerformClick()));
            }
        });

        [Fact]
        public void GetBirthDayWritesTheDateInEachStyleItsListOffers() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("姓名,身份证号", "甲", "乙", "丙"))
            {
                Ids(xl, "11010519491231002X", "440304850307123", "1101");
                // One row per DateFormatStyleCbx index. The 15-digit number is read as 1985. The
                // styles with 年 and 月 drop leading zeros; the dotted and slashed styles keep them.
                var expected = new[]
                {
                    new object[] { "1949.12.31", "1985.03.07", null },
                    new object[] { "1949.12", "1985.03", null },
                    new object[] { "1949/12/31", "1985/03/07", null },
                    new object[] { "1949年12月31日", "1985年3月7日", null },
                    new object[] { "1949年12月", "1985年3月", null },
                };
                for (int style = 0; style < expected.Length; style++)
                {
                    // The lambda runs inside Extract before style changes, so it sees this pass's
                    // index even though every pass shares the loop variable.
                    Extract<GetBirthDayFromIDNumberFrm>(xl, "AddBirthdayColumnCbx", "从身份证号码中提取出生日期信息操作已完成",
                        f => Pick(f, "DateFormatStyleCbx", style));
                    Assert.Equal(expected[style], Column(xl, "C", 3));
                }

                // One row: the start row is the end row.
                Assert.Empty(Ui.Answering(() => Extract<GetBirthDayFromIDNumberFrm>(xl, "AddBirthdayColumnCbx", "从身份证号码中提取出生日期信息操作已完成",
                    one => { one.Get<TextBox>("SourceDataStartRowTbx").Text = "3"; one.Get<TextBox>("SourceDataEndRowTbx").Text = "3"; })));
                // The form opens with the first style, so row 3 gets the dotted date while row 2
                // keeps the last style's text.
                Assert.Equal(new object[] { "1949年12月", "1985.03.07", null }, Column(xl, "C", 3));

                // A number neither 18 nor 15 long leaves the row's date cell as it was.
                Ids(xl, "1101");
                Extract<GetBirthDayFromIDNumberFrm>(xl, "AddBirthdayColumnCbx", "从身份证号码中提取出生日期信息操作已完成");
                Assert.Equal(new object[] { "1949年12月", "1985.03.07", null }, Column(xl, "C", 3));

                // A sheet added after the workbook was opened offers no columns: the run does not start, and says why.
                xl.App.ActiveWorkbook.Worksheets.Add(After: xl.Sheet);
                var f = Open<GetBirthDayFromIDNumberFrm>();
                Assert.Equal("C-空白列", f.Get<ComboBox>("AddBirthdayColumnCbx").Text); // by default beside the data, not over the IDs
                Pick(f, "SourceWsCbx", 1);
                Assert.StartsWith("无法启动处理：", Assert.Single(Ui.Answering(() => f.Get<Button>("DealDataBtn").PerformClick())));

                // Another workbook chosen in the list offers its own rows and columns, the sheet not picked again.
                xl.App.Workbooks.Open(TestExcel.WriteCsv("more.csv", "编号,号码,籍贯", "1", "2", "3", "4"));
                f = Open<GetBirthDayFromIDNumberFrm>();
                Pick(f, "SourceWbCbx", 1);
                // The CSV holds a title row and four data rows, so the end row is 5.
                Assert.Equal("5", f.Get<TextBox>("SourceDataEndRowTbx").Text);
                Assert.Equal(new[] { "A-编号", "B-号码", "C-籍贯" }, f.Get<ComboBox>("IDCardNumberColumnCbx").Items.Cast<string>());

                // A workbook made after the add-in started has no sheet records: the run fails, and says so.
                xl.App.Workbooks.Add();
                f = Open<GetBirthDayFromIDNumberFrm>();
                // Index 2 is the newest of the three open workbooks.
                Pick(f, "SourceWbCbx", 2);
                var label = f.Get<Label>("ProgressInfoLbl");
                // Either ending stops the wait, so a run that wrongly succeeds fails the asserts
                // below instead of timing out.
                var texts = Ui.Answering(() => { f.Get<Button>("DealDataBtn").PerformClick(); Ui.PumpUntil(() => label.Text.StartsWith("从身份证号码中提取出生日期信息操作")); });
                Assert.StartsWith("从身份证号码中提取出生日期信息操作出错：", Assert.Single(texts));
                Assert.Equal("从身份证号码中提取出生日期信息操作出错", label.Text);
            }
        });

        [Fact]
        public void IDCardVerifyClearsValidCellsAndFillsAndLogsInvalidOnes() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("身份证号"))
            {
                // Expected: valid; wrong check code; province 96 wrong; 10 digits long; a valid
                // 15-digit number; an empty cell, counted as the wrong length.
                string[] ids = { "11010519491231002X", "110105194912310012", "960105194912310011", "1101051949", "110105491231002", null };
                for (int i = 0; i < ids.Length; i++) xl.Sheet.Cells[i + 2, 1].Value = ids[i];
                // This fill must be removed, since a valid cell loses its fill instead of keeping
                // it.
                xl["A2"].Interior.Color = 65535; // left from an earlier run
                var f = Open<IDCardVerifyFrm>();
                ChooseColour(f, Color.Blue);
                xl["A2:A7"].Select();
                var label = f.Get<Label>("BackgroundWorkInfoLab");
                // The long-run confirmation is answered with button 0, which starts the check.
                Assert.Equal(new[] { "身份证验证是一种耗时操作，请检查参数是否设置正确！\r\n是否启动后台验证线程？" },
                    Ui.Answering(() => f.Get<Button>("VerifyBtn").PerformClick()));
                Ui.PumpUntil(() => label.Text == "身份证有效性验证操作已完成");

                foreach (string ok in new[] { "A2", "A6" })
                    Assert.Equal<object>(Excel.XlColorIndex.xlColorIndexNone, xl[ok].Interior.ColorIndex);
                foreach (string bad in new[] { "A3", "A4", "A5", "A7" })
                    Assert.Equal<object>(ColorTranslator.ToOle(Color.Blue), xl[bad].Interior.Color);
                // Only invalid cells are logged, as (row, column letter), in sheet order, followed
                // by the done line.
                Assert.Equal(new[]
                {
                    "(3, A)-不是合法的身份证号码，校验码验证错误",
                    "(4, A)-不是合法的身份证号码，省份验证错误",
                    "(5, A)-不是合法的身份证号码，总位数不是18或15位",
                    "(7, A)-不是合法的身份证号码，总位数不是18或15位",
                    "身份证有效性验证操作已完成",
                }, f.Get<TextBox>("DealInfoShowTbx").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            }
        });

        [Fact]
        public void IDCardVerifyRefusesWithoutALengthWithAnEmptyDateRangeOrWhileRunningAndChecksOnlyTheTickedLengths() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("身份证号"))
            {
                xl["A2"].Value = "110105491231002";
                xl["A2"].Select();
                var f = Open<IDCardVerifyFrm>();
                var verify = f.Get<Button>("VerifyBtn");
                f.Get<CheckBox>("IDCard18Cbx").Checked = false;
                f.Get<CheckBox>("IDCard15Cbx").Checked = false;
                Assert.Equal(new[] { "您至少需要验证18位和15位身份证号码中的一种，验证操作才能正常执行。" }, Ui.Answering(() => verify.PerformClick()));
                f.Get<CheckBox>("IDCard18Cbx").Checked = true;
                var later = f.Get<DateTimePicker>("LaterDateDtp").Value;
                // Equal dates are refused, so the early date must lie strictly before the later
                // one.
                f.Get<DateTimePicker>("EarlyDateDtp").Value = later;
                Assert.Equal(new[] { "出生日期范围的上限应该早于下限，请修改后重试。" }, Ui.Answering(() => verify.PerformClick()));
                f.Get<DateTimePicker>("EarlyDateDtp").Value = later.AddYears(-100);
                // With button 1 nothing starts; the 300 ms pump gives a run the time to show if it
                // did, and A2 keeps no fill.
                Assert.Single(Ui.Answering(() => verify.PerformClick(), 1)); // 取消
                Ui.Pump(300);
                Assert.Equal<object>(Excel.XlColorIndex.xlColorIndexNone, xl["A2"].Interior.ColorIndex);

                // Only the 18-digit box is ticked now, so the 15-digit number fails the length
                // check. Red is the fill used when no colour is chosen.
                Assert.Single(Ui.Answering(() => verify.PerformClick()));
                Ui.PumpUntil(() => f.Get<Label>("BackgroundWorkInfoLab").Text == "身份证有效性验证操作已完成");
                Assert.Equal<object>(ColorTranslator.ToOle(Color.Red), xl["A2"].Interior.Color);
                Assert.StartsWith("(2, A)-不是合法的身份证号码，总位数不是18或15位\r\n", f.Get<TextBox>("DealInfoShowTbx").Text);

                // 3000 rows keep the worker busy long enough for the second click to find it
                // running.
                xl["A2:A3001"].Value = "11010519491231002X";
                xl["A2:A3001"].Select(); // long enough to click again while it runs
                Assert.Single(Ui.Answering(() => verify.PerformClick()));
                Assert.Equal(new[] { "身份证验证正在后台进行，请等待其完成后再试。" }, Ui.Answering(() => verify.PerformClick()));
                // Waits for the end, so no worker is still writing when the workbook is disposed.
                Ui.PumpUntil(() => f.Get<Label>("BackgroundWorkInfoLab").Text == "身份证有效性验证操作已完成");
            }
        });

        [Fact]
        public void CheckIDCardTellsEachFaultAndReadsA15DigitBirthDateAsThe1900sInAnyCulture() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("身份证号"))
            {
                DateTime early = new DateTime(1920, 1, 1), later = new DateTime(2000, 1, 1);
                // Both lengths are checked, with births allowed from 1920 to 2000.
                int Check(string id) => IDCardVerify.CheckIDCard(id, early, later, true, true);
                // A lower-case x is accepted as the check character.
                Assert.Equal(IDCardVerify.nSuccessCode, Check("11010519491231002x"));
                Assert.Equal(IDCardVerify.nCharErrorCode, Check("11010519491231A02X"));
                Assert.Equal(IDCardVerify.nBirthdayErrorCode, Check("110105194902300011")); // 30 February
                // A birth on the early bound itself is rejected.
                Assert.Equal(IDCardVerify.nBirthdayErrorCode, IDCardVerify.CheckIDCard("11010519491231002X", new DateTime(1949, 12, 31), later, true, true));
                Assert.Equal(IDCardVerify.nSuccessCode, Check("320102280615001")); // born 1928, not 2028
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    // Under en-US, the 15-digit number must still read as born in 1949 and pass.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    Assert.Equal(IDCardVerify.nSuccessCode, Check("110105491231002"));
                }
                finally { Thread.CurrentThread.CurrentCulture = culture; }
            }
        });

        [Fact]
        public void GroupCounterPartVerifyFillsAndLogsGroupsWithoutOrWithSeveralLeaders() => Ui.Run(() =>
        {
            // 一组 has one leader, 二组 none, 三组 two and 四组 one.
            using (var xl = TestExcel.Start("组名,姓名,职务", "一组,张三,组长", "一组,李四,组员", "二组,王五,组员", "二组,赵六,组员",
                "三组,钱七,组长", "三组,孙八,组长", "四组,周九,组长"))
            {
                var f = Open<GroupCounterPartVerifyFrm>();
                ChooseColour(f, Color.Blue);
                Pick(f, "SourceWsCbx", 0);
                Pick(f, "GroupIndicateColumnCbx", 0);
                Pick(f, "StyleIndicateColumnCbx", 2);
                // The leader values are the role column's distinct values, in the order they first
                // appear.
                Assert.Equal(new[] { "组长", "组员" }, f.Get<ComboBox>("GroupHeadManIndicateValueCbx").Items.Cast<string>());
                Pick(f, "GroupHeadManIndicateValueCbx", 0);
                var label = f.Get<Label>("ProgressInfoLbl");
                var start = f.Get<Button>("StartVerifyBtn");
                start.PerformClick();
                // A second click while the check runs is refused.
                Assert.Equal(new[] { "验证正在后台进行，请等待其完成后再试。" }, Ui.Answering(() => start.PerformClick()));
                Ui.PumpUntil(() => label.Text == "检测已完成");

                // Only the rows of 二组 and 三组 (rows 4–7) are filled; each filled cell gets its own
                // log line.
                for (int r = 2; r <= 8; r++)
                    Assert.Equal(r >= 4 && r <= 7, Equals(ColorTranslator.ToOle(Color.Blue), (object)xl.Sheet.Cells[r, 1].Interior.Color));
                Assert.Equal(new[]
                {
                    "第1组数据(一组)的复检完成，未发现异常",
                    "第2组数据(二组)的复检完成，未检测到任何组长信息！！！！！",
                    "修改第2组数据(二组)所在单元格底色。",
                    "修改第2组数据(二组)所在单元格底色。",
                    "第3组数据(三组)的复检完成，检测到2名组长信息！！！！！",
                    "修改第3组数据(三组)所在单元格底色。",
                    "修改第3组数据(三组)所在单元格底色。",
                    "第4组数据(四组)的复检完成，未发现异常",
                }, f.Get<TextBox>("DealInfoShowTbx").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));

                f.Get<TextBox>("SourceDataStartRowTbx").Text = "2"; // one row
                f.Get<TextBox>("SourceDataEndRowTbx").Text = "2";
                Assert.Empty(Ui.Answering(() =>
                {
                    start.PerformClick();
                    // The log is not cleared: the new run adds its lines after the old ones, and
                    // groups are numbered from 1 again.
                    Ui.PumpUntil(() => f.Get<TextBox>("DealInfoShowTbx").Text.EndsWith("四组)的复检完成，未发现异常\r\n第1组数据(一组)的复检完成，未发现异常\r\n"));
                }));
            }
        });
        [Fact]
        public void GroupCounterPartVerifyOffersEachLeaderValueCopesWithRowsWithoutGroupAndReportsWhatItCannotRun() => Ui.Run(() =>
        {
            // The second data row has no group name.
            using (var xl = TestExcel.Start("组名,姓名,职务,备注", "一组,张三,组长助理,", ",李四,组长,"))
            {
                var f = Open<GroupCounterPartVerifyFrm>(); // the sheet as the form opens
                Pick(f, "GroupIndicateColumnCbx", 0);
                Pick(f, "StyleIndicateColumnCbx", 3);
                // Column D is empty, so it offers no leader values.
                Assert.Empty(f.Get<ComboBox>("GroupHeadManIndicateValueCbx").Items);
                Pick(f, "StyleIndicateColumnCbx", 2);
                Assert.Equal(new[] { "组长助理", "组长" }, f.Get<ComboBox>("GroupHeadManIndicateValueCbx").Items.Cast<string>());
                Pick(f, "GroupHeadManIndicateValueCbx", 1);
                var label = f.Get<Label>("ProgressInfoLbl");
                f.Get<Button>("StartVerifyBtn").PerformClick();
                Ui.PumpUntil(() => label.Text == "检测已完成");

                // The row without a group is skipped in the first check, yet both cells get the
                // default red, with one log line each.
                Assert.Equal<object>(ColorTranslator.ToOle(Color.Red), xl["A2"].Interior.Color);
                Assert.Equal<object>(ColorTranslator.ToOle(Color.Red), xl["A3"].Interior.Color);
                Assert.Equal(new[]
                {
                    "已跳过第2组数据()的初检",
                    "第1组数据(一组)的复检完成，未检测到任何组长信息！！！！！",
                    "修改第1组数据(一组)所在单元格底色。",
                    "修改第1组数据(一组)所在单元格底色。",
                }, f.Get<TextBox>("DealInfoShowTbx").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));

                xl.Sheet.Parent.Worksheets.Add(After: xl.Sheet); // no titles are known of a sheet added later
                xl.App.Workbooks.Add(); // nor of a new workbook
                f = Open<GroupCounterPartVerifyFrm>();
                label = f.Get<Label>("ProgressInfoLbl");
                var start = f.Get<Button>("StartVerifyBtn");
                Pick(f, "SourceWbCbx", 1);
                string failed = Assert.Single(Ui.Answering(() =>
                {
                    start.PerformClick();
                    // The run fails on the new workbook, which has no sheet records.
                    Ui.PumpUntil(() => label.Text == "检测出错");
                }));
                Assert.StartsWith("检测出错：", failed);
                Pick(f, "SourceWbCbx", 0);
                f.Get<TextBox>("SourceDataStartRowTbx").Text = "3";
                f.Get<TextBox>("SourceDataEndRowTbx").Text = "2";
                Assert.Equal(new[] { "起始行不能大于终止行，请检查修改！" }, Ui.Answering(() => start.PerformClick()));
                Pick(f, "SourceWsCbx", 1);
                // The added sheet offers no columns, so the column check refuses first.
                Assert.Equal(new[] { "请先选择组标志列和组内分类列！" }, Ui.Answering(() => start.PerformClick()));
            }
        });
    }
}
