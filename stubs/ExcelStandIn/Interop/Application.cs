// Stand-in for Excel and its Office libraries: the Application, its workbooks, window and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);
    public delegate void AppEvents_SheetBeforeRightClickEventHandler(object Sh, Range Target, ref bool Cancel);
    public delegate void AppEvents_SheetActivateEventHandler(object Sh);
    public delegate void AppEvents_SheetChangeEventHandler(object Sh, Range Target);
    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);
    public delegate void AppEvents_NewWorkbookEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookNewSheetEventHandler(Workbook Wb, object Sh);
    public delegate void AppEvents_WorkbookAfterSaveEventHandler(Workbook Wb, bool Success);

    public class Application
    {
        private long changes;
        private Workbook active;

        public Application()
        {
            Workbooks = new Workbooks(this);
            ActiveWindow = new Window(this);
            CommandBars = new Microsoft.Office.Core.CommandBars();
        }

        public Workbooks Workbooks { get; }
        public Window ActiveWindow { get; }
        public Microsoft.Office.Core.CommandBars CommandBars { get; }
        public bool DisplayAlerts { get; set; } = true;
        public bool ScreenUpdating { get; set; } = true;
        internal Range Clipboard { get; set; }

        public Workbook ActiveWorkbook
        {
            get => active;
            internal set
            {
                if (active == value) return;
                active = value;
                Touch();
                if (value != null) WorkbookActivate?.Invoke(value);
            }
        }

        public dynamic ActiveSheet => active?.ActiveSheetObject;
        public dynamic Selection => active?.ActiveSheetObject?.Selection;
        public Range ActiveCell => active?.ActiveSheetObject?.Selection.Cells[1];

        /// <summary>The cells that two ranges of one sheet share; null when they share none.</summary>
        public Range Intersect(Range Arg1, Range Arg2)
        {
            // Whether the two ranges are on one sheet is not checked here, and the result is built
            // on Arg1's sheet; Excel raises an error for ranges on different sheets. It also
            // accepts only two ranges, where Excel's Intersect takes up to thirty.
            Area[] areas = Arg1.Areas.SelectMany(a => Arg2.Areas.Where(a.Intersects).Select(b =>
                new Area(Math.Max(a.Top, b.Top), Math.Max(a.Left, b.Left), Math.Min(a.Bottom, b.Bottom), Math.Min(a.Right, b.Right)))).ToArray();
            return areas.Length == 0 ? null : new Range(Arg1.Sheet, areas);
        }

        /// <summary>Counts every change of the model, so that the window knows when to redraw.</summary>
        internal long Changes => Interlocked.Read(ref changes);
        internal void Touch() => Interlocked.Increment(ref changes);

        public event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        public event AppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick;
        public event AppEvents_SheetActivateEventHandler SheetActivate;
        public event AppEvents_SheetChangeEventHandler SheetChange;
        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        public event AppEvents_NewWorkbookEventHandler NewWorkbook;
        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        public event AppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet;
        public event AppEvents_WorkbookAfterSaveEventHandler WorkbookAfterSave;

        internal void OnSheetSelectionChange(Worksheet sh, Range target) => SheetSelectionChange?.Invoke(sh, target);
        internal void OnSheetActivate(Worksheet sh) => SheetActivate?.Invoke(sh);
        internal void OnSheetChange(Worksheet sh, Range target) => SheetChange?.Invoke(sh, target);
        internal void OnWorkbookOpen(Workbook wb) => WorkbookOpen?.Invoke(wb);
        internal void OnNewWorkbook(Workbook wb) => NewWorkbook?.Invoke(wb);
        internal void OnWorkbookNewSheet(Workbook wb, Worksheet sh) => WorkbookNewSheet?.Invoke(wb, sh);
        internal void OnWorkbookAfterSave(Workbook wb, bool success) => WorkbookAfterSave?.Invoke(wb, success);

        /// <summary>Raises SheetBeforeRightClick; true when no handler cancelled the menu.</summary>
        internal bool OnSheetBeforeRightClick(Worksheet sh, Range target)
        {
            bool cancel = false;
            SheetBeforeRightClick?.Invoke(sh, target, ref cancel);
            return !cancel;
        }
    }

    public class Window
    {
        private readonly Application app;
        internal Window(Application app) { this.app = app; }

        /// <summary>The handle of the host's main window; forms shown owned by it need a live one.</summary>
        public int Hwnd { get; internal set; }
        public dynamic Selection => app.Selection;
        public Range ActiveCell => app.ActiveCell;
        public dynamic ActiveSheet => app.ActiveSheet;
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application app;
        internal readonly List<Workbook> List = new List<Workbook>();
        private int created;

        internal Workbooks(Application app) { this.app = app; }

        public Application Application => app;
        public int Count => List.Count;

        public Workbook this[object Index]
        {
            get
            {
                if (Index is string name)
                    return List.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase))
                        ?? throw new IndexOutOfRangeException("No workbook named " + name);
                // A missing name or an index out of range throws IndexOutOfRangeException or
                // ArgumentOutOfRangeException here, where Excel's interop raises a COMException.
                return List[Convert.ToInt32(Index) - 1];
            }
        }

        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        /// <summary>A new workbook with one empty sheet, made active.</summary>
        public Workbook Add(object Template = null)
        {
            // Template is ignored, so every new workbook has a single empty sheet, whereas Excel
            // would base the workbook on the template and otherwise use its setting for the number
            // of sheets in a new workbook.
            var wb = new Workbook(app, "工作簿" + (++created), "");
            wb.InsertSheet(new Worksheet(wb, "Sheet1"), 0);
            Register(wb);
            app.OnNewWorkbook(wb);
            return wb;
        }

        /// <summary>Opens a .csv file (UTF-8) as a workbook of one sheet: numbers as doubles, other text as strings.</summary>
        public Workbook Open(string Filename)
        {
            string full = System.IO.Path.GetFullPath(Filename);
            var wb = new Workbook(app, System.IO.Path.GetFileName(full), System.IO.Path.GetDirectoryName(full));
            var ws = new Worksheet(wb, System.IO.Path.GetFileNameWithoutExtension(full));
            wb.InsertSheet(ws, 0);
            int r = 1;
            foreach (List<string> row in Csv.Read(System.IO.File.ReadAllText(full, System.Text.Encoding.UTF8)))
            {
                for (int c = 0; c < row.Count; c++)
                {
                    string text = row[c];
                    if (text.Length == 0) continue;
                    ws.SetValue(r, c + 1, double.TryParse(text, System.Globalization.NumberStyles.Float,
                        System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : (object)text);
                }
                r++;
            }
            Register(wb);
            app.OnWorkbookOpen(wb);
            return wb;
        }

        private void Register(Workbook wb)
        {
            List.Add(wb);
            app.ActiveWorkbook = wb;
            app.Touch();
        }

        internal void Remove(Workbook wb)
        {
            List.Remove(wb);
            if (app.ActiveWorkbook == wb)
                app.ActiveWorkbook = List.LastOrDefault();
            app.Touch();
        }
    }

    public class Workbook
    {
        internal Workbook(Application app, string name, string path)
        {
            Application = app;
            Name = name;
            Path = path;
            Sheets = new Sheets(this);
        }

        public Application Application { get; }
        public string Name { get; internal set; }
        public string Path { get; internal set; }
        public string FullName => Path.Length == 0 ? Name : Path + "\\" + Name;
        public Sheets Sheets { get; }
        public Sheets Worksheets => Sheets;
        public bool Saved { get; set; } = true;

        internal Worksheet ActiveSheetObject { get; set; }
        public dynamic ActiveSheet => ActiveSheetObject;

        public void Activate() => Application.ActiveWorkbook = this;

        /// <summary>Workbooks live in memory: saving writes nothing and reports success.</summary>
        public void Save()
        {
            Saved = true;
            Application.OnWorkbookAfterSave(this, true);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // All arguments are ignored: the workbook is dropped from the list without saving or
            // prompting and without raising WorkbookBeforeClose, whereas Excel honours SaveChanges
            // and Filename.
            Application.Workbooks.Remove(this);
        }

        internal string UniqueSheetName(string baseName)
        {
            if (!Sheets.List.Any(s => string.Equals(s.Name, baseName, StringComparison.OrdinalIgnoreCase)))
                return baseName;
            for (int n = 2; ; n++)
            {
                string candidate = baseName + " (" + n + ")";
                if (!Sheets.List.Any(s => string.Equals(s.Name, candidate, StringComparison.OrdinalIgnoreCase)))
                    return candidate;
            }
        }

        internal void InsertSheet(Worksheet ws, int position)
        {
            ws.Parent = this;
            Sheets.List.Insert(Math.Max(0, Math.Min(position, Sheets.List.Count)), ws);
            if (ActiveSheetObject == null) ActiveSheetObject = ws;
            Application.Touch();
        }

        internal void RemoveSheet(Worksheet ws)
        {
            int i = Sheets.List.IndexOf(ws);
            Sheets.List.Remove(ws);
            if (ActiveSheetObject == ws)
                ActiveSheetObject = Sheets.List.Count == 0 ? null : Sheets.List[Math.Max(0, i - 1)];
            Application.Touch();
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook wb;
        internal readonly List<Worksheet> List = new List<Worksheet>();
        private int created;

        internal Sheets(Workbook wb) { this.wb = wb; }

        public int Count => List.Count;
        public Workbook Parent => wb;

        public dynamic this[object Index]
        {
            get
            {
                if (Index is string name)
                    return List.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                        ?? throw new IndexOutOfRangeException("No sheet named " + name);
                return List[Convert.ToInt32(Index) - 1];
            }
        }

        internal int IndexOf(Worksheet ws) => List.IndexOf(ws);

        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        /// <summary>Adds Count new sheets before Before, after After, or before the active sheet; the last one added becomes active and is returned.</summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Type is ignored, so only worksheets are ever added, unlike Excel, which uses Type to
            // add chart or other kinds of sheets.
            int n = Count == null || Count == System.Type.Missing ? 1 : Convert.ToInt32(Count);
            int position = Before is Worksheet b ? b.Index - 1
                : After is Worksheet a ? a.Index
                : wb.ActiveSheetObject == null ? List.Count : wb.ActiveSheetObject.Index - 1;
            Worksheet added = null;
            for (int i = 0; i < n; i++)
            {
                string name;
                do name = "Sheet" + (++created); while (List.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)));
                added = new Worksheet(wb, name);
                wb.InsertSheet(added, position++);
                wb.Application.OnWorkbookNewSheet(wb, added);
            }
            added.Activate();
            return added;
        }
    }
}
