// Stand-in for Excel and its Office libraries: the window standing in for Excel's (workbooks, sheet grid, sheet tabs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    public class MainWindow : Form
    {
        private readonly ExcelHost host;
        private readonly ToolStripComboBox books = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        private readonly ToolStrip sheetTabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
        private readonly Timer refresh = new Timer { Interval = 200 };
        private long seen = -1;
        private string tabsShown = "";
        private bool syncing;
        private Worksheet shown;

        /// <summary>The active sheet's cells: values as text, fills as back colours.</summary>
        public DataGridView Grid { get; } = new DataGridView
        {
            Dock = DockStyle.Fill,
            VirtualMode = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.CellSelect,
            RowHeadersWidth = 60,
        };

        /// <summary>The add-ins' visible ribbon tabs, each drawn as a tool strip: groups, buttons, menus and split buttons.</summary>
        public TabControl Ribbon { get; } = new TabControl { Dock = DockStyle.Top, Height = 60, Visible = false };

        internal MainWindow(ExcelHost host)
        {
            this.host = host;
            Text = "Excel (stand-in)";
            Size = new Size(1000, 700);
            var bookBar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            bookBar.Items.Add(new ToolStripLabel("Workbook:"));
            bookBar.Items.Add(books);
            Controls.Add(Grid);
            Controls.Add(sheetTabs);
            Controls.Add(bookBar);
            Controls.Add(Ribbon);
            books.SelectedIndexChanged += (s, e) =>
            {
                if (!syncing && books.SelectedIndex >= 0) host.Application.Workbooks[books.SelectedIndex + 1].Activate();
            };
            Grid.CellValueNeeded += (s, e) =>
            {
                object v = shown?.GetValue(e.RowIndex + 1, e.ColumnIndex + 1);
                // Dates always show as year/month/day here, whatever the cell's number format,
                // unlike Excel, which formats each shown value by its NumberFormat.
                e.Value = v is DateTime d ? d.ToString("yyyy/M/d") : Convert.ToString(v);
            };
            Grid.CellValuePushed += (s, e) =>
                host.Type(new Excel.Range(shown, new Area(e.RowIndex + 1, e.ColumnIndex + 1, e.RowIndex + 1, e.ColumnIndex + 1)), Convert.ToString(e.Value));
            Grid.CellFormatting += (s, e) =>
            {
                if (shown == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                Color? fill = Fill(shown, e.RowIndex + 1, e.ColumnIndex + 1);
                if (fill.HasValue) e.CellStyle.BackColor = fill.Value;
            };
            Grid.SelectionChanged += (s, e) => SelectionFromGrid();
            Grid.RowHeaderMouseClick += (s, e) => SelectWhole(e.RowIndex, -1, e.Button);
            Grid.ColumnHeaderMouseClick += (s, e) => SelectWhole(-1, e.ColumnIndex, e.Button);
            Grid.CellMouseDown += (s, e) =>
            {
                if (e.Button != MouseButtons.Right || shown == null) return;
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    host.RightClick(new Excel.Range(shown, new Area(e.RowIndex + 1, e.ColumnIndex + 1, e.RowIndex + 1, e.ColumnIndex + 1)));
            };
            refresh.Tick += (s, e) => RefreshView();
            refresh.Start();
        }

        #region ribbon
        private readonly List<KeyValuePair<RibbonControl, ToolStripItem>> ribbonItems =
            new List<KeyValuePair<RibbonControl, ToolStripItem>>();

        internal void ShowRibbons(IEnumerable<RibbonBase> ribbons)
        {
            foreach (RibbonTab tab in ribbons.SelectMany(r => r.Tabs).Where(t => t.Visible))
            {
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
                foreach (RibbonGroup group in tab.Groups.Where(g => g.Visible))
                {
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(new ToolStripLabel(group.Label + ":") { Font = new System.Drawing.Font(strip.Font, FontStyle.Bold) });
                    foreach (RibbonControl control in group.Items)
                        AddRibbonItem(strip.Items, control, false);
                }
                var page = new TabPage(tab.Label) { Name = tab.Name };
                page.Controls.Add(strip);
                Ribbon.TabPages.Add(page);
            }
            Ribbon.Visible = Ribbon.TabPages.Count > 0;
            SyncRibbon();
        }

        private void AddRibbonItem(ToolStripItemCollection items, RibbonControl control, bool inMenu)
        {
            ToolStripItem item;
            if (control is RibbonSeparator separator)
            {
                items.Add(new ToolStripSeparator());
                if (separator.Title.Length == 0) return;
                item = new ToolStripLabel(separator.Title) { Enabled = false };
            }
            else if (control is RibbonMenu menu)
            {
                var dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                foreach (RibbonControl child in menu.Items) AddRibbonItem(dropDown.DropDownItems, child, true);
                item = dropDown;
            }
            else if (control is RibbonSplitButton split)
            {
                var splitButton = new ToolStripSplitButton();
                splitButton.ButtonClick += (s, e) => split.PerformClick();
                foreach (RibbonControl child in split.Items) AddRibbonItem(splitButton.DropDownItems, child, true);
                item = splitButton;
            }
            else
            {
                item = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
                if (control is RibbonClickable clickable)
                    item.Click += (s, e) => { clickable.PerformClick(); SyncRibbon(); };
            }
            item.Name = control.Name;
            item.Image = control.ShowImage ? control.Image : null;
            items.Add(item);
            ribbonItems.Add(new KeyValuePair<RibbonControl, ToolStripItem>(control, item));
        }

        /// <summary>Shows the ribbon controls' current labels, visibility and checked states.</summary>
        private void SyncRibbon()
        {
            foreach (var pair in ribbonItems)
            {
                pair.Value.Text = pair.Key is RibbonSeparator separator ? separator.Title : pair.Key.Label;
                pair.Value.Available = pair.Key.Visible;
                pair.Value.Enabled = pair.Key.Enabled;
                bool check = pair.Key is RibbonToggleButton toggle && toggle.Checked;
                if (pair.Value is ToolStripButton button) button.Checked = check;
                else if (pair.Value is ToolStripMenuItem menuItem) menuItem.Checked = check;
            }
        }
        #endregion

        private void SelectWhole(int row, int column, MouseButtons button)
        {
            if (shown == null || (row < 0 && column < 0)) return;
            var target = row >= 0
                ? new Excel.Range(shown, new Area(row + 1, 1, row + 1, Area.MaxColumns))
                : new Excel.Range(shown, new Area(1, column + 1, Area.MaxRows, column + 1));
            if (button == MouseButtons.Right)
                host.RightClick(target);
            else
                target.Select();
        }

        private void SelectionFromGrid()
        {
            if (syncing || shown == null || Grid.SelectedCells.Count == 0) return;
            var cells = Grid.SelectedCells.Cast<DataGridViewCell>().ToList();
            // A selection of separate cells (for example by ctrl-click) becomes one rectangle
            // spanning them all, where Excel keeps each block as a separate area of the selection.
            var area = new Area(cells.Min(c => c.RowIndex) + 1, cells.Min(c => c.ColumnIndex) + 1,
                cells.Max(c => c.RowIndex) + 1, cells.Max(c => c.ColumnIndex) + 1);
            Excel.Range current = shown.Selection;
            if (current.Areas.Length == 1 && current.Areas[0].Contains(area) && area.Contains(current.Areas[0])) return;
            new Excel.Range(shown, area).Select();
        }

        private static readonly Color[] Palette =
        {
            Color.Black, Color.White, Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Magenta, Color.Cyan,
        };

        private static Color? Fill(Worksheet ws, int r, int c)
        {
            object v = ws.GetFormat(r, c, out string under, "Interior.Color", "Interior.ColorIndex");
            if (under == "Interior.Color")
                return v is Color color ? color : ColorTranslator.FromOle(Convert.ToInt32(v));
            if (under == "Interior.ColorIndex" && v != null)
            {
                int i = Convert.ToInt32(v);
                // Only colour indexes 1 to 8 get a fill here; any higher index shows no colour,
                // unlike Excel, whose ColorIndex palette has 56 entries.
                if (i >= 1 && i <= Palette.Length) return Palette[i - 1];
            }
            return null;
        }

        /// <summary>Redraws what changed in the model: workbook list, sheet tabs, grid size, cells and selection.</summary>
        public void RefreshView()
        {
            SyncRibbon();
            Excel.Application app = host.Application;
            if (app.Changes == seen) return;
            seen = app.Changes;
            syncing = true;
            try
            {
                var wbs = app.Workbooks.List.ToList();
                string[] names = wbs.Select(w => w.Name).ToArray();
                if (!books.Items.Cast<string>().SequenceEqual(names))
                {
                    books.Items.Clear();
                    books.Items.AddRange(names);
                }
                books.SelectedIndex = wbs.IndexOf(app.ActiveWorkbook);
                Text = "Excel (stand-in)" + (app.ActiveWorkbook == null ? "" : " - " + app.ActiveWorkbook.Name);

                shown = app.ActiveWorkbook?.ActiveSheetObject;
                string tabs = shown == null ? "" : string.Join("\n", shown.Parent.Sheets.List.Select(w => w.Name)) + "\n" + shown.Name;
                if (tabs != tabsShown)
                {
                    tabsShown = tabs;
                    sheetTabs.Items.Clear();
                    if (shown != null)
                        foreach (Worksheet ws in shown.Parent.Sheets.List)
                        {
                            Worksheet target = ws;
                            var tab = new ToolStripButton(ws.Name) { Checked = ws == shown };
                            tab.Click += (s, e) => target.Activate();
                            sheetTabs.Items.Add(tab);
                        }
                }

                Area used = shown == null ? new Area(1, 1, 1, 1) : shown.UsedRange.Areas[0];
                // The grid covers only the used range plus 5 columns and 20 rows, with a minimum
                // of 26 columns by 100 rows, so cells beyond that cannot be seen or typed into,
                // unlike Excel's full sheet.
                int cols = Math.Max(used.Right + 5, 26), rows = Math.Max(used.Bottom + 20, 100);
                if (Grid.ColumnCount != cols)
                {
                    Grid.ColumnCount = cols;
                    foreach (DataGridViewColumn col in Grid.Columns)
                    {
                        col.HeaderText = Area.ColumnName(col.Index + 1);
                        col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                if (Grid.RowCount != rows)
                {
                    Grid.RowCount = rows;
                    for (int r = 0; r < rows; r++) Grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
                }
                if (shown != null)
                {
                    // Only the first area of the sheet's selection is highlighted, whereas Excel
                    // highlights every area of a selection with several areas.
                    Area sel = shown.Selection.Areas[0];
                    Grid.ClearSelection();
                    for (int r = sel.Top; r <= Math.Min(sel.Bottom, rows); r++)
                        for (int c = sel.Left; c <= Math.Min(sel.Right, cols); c++)
                            Grid[c - 1, r - 1].Selected = true;
                }
                Grid.Invalidate();
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) refresh.Dispose();
            base.Dispose(disposing);
        }
    }
}
