/*
 * Checks start-up and title-row detection. Opening the sample loads the add-in into the same Excel
 * application. One ETManager then records the workbook's full path as its ID, and row 1 as the
 * title row of sheet key 1 along with its texts. A manager built directly on a workbook skips rows
 * merged across columns, and typing into a cell turns on wrapping for that cell alone.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheAddInAndShowsTheSampleWithItsETManager() => Ui.Run(() =>
        {
            using (var xl = TestExcel.StartWith("sample.csv"))
            {
                Assert.True(xl.Host.Window.Visible);
                Assert.Same(xl.App, Globals.ThisAddIn.Application);
                Assert.Equal(Path.GetDirectoryName(TestExcel.AddInPath), ETAssistant.Default.InstallPath);
                Assert.Equal("姓名", xl.Host.Window.Grid.Rows[0].Cells[1].Value);

                ETManager etm = Globals.ThisAddIn.etm.Single();
                Assert.Equal(xl.App.ActiveWorkbook.Path + @"\sample.csv", etm.workbookID);
                Assert.Equal(1, etm.titleRowDict[1]);
                Assert.Equal(new[] { "序号", "姓名", "部门", "电话" }, etm.titlesDict[1]);
            }
        });

        [Fact]
        public void TitleIdentificationSkipsRowsMergedAcrossColumns() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("花名册,,", ",,", "序号,姓名,部门", "1,张三,财务部"))
            {
                xl["A1:C1"].Merge();
                xl["A2:B2"].Merge();
                // Rows 1 and 2 both hold merged ranges, so detection lands on row 3.
                var etm = new ETManager(xl.App.ActiveWorkbook);
                Assert.Equal(3, etm.titleRowDict[1]);
                Assert.Equal(new[] { "序号", "姓名", "部门" }, etm.titlesDict[1]);
            }
        });

        [Fact]
        public void TypingIntoACellWrapsItsText() => Ui.Run(() =>
        {
            using (var xl = TestExcel.Start("a,b"))
            {
                Assert.False(xl["B1"].WrapText);
                xl.Host.Type(xl["B1"], "新的内容");
                Assert.Equal("新的内容", xl["B1"].Value);
                Assert.True(xl["B1"].WrapText);
                // Only B1 was typed into, so A1 must keep wrapping off.
                Assert.False(xl["A1"].WrapText);
            }
        });
    }
}
