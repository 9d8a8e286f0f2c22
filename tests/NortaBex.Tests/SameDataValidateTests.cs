/*
 * Runs the same-value check on a small table, then checks its log and fill colours. With column
 * index 1 picked, rows are grouped by column A, and a group whose column B holds more than one
 * value is reported and its B cells filled with colour 255, red. The check finishes
 * asynchronously, so the test waits for the progress label before it reads the results.
 */
using System.Windows.Forms;
using Xunit;

namespace NortaBex.Tests
{
    public class SameDataValidateTests
    {
        [Fact]
        public void SameDataValidateColoursTheGroupsHoldingMoreThanOneValueAndLogsThem() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("组别,部门,姓名", "一组,财务部,张三", "一组,人事部,李四", "二组,后勤,王五",
                ",财务部,孤儿", "二组,后勤,赵六", "一组,,钱七"))
            {
                var f = new SameDataValidateFrm();
                f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
                f.Get<ComboBox>("SameValueColumnCbx").SelectedIndex = 1;
                var label = f.Get<Label>("ProgressInfoLbl");
                Assert.Empty(Ui.Answering(() => f.Get<Button>("StartVerifyBtn").PerformClick()));
                Ui.PumpUntil(() => label.Text.StartsWith("检测"));
                Assert.Equal("检测已完成", label.Text);

                // Group 一组 (rows 2, 3 and 7) holds 财务部, 人事部 and an empty cell. The empty cell is
                // not counted as a value, but B7 is still coloured. Row 5 has no group and stays
                // plain.
                Assert.Equal("第1组数据(一组)中发现2个不同的值：财务部、人事部！！！！！\r\n第2组数据(二组)的验证完成，未发现异常\r\n",
                    f.Get<TextBox>("DealInfoShowTbx").Text);
                foreach (string red in new[] { "B2", "B3", "B7" })
                    Assert.Equal(255, xl[red].Interior.Color);
                foreach (string plain in new[] { "A2", "B4", "B5", "B6", "C3" })
                    Assert.Equal(Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexNone, xl[plain].Interior.ColorIndex);
            }
        });
    }
}
