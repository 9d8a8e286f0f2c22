using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelStandIn;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex.Tests
{
    /// <summary>The stand-in Excel started as the README starts it, with the add-in loaded and the test's own workbook open.</summary>
    internal sealed class TestExcel : IDisposable
    {
        public static string AddInPath => typeof(ThisAddIn).Assembly.Location;

        public ExcelHost Host { get; }
        public Excel.Application App => Host.Application;
        public Excel.Worksheet Sheet => (Excel.Worksheet)App.ActiveSheet;

        private TestExcel(params string[] args) { Host = ExcelHost.Start(args); }

        public static TestExcel StartWith(params string[] files) =>
            new TestExcel(new[] { "--addin", AddInPath }.Concat(files).ToArray());

        /// <summary>Opens a workbook read from a .csv file holding the given lines.</summary>
        public static TestExcel Start(params string[] csvLines) => StartWith(WriteCsv("data.csv", csvLines));

        public static string WriteCsv(string name, params string[] lines)
        {
            string dir = Path.Combine(Path.GetTempPath(), "nortabex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        public Excel.Range this[string address] => Sheet.get_Range(address);

        /// <summary>Right-clicks the target and clicks the menu entry with this caption (in the add-in's submenu too).</summary>
        public void RightClickMenu(Excel.Range target, string caption)
        {
            ContextMenuStrip menu = Host.RightClick(target);
            menu.Items.OfType<ToolStripMenuItem>()
                .SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()))
                .First(i => i.Text == caption).PerformClick();
            menu.Close();
        }

        public void Dispose() => Host.Dispose();
    }
}
