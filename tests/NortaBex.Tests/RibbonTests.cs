/*
 * Drives the add-in's ribbon through the ExcelHost window, where each tab page holds a ToolStrip
 * whose items carry the ribbon controls' names. The tests check which tabs, groups, menus and
 * split buttons the window shows. Reflection finds every ribbon control that has a Click handler;
 * that set is compared with the Jobs table, and each control is clicked and its dialog or its
 * effect on the selection is checked. Further tests follow the space cleaners and arrows, the cell
 * indicator across selections and sheets, the exclusive continuous merge and unmerge toggles, and
 * the about, register and password dialogs. Closing records and closes modal windows raised during
 * a click, while Ui.Answering answers message boxes by button number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    public class RibbonTests
    {
        /// <summary>
        /// Depth first, each item is followed by its drop-down items at any depth; a menu with two
        /// entries yields the menu, then entry one, then entry two.
        /// </summary>
        private static IEnumerable<ToolStripItem> Flatten(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? Flatten(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        /// <summary>
        /// Takes each tab page's first control to be its ToolStrip; the cast throws for any other
        /// control.
        /// </summary>
        private static IEnumerable<ToolStripItem> RibbonItems(TestExcel xl) =>
            xl.Host.Window.Ribbon.TabPages.Cast<TabPage>().SelectMany(p => Flatten(((ToolStrip)p.Controls[0]).Items));

        /// <summary>Clicks the control as a user does: through the window's ribbon where it is shown, else through the control.</summary>
        private static void Click(TestExcel xl, RibbonControl control)
        {
            // Only an item that is shown (Available) is clicked in the window; a control the
            // window hides or leaves out, such as UpArrowBtn or PasswordBtn, is clicked through
            // the ribbon control instead.
            ToolStripItem item = RibbonItems(xl).FirstOrDefault(i => i.Name == control.Name && i.Available);
            if (item != null) item.PerformClick();
            else ((RibbonClickable)control).PerformClick();
        }

        /// <summary>Runs act; each message box or modal dialog it shows is recorded ("type: text") and closed (a message box by its last button).</summary>
        private static List<string> Closing(Action act)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            // Resolves to the WinForms timer, so ticks run on the UI thread while the click's
            // modal loop pumps messages.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Unlike Ui.Answering, this takes any visible modal form. done.Add inside Where
                // records each form on the first tick it qualifies, and ToList is needed because
                // closing forms changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && done.Add(f)).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        var field = f.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic);
                        seen.Add("MessageBox: " + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        ((Button[])field.GetValue(f)).Last(b => b != null).PerformClick();
                    }
                    else
                    {
                        seen.Add(f.GetType().Name + ": " + f.Text);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            // Entries read "TypeName: text", and a message box reads "MessageBox: text".
            return seen;
        }

        [Fact]
        public void WindowShowsTheVisibleTabsGroupsMenusAndSplitButtonsOnly() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a"))
            {
                // Only one tab is shown in the window.
                Assert.Equal(new[] { "永峰表格助手" }, xl.Host.Window.Ribbon.TabPages.Cast<TabPage>().Select(p => p.Text));
                var strip = (ToolStrip)xl.Host.Window.Ribbon.TabPages[0].Controls[0];
                // Group captions appear as ToolStripLabel items, in ribbon order.
                Assert.Equal(new[] { "软件信息:", "表格处理:", "档案生成:", "组合数据:", "数据验证:", "数据处理:", "辅助工具:" },
                    strip.Items.OfType<ToolStripLabel>().Select(l => l.Text));
                var items = RibbonItems(xl).ToList();
                var menu = (ToolStripDropDownButton)items.Single(i => i.Name == "StandardTableMenu");
                Assert.Equal("制式表格", menu.Text);
                Assert.Equal(new[] { "项目计划表", "人员考勤表" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                var split = (ToolStripSplitButton)items.Single(i => i.Name == "InsertSymbolSbtn");
                Assert.Equal("条件格式", split.Text);
                Assert.Contains(split.DropDownItems.Cast<ToolStripItem>(), i => i.Text == "符号前缀");
                // UpArrowBtn is in the window but hidden, ConditionArrowBtn is shown, and
                // PasswordBtn appears under neither its name nor its caption.
                Assert.False(items.Single(i => i.Name == "UpArrowBtn").Available);
                Assert.True(items.Single(i => i.Name == "ConditionArrowBtn").Available);
                Assert.DoesNotContain(items, i => i.Name == "PasswordBtn" || i.Text == "修改密码");
            }
        });

        /// <summary>What each control with a Click handler does: the dialog it opens, or a check of the sheet after it acts on its selection.</summary>
        private static readonly Dictionary<string, object> Jobs = new Dictionary<string, object>
        {
            ["SysRegeditBtn"] = "RegisterFrm", ["SysAboutBtn"] = "AboutForm", ["PasswordBtn"] = "ChangePwdFrm",
            ["CreateScheduleTableBtn"] = "CreateScheduleTableFrm", ["CreateAttendanceTableBtn"] = "CreateAttendanceTableFrm",
            ["DivideGroupBtn"] = "GroupMergeFrm", ["CancelGroupBtn"] = "CancelMergeFrm", ["GroupArchiveBtn"] = "GroupArchiveFrm",
            ["RowArchiveBtn"] = "RowArchivesFrm", ["CombineTablesDataBtn"] = "CombineTableFrm",
            ["CombineGroupInSourceFileBtn"] = "CombineGroupDataFrm", ["ResolveCellDataBtn"] = "CellDataSplitFrm",
            ["TimeSerialNoBtn"] = "DateSerialFrm", ["UserDefineSerialNoBtn"] = "UserDefineSerialNoFrm",
            ["ConditionArrowBtn"] = "AddSymbolByConditionFrm", ["ConditionSymbolShowBtn"] = "AddSymbolByConditionFrm",
            ["IDCardVerifyBtn"] = "IDCardVerifyFrm", ["IDCardBirthDayBtn"] = "GetBirthDayFromIDNumberFrm",
            ["GetSexualFromIDNumberBtn"] = "GetSexualFromIDNumberFrm", ["IDCardAgeBtn"] = "GetAgeFromIDNumberFrm",
            ["SameDataValidateBtn"] = "SameDataValidateFrm", ["OneToOneBtn"] = "GroupCounterPartVerifyFrm", ["AddrVerifyBtn"] = "AddressVerifyFrm",
            ["AddLeftBtn"] = "CompleteTextFrm", ["AddRightBtn"] = "CompleteTextFrm", ["DataSecretBtn"] = "SecretDealFrm",
            ["AddCharToSelectedDataBtn"] = "AddStrToSelectedRangeFrm", ["ReplaceTextBtn"] = "ReplaceTextFrm",
            ["CellIndicatorSetParamBtn"] = "PCPSettingFrm", ["AddPersonnelFromETBtn"] = "GetIdCardNumberFromETFrm",
            ["AddTagsFromETBtn"] = "AddTagsFrm", ["AddTitleBtn"] = "PersonanTagsFrm",
            ["NumberSerialNoBtn"] = Tuple.Create("A1:A2", "A2", (object)4), ["ABCSerialNoBtn"] = Tuple.Create("B1:B2", "B2", (object)"AA"),
            ["LMSerialNoBtn"] = Tuple.Create("C1:C2", "C2", (object)"V"),
            ["ClearLeftSpaceBtn"] = Tuple.Create("D1", "D1", (object)"ab c "), ["ClearRightSpaceBtn"] = Tuple.Create("D1", "D1", (object)"  ab c"),
            ["TrimAllBtn"] = Tuple.Create("D1", "D1", (object)"ab c"), ["ClearAllSpaceBtn"] = Tuple.Create("D1", "D1", (object)"abc"),
            ["UpArrowBtn"] = Tuple.Create("D1", "D1", (object)"↑  ab c "), ["DownArrowBtn"] = Tuple.Create("D1", "D1", (object)"↓  ab c "),
            ["Number2StringBtn"] = Tuple.Create("A1", "A1", (object)"'3"), ["Formula2TextBtn"] = Tuple.Create("A1", "A1", (object)"'3"),
            ["String2NumberBtn"] = Tuple.Create("E1", "E1", (object)3.0), ["Formula2DoubleBtn"] = Tuple.Create("E1", "E1", (object)3.0),
            ["CombineDataBtn"] = Tuple.Create("A1:A2", "A2", (object)"5"), ["ResolveDataBtn"] = Tuple.Create("A1:A2", "A2", (object)"-1"),
            ["Arabic2ChineseNumberBtn"] = Tuple.Create("A1", "A1", (object)"[DBNum2]G/通用格式"),
            ["ChineseH2Btn"] = Tuple.Create("A1", "A1", (object)"[DBNum1]G/通用格式"),
            ["ChinesePayBtn"] = Tuple.Create("A1", "A1", (object)"[DBNum2][$RMB]G/通用格式"),
            ["PointPosTBtn"] = "indicator", ["MergeCellsBtn"] = "关闭连续合并", ["UnMergeCellsBtn"] = "关闭连续取消合并",
        };

        [Fact]
        public void EveryRibbonControlWithAClickHandlerOpensItsDialogOrActsOnTheSelection() => Ui.Run(() =>
        {
            // A1:E1 and A2 give the serial-number, space and conversion controls their input; the
            // loop below resets them before each control.
            using (var xl = TestExcel.Start("3,Z,IV,x,y", "2"))
            {
                Ribbon1 ribbon = Globals.Ribbons.Ribbon1;
                FieldInfo click = typeof(RibbonClickable).GetField("Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // The private Click field of RibbonClickable holds the handler delegate; a
                // non-null value marks a control that has a handler.
                var handled = typeof(Ribbon1).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Select(f => f.GetValue(ribbon)).OfType<RibbonClickable>().Where(c => click.GetValue(c) != null).ToList();
                // The two name lists are compared sorted, so a handler with no Jobs entry, or an
                // entry with no handler, fails the test.
                Assert.Equal(Jobs.Keys.OrderBy(k => k), handled.Select(c => c.Name).OrderBy(k => k));

                foreach (RibbonClickable control in handled)
                {
                    // Rewritten before each control so that one control's edits never feed the
                    // next: A1=3, B1="Z", C1="IV", D1="  ab c ", E1="'3", A2=2.
                    xl["A1:E2"].Value = new object[,] { { 3.0, "Z", "IV", "  ab c ", "'3" }, { 2.0, null, null, null, null } };
                    xl["A1"].NumberFormatLocal = "G/通用格式";
                    // Forms open before the click, used to tell which forms this control opens.
                    var before = Application.OpenForms.Cast<Form>().ToList();
                    object job = Jobs[control.Name];
                    // The tuple holds the range to select, the cell to check and the expected
                    // value.
                    if (job is Tuple<string, string, object> act)
                    {
                        xl[act.Item1].Select();
                        Closing(() => Click(xl, control));
                        // A string starting with "[" is compared with the cell's NumberFormatLocal
                        // (ChinesePayBtn expects "[DBNum2][$RMB]G/通用格式" in A1). An int is compared
                        // with the value as an int, so NumberSerialNoBtn, after 3 and 2 in A1:A2,
                        // expects A2 to read 4. Anything else is compared with the value as it
                        // stands.
                        Assert.Equal(act.Item3, act.Item3 is string f && f.StartsWith("[") ? xl[act.Item2].NumberFormatLocal
                            : act.Item3 is int ? Convert.ToInt32(xl[act.Item2].Value) : xl[act.Item2].Value);
                    }
                    else if ((string)job == "indicator")
                    {
                        xl["B2"].Select();
                        Click(xl, control);
                        // With B2 selected, the first click adds two shapes and the second click
                        // removes them.
                        Assert.Equal(2, xl.Sheet.Shapes.Count);
                        Click(xl, control);
                        Assert.Equal(0, xl.Sheet.Shapes.Count);
                    }
                    else if (control.Label.StartsWith("开启"))
                    {
                        // A toggle whose label starts with 开启 must change its label to the Jobs
                        // text; the second click turns it off again before the next control runs.
                        Click(xl, control);
                        Assert.Equal(job, control.Label);
                        Click(xl, control);
                    }
                    else
                    {
                        List<string> modal = Closing(() => Click(xl, control));
                        // Modeless forms new since the click are matched by type name, and modal
                        // ones by the type part of Closing's entries, so for example
                        // CellIndicatorSetParamBtn must show a PCPSettingFrm.
                        var opened = Application.OpenForms.Cast<Form>().Except(before).Select(f => f.GetType().Name)
                            .Concat(modal.Select(m => m.Substring(0, m.IndexOf(':'))));
                        Assert.Contains((string)job, opened);
                    }
                    // Disposes what this control opened, so the next control's before list and
                    // lookups start from the same forms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList()) f.Dispose();
                }
            }
        });

        [Fact]
        public void SpaceCleanersSkipFormulasAndArrowsRewriteEveryNonEmptySelectedCell() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("x,x,x,x,x,x"))
            {
                var ribbon = Globals.Ribbons.Ribbon1;
                var cases = new[]
                {
                    Tuple.Create(ribbon.ClearLeftSpaceBtn, "完成选中单元左侧空格的清理", new object[] { "a b\u3000\t", "5", null, "=A1 " }),
                    Tuple.Create(ribbon.ClearRightSpaceBtn, "完成选中单元右侧空格的清理", new object[] { " \ta b", "5", null, "=A1 " }),
                    Tuple.Create(ribbon.TrimAllBtn, "完成选中单元两侧空格的清理", new object[] { "a b", "5", null, "=A1 " }),
                    Tuple.Create(ribbon.ClearAllSpaceBtn, "完成选中单元全部空格的清理", new object[] { "\tab\u3000\t", "5", null, "=A1 " }),
                };
                foreach (var c in cases)
                {
                    // A1 starts with a space and a tab, then "a b", then an ideographic space and
                    // a tab; D1 holds the formula "=A1 ".
                    xl["A1:D1"].Value = new object[] { " \ta b\u3000\t", 5.0, null, "=A1 " };
                    xl["A1:D1"].Select();
                    Assert.Equal(new[] { c.Item2 }, Ui.Answering(() => Click(xl, c.Item1)));
                    Assert.Equal(c.Item3, ((object[,])xl["A1:D1"].Value).Cast<object>());
                }

                xl["A1:C1"].Value = new object[] { "a", 5.0, null };
                xl["A1:C1"].Select();
                Click(xl, ribbon.UpArrowBtn);
                // Every selected cell is prefixed, including the empty C1, which becomes "↑".
                Assert.Equal(new object[] { "↑a", "↑5", "↑" }, ((object[,])xl["A1:C1"].Value).Cast<object>());
                xl["B1"].Select();
                Click(xl, ribbon.DownArrowBtn);
                // A second arrow is added in front of the first instead of replacing it.
                Assert.Equal("↓↑5", xl["B1"].Value);
            }
        });

        [Fact]
        public void IndicatorFollowsTheSelectionWithTheSettingsUntilTurnedOff() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a,b,c,d", "a,b,c,d", "a,b,c,d", "a,b,c,d"))
            {
                var ribbon = Globals.Ribbons.Ribbon1;
                try
                {
                    Click(xl, ribbon.CellIndicatorSetParamBtn);
                    var settings = Ui.Find<PCPSettingFrm>();
                    settings.Get<Button>("ArrowMainColorBtn").BackColor = Color.FromArgb(255, 0, 0, 200);
                    settings.Get<Button>("CrossMainColorBtn").BackColor = Color.FromArgb(255, 200, 220, 0);
                    settings.Get<TextBox>("ArrowWidthTbx").Text = "3";
                    // The default answer 0 accepts the warning at save.
                    Ui.Answering(() => settings.Get<Button>("SaveParamBtn").PerformClick());

                    xl["A1"].Interior.Color = 255;
                    xl["B2"].Select();
                    Click(xl, ribbon.PointPosTBtn);
                    // With B2 selected and data in A1:D4, row 2 and column B get the cross colour,
                    // while A1 keeps its own fill.
                    Assert.True(ribbon.PointPosTBtn.Checked);
                    // Excel takes OLE colour numbers, not System.Drawing.Color values.
                    int cross = ColorTranslator.ToOle(Color.FromArgb(200, 220, 0));
                    Assert.Equal((object)cross, (object)xl["D2"].Interior.Color);
                    Assert.Equal((object)cross, (object)xl["B4"].Interior.Color);
                    Assert.Equal((object)255, (object)xl["A1"].Interior.Color);
                    var arrows = xl.Sheet.Shapes.Cast<Excel.Shape>().ToList();
                    Assert.Equal(new[] { "PointCellPosX", "PointCellPosY" }, arrows.Select(s => s.Name));
                    // Both arrow lines use the saved width of 3 and the stored ArrowMainColor.
                    Assert.All(arrows, s => Assert.Equal(3f, s.Line.Weight));
                    Assert.All(arrows, s => Assert.Equal(ETAssistant.Default.ArrowMainColor, s.Line.ForeColor.RGB));

                    xl["D4"].Select();
                    // Moving to D4 clears the old row 2 and fills row 4; the two shapes are
                    // replaced, not added to.
                    Assert.Equal(0, xl["C2"].Interior.ColorIndex);
                    Assert.Equal((object)cross, (object)xl["A4"].Interior.Color);
                    Assert.Equal(2, xl.Sheet.Shapes.Count);

                    // Moving to another sheet takes the indicator along; the sheet left keeps none.
                    Excel.Worksheet first = xl.Sheet, second = xl.App.ActiveWorkbook.Worksheets.Add();
                    // xl.Sheet and the xl[...] indexer follow ActiveSheet, so from here on they
                    // address the new sheet.
                    second.get_Range("C3").Select();
                    Assert.Equal(0, first.Shapes.Count);
                    Assert.Equal(0, first.get_Range("A4").Interior.ColorIndex);
                    Assert.Equal((object)255, (object)first.get_Range("A1").Interior.Color);
                    Assert.Equal(2, second.Shapes.Count);
                    Assert.Equal((object)cross, (object)second.get_Range("A3").Interior.Color);

                    Click(xl, ribbon.PointPosTBtn);
                    // Turning the indicator off removes its shapes and fills, and a later
                    // selection brings none back.
                    Assert.Equal(0, xl.Sheet.Shapes.Count);
                    Assert.Equal(0, xl["A3"].Interior.ColorIndex);
                    xl["C3"].Select();
                    Assert.Equal(0, xl.Sheet.Shapes.Count);
                    Assert.Equal(0, xl["A3"].Interior.ColorIndex);
                }
                finally
                {
                    // Runs even when an assertion fails, so the saved colours and width do not
                    // carry over.
                    ETAssistant.Default.Reset();
                }
            }
        });

        [Fact]
        public void ContinuousMergeAndUnmergeActOnEachSelectionAndExcludeEachOther() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a,b,c", "d,e,f", "g,h,i"))
            {
                var ribbon = Globals.Ribbons.Ribbon1;
                Click(xl, ribbon.MergeCellsBtn);
                Assert.Equal("关闭连续合并", ribbon.MergeCellsBtn.Label);
                // The window's item shows the changed label too, not only the ribbon control.
                Assert.Equal("关闭连续合并", RibbonItems(xl).Single(i => i.Name == "MergeCellsBtn").Text);
                xl["A1:B1"].Select();
                xl["C1:C3"].Select();
                Assert.Equal("$A$1:$B$1", xl["B1"].MergeArea.Address);
                Assert.Equal("$C$1:$C$3", xl["C2"].MergeArea.Address);
                // Each selection is merged while the mode is on; A1 keeps its value "a".
                Assert.Equal("a", xl["A1"].Value);

                Click(xl, ribbon.UnMergeCellsBtn);
                // Turning unmerge on turns merge off, so the two modes never run together.
                Assert.Equal("开启连续合并", ribbon.MergeCellsBtn.Label);
                Assert.Equal("关闭连续取消合并", ribbon.UnMergeCellsBtn.Label);
                xl["A1:B1"].Select();
                Assert.Equal("$B$1", xl["B1"].MergeArea.Address);
                // Only the selected A1:B1 is unmerged; C1:C3 was not selected and stays merged.
                Assert.Equal("$C$1:$C$3", xl["C2"].MergeArea.Address);

                Click(xl, ribbon.UnMergeCellsBtn);
                Assert.Equal("开启连续取消合并", ribbon.UnMergeCellsBtn.Label);
                xl["C1:C3"].Select();
                xl["A2:B3"].Select();
                Assert.Equal("$C$1:$C$3", xl["C2"].MergeArea.Address);
                // With both modes off, selections neither merge nor unmerge.
                Assert.Equal("$A$2", xl["A2"].MergeArea.Address);
            }
        });

        [Fact]
        public void AboutRegisterAndPasswordOpenTheirDialogs() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a"))
            {
                var ribbon = Globals.Ribbons.Ribbon1;
                Assert.Equal(new[] { "AboutForm: 关于" }, Closing(() => Click(xl, ribbon.SysAboutBtn)));
                // The register dialog is titled 未注册, and the ribbon label reads the same.
                Assert.Equal(new[] { "RegisterFrm: 未注册" }, Closing(() => Click(xl, ribbon.SysRegeditBtn)));
                Assert.Equal("未注册", ribbon.SysRegeditBtn.Label);
                // PasswordBtn is missing from the window, so Click goes through the control
                // itself; its form opens modeless and is found with Ui.Find.
                Click(xl, ribbon.PasswordBtn);
                Assert.Equal("修改密码", Ui.Find<ChangePwdFrm>().Text);

                using (var about = new AboutForm())
                    Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == Properties.Resources.Caption);
                using (var register = new RegisterFrm())
                    Assert.Contains(register.Controls.Cast<Control>(), c => c.Text.Contains("未注册"));
            }
        });
    }
}
