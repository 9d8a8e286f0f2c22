// Stand-in for Excel and its Office libraries: the host program that loads a VSTO add-in and drives its window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    /// <summary>
    /// Excel as the add-in sees it: one Application, one main window, the loaded add-ins.
    /// Start takes the command line: "--addin path.dll" (any number) and the .csv files to open.
    /// </summary>
    public sealed class ExcelHost : IDisposable
    {
        private readonly List<AddInBase> addIns = new List<AddInBase>();

        public Excel.Application Application { get; } = new Excel.Application();
        public MainWindow Window { get; }
        public IReadOnlyList<object> AddIns => addIns;

        public ExcelHost()
        {
            Window = new MainWindow(this);
            Application.ActiveWindow.Hwnd = Window.Handle.ToInt32();
        }

        public static ExcelHost Start(string[] args)
        {
            var host = new ExcelHost();
            var files = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--addin" && i + 1 < args.Length)
                    host.LoadAddIn(Assembly.LoadFrom(args[++i]));
                else
                    files.Add(args[i]);
            }
            foreach (string file in files)
                host.Application.Workbooks.Open(file);
            if (files.Count == 0)
                host.Application.Workbooks.Add();
            host.Window.Show();
            host.Window.RefreshView();
            return host;
        }

        /// <summary>
        /// Loads an add-in as Excel loads a VSTO add-in: constructs its ThisAddIn with the factory and a service
        /// provider that hands out the Application, initializes it, asks for its ribbons, raises its Startup and
        /// shows the ribbons in the window.
        /// </summary>
        public object LoadAddIn(Assembly assembly)
        {
            Type type = assembly.GetTypes().First(t => t.Name == "ThisAddIn" && typeof(AddInBase).IsAssignableFrom(t));
            var addIn = (AddInBase)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { new Microsoft.Office.Tools.Excel.ApplicationFactory(), new Services(Application) }, null);
            addIns.Add(addIn);
            Window.ShowRibbons(addIn.Start().OfType<Microsoft.Office.Tools.Ribbon.RibbonBase>());
            return addIn;
        }

        private sealed class Services : IServiceProvider
        {
            private readonly Excel.Application app;
            internal Services(Excel.Application app) { this.app = app; }
            public object GetService(Type serviceType) => serviceType.IsInstanceOfType(app) ? app : null;
        }

        /// <summary>
        /// A right-click on the target, as the window does it: the target is selected, SheetBeforeRightClick is
        /// raised and, unless a handler cancels, the Cell, Row or Column menu is shown. Returns the menu shown, or null.
        /// </summary>
        public ContextMenuStrip RightClick(Excel.Range target)
        {
            Excel.Range selection = Application.Selection;
            if (selection != null && selection.Worksheet == target.Worksheet
                && target.Areas.All(t => selection.Areas.Any(a => a.Contains(t))))
                target = selection;
            else
                target.Select();
            if (!Application.OnSheetBeforeRightClick(target.Worksheet, target))
                return null;
            string bar = target.Areas.All(a => a.WholeRows) ? "Row" : target.Areas.All(a => a.WholeColumns) ? "Column" : "Cell";
            var menu = new ContextMenuStrip();
            AddItems(menu.Items, Application.CommandBars[bar].Controls);
            menu.Show(Window.Grid, Window.Grid.PointToClient(Cursor.Position));
            return menu;
        }

        private static void AddItems(ToolStripItemCollection items, CommandBarControls controls)
        {
            foreach (CommandBarControl control in controls)
            {
                if (!control.Visible) continue;
                if (control.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                var item = new ToolStripMenuItem(control.Caption) { Enabled = control.Enabled, Tag = control };
                if (control is CommandBarPopup popup)
                    AddItems(item.DropDownItems, popup.Controls);
                else if (control is CommandBarButton button)
                    item.Click += (s, e) => button.OnClick();
                items.Add(item);
            }
        }

        /// <summary>What typing into a cell does: the value is set (a number as a double) and SheetChange is raised.</summary>
        public void Type(Excel.Range cell, string text)
        {
            cell.Value = double.TryParse(text, out double d) ? d : (object)text;
            Application.OnSheetChange(cell.Worksheet, cell);
        }

        public void Dispose()
        {
            foreach (AddInBase addIn in addIns) addIn.Stop();
            addIns.Clear();
            Window.Dispose();
        }
    }
}
