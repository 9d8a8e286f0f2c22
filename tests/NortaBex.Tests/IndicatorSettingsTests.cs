/*
 * Checks the indicator settings form against a workbook opened through TestExcel. Values set on
 * one form are saved, and a second form must show them again. The answer to the warning at save
 * decides whether sheet fills are cleared, and widths that are not numbers, or are below 1, are
 * refused with a message box. The shared settings are reset at the end.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NortaBex.Tests
{
    public class IndicatorSettingsTests
    {
        private static PCPSettingFrm Open()
        {
            var f = new PCPSettingFrm();
            // Shown modeless and owned by Excel's active window, so the test keeps control and can
            // drive the form directly.
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
            return f;
        }

        /// <summary>
        /// Invokes the protected OnClick by reflection, so the box's click handling runs as it
        /// would for a user; the assertions below show that it toggles Checked.
        /// </summary>
        private static void Click(CheckBox box) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });

        [Fact]
        public void IndicatorSettingsAreSavedAndReadBackByANewForm() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a,b"))
            {
                try
                {
                    // Gives A1 its own fill, so the test can tell whether a save clears the
                    // sheet's fills.
                    xl["A1"].Interior.Color = 255;
                    var f = Open();
                    f.Get<Button>("ArrowMainColorBtn").BackColor = Color.FromArgb(255, 10, 20, 30);
                    f.Get<Button>("CrossMainColorBtn").BackColor = Color.FromArgb(255, 40, 50, 60);
                    f.Get<TextBox>("ArrowWidthTbx").Text = "5";
                    Click(f.Get<CheckBox>("ArrowEnableCbx"));
                    Click(f.Get<CheckBox>("CrossEnableCbx"));

                    // The sheet's fills are cleared only when the warning at save is answered Yes.
                    Assert.Single(Ui.Answering(() => f.Get<Button>("SaveParamBtn").PerformClick(), 1));
                    // After the No answer (button 1) the earlier settings still hold, and A1 keeps
                    // its fill.
                    Assert.True(ETAssistant.Default.ArrowEnable);
                    Assert.Equal((object)255, (object)xl["A1"].Interior.Color);
                    // Button 0 (Yes) applies the save: A1's fill is cleared and the form is
                    // disposed.
                    Ui.Answering(() => f.Get<Button>("SaveParamBtn").PerformClick());
                    Assert.Equal(0, xl["A1"].Interior.ColorIndex);
                    Assert.True(f.IsDisposed);
                    // The stored value swaps red and blue: the button's 10,20,30 is saved as the
                    // ARGB of 30,20,10, and the second form below shows 10,20,30 again.
                    Assert.Equal(Color.FromArgb(255, 30, 20, 10).ToArgb(), ETAssistant.Default.ArrowMainColor);

                    var g = Open();
                    Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), g.Get<Button>("ArrowMainColorBtn").BackColor.ToArgb());
                    Assert.Equal(Color.FromArgb(255, 40, 50, 60).ToArgb(), g.Get<Button>("CrossMainColorBtn").BackColor.ToArgb());
                    Assert.Equal("5", g.Get<TextBox>("ArrowWidthTbx").Text);
                    // Each enable box was clicked once on the first form, and here both read back
                    // unchecked.
                    Assert.False(g.Get<CheckBox>("ArrowEnableCbx").Checked);
                    Assert.False(g.Get<CheckBox>("CrossEnableCbx").Checked);
                    Click(g.Get<CheckBox>("ArrowEnableCbx"));
                    Assert.True(g.Get<CheckBox>("ArrowEnableCbx").Checked);

                    g.Get<TextBox>("ArrowWidthTbx").Text = "5px";
                    // ValidateChildren raises the text box's validation; "5px" and "0" are each
                    // refused with one message box, which is answered with OK.
                    Assert.Equal(new[] { "线宽参数只能接受数字" }, Ui.Answering(() => g.ValidateChildren()));
                    g.Get<TextBox>("ArrowWidthTbx").Text = "0";
                    Assert.Equal(new[] { "线宽参数不能小于1" }, Ui.Answering(() => g.ValidateChildren()));
                }
                finally
                {
                    // Runs even when an assertion fails, so the changed settings do not carry
                    // over.
                    ETAssistant.Default.Reset();
                }
            }
        });
    }
}
