// Stand-in for Excel and its Office libraries: a worksheet held in memory (values, formats, merges, sizes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        int Index { get; }
        Range Cells { get; }
        Range UsedRange { get; }
        Range get_Range(object Cell1, object Cell2 = null);
    }

    /// <summary>The indexed property Range[Cell1, Cell2] of a sheet.</summary>
    public sealed class RangeProperty
    {
        private readonly Worksheet sheet;
        internal RangeProperty(Worksheet sheet) { this.sheet = sheet; }
        public Range this[object Cell1, object Cell2 = null] => sheet.get_Range(Cell1, Cell2);
    }

    public class Worksheet : _Worksheet
    {
        internal const double DefaultRowHeight = 15;
        internal const double DefaultColumnWidth = 8.43;
        private static long lastSeq;

        internal readonly object Sync = new object();
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();
        internal readonly List<Area> Merges = new List<Area>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal double StandardRowHeight = DefaultRowHeight, StandardColumnWidth = DefaultColumnWidth;
        private readonly Dictionary<string, FormatStore> formats = new Dictionary<string, FormatStore>();
        private string name;
        private Range selection;

        internal Worksheet(Workbook parent, string name)
        {
            Parent = parent;
            this.name = name;
            Shapes = new Shapes(this);
        }

        public Application Application => Parent.Application;
        public Workbook Parent { get; internal set; }
        public Shapes Shapes { get; }

        public string Name
        {
            get => name;
            set
            {
                string v = value ?? "";
                // Leading or trailing apostrophes pass here, though Excel rejects them in sheet
                // names.
                if (v.Length == 0 || v.Length > 31 || v.IndexOfAny(new[] { ':', '\\', '/', '?', '*', '[', ']' }) >= 0)
                    throw new COMException("The sheet name is not valid: " + v);
                if (Parent.Sheets.Cast<Worksheet>().Any(s => s != this && string.Equals(s.name, v, StringComparison.OrdinalIgnoreCase)))
                    throw new COMException("That name is already taken. Try a different one.");
                name = v;
                Application.Touch();
            }
        }

        public int Index => Parent.Sheets.IndexOf(this) + 1;
        public Range Cells => new Range(this, new Area(1, 1, Area.MaxRows, Area.MaxColumns));
        public Range Rows => new Range(this, new Area(1, 1, Area.MaxRows, Area.MaxColumns), RangeKind.Rows);
        public Range Columns => new Range(this, new Area(1, 1, Area.MaxRows, Area.MaxColumns), RangeKind.Columns);
        public RangeProperty Range => new RangeProperty(this);

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Area[] first = ToAreas(Cell1);
            if (Cell2 == null || Cell2 == Type.Missing)
                return new Range(this, first);
            Area[] second = ToAreas(Cell2);
            var all = first.Concat(second).ToArray();
            return new Range(this, new Area(all.Min(a => a.Top), all.Min(a => a.Left), all.Max(a => a.Bottom), all.Max(a => a.Right)));
        }

        private Area[] ToAreas(object cell)
        {
            if (cell is Range r) return r.Areas;
            // Only addresses parse: defined names throw here, while Excel resolves them.
            if (cell is string s) return Area.Parse(s);
            throw new COMException("A range is given by an address or a Range.");
        }

        public Range UsedRange
        {
            get
            {
                int rows = 1, cols = 1;
                lock (Sync)
                {
                    foreach (long key in Values.Keys) { rows = Math.Max(rows, KeyRow(key)); cols = Math.Max(cols, KeyColumn(key)); }
                    foreach (Area m in Merges) { rows = Math.Max(rows, m.Bottom); cols = Math.Max(cols, m.Right); }
                    foreach (FormatStore f in formats.Values)
                        foreach (long key in f.Cells.Keys) { rows = Math.Max(rows, KeyRow(key)); cols = Math.Max(cols, KeyColumn(key)); }
                }
                // Always starts at A1, while Excel's used range starts at the first used row and
                // column.
                return new Range(this, new Area(1, 1, rows, cols));
            }
        }

        public void Activate()
        {
            Parent.Activate();
            if (Parent.ActiveSheetObject != this)
            {
                Parent.ActiveSheetObject = this;
                Application.Touch();
                Application.OnSheetActivate(this);
            }
        }

        public void Select(object Replace = null) => Activate();

        public void Delete()
        {
            Parent.RemoveSheet(this);
        }

        public void Copy(object Before = null, object After = null)
        {
            Worksheet anchor = (Before as Worksheet) ?? (After as Worksheet);
            Workbook target = anchor?.Parent ?? Application.Workbooks.Add();
            var copy = new Worksheet(target, target.UniqueSheetName(name));
            // Shapes are not copied with the sheet, while Excel's copy carries its drawings along.
            lock (Sync)
            {
                foreach (var kv in Values) copy.Values[kv.Key] = kv.Value;
                copy.Merges.AddRange(Merges);
                foreach (var kv in RowHeights) copy.RowHeights[kv.Key] = kv.Value;
                foreach (var kv in ColumnWidths) copy.ColumnWidths[kv.Key] = kv.Value;
                copy.StandardRowHeight = StandardRowHeight;
                copy.StandardColumnWidth = StandardColumnWidth;
                foreach (var kv in formats) copy.formats[kv.Key] = kv.Value.Clone();
            }
            int at = anchor == null ? target.Sheets.Count : anchor.Index - (Before != null ? 1 : 0);
            target.InsertSheet(copy, at);
            copy.Activate();
        }

        /// <summary>The sheet's selection; A1 until something is selected.</summary>
        internal Range Selection
        {
            get => selection ?? new Range(this, new Area(1, 1, 1, 1));
            set
            {
                selection = value;
                Application.Touch();
                if (Parent.ActiveSheetObject == this)
                    Application.OnSheetSelectionChange(this, value);
            }
        }

        #region cell storage
        internal static long Key(int r, int c) => ((long)r << 16) | (uint)c;
        internal static int KeyRow(long key) => (int)(key >> 16);
        internal static int KeyColumn(long key) => (int)(key & 0xFFFF);

        internal object GetValue(int r, int c)
        {
            lock (Sync) return Values.TryGetValue(Key(r, c), out object v) ? v : null;
        }

        internal void SetValue(int r, int c, object v)
        {
            lock (Sync)
            {
                Area? m = MergeAt(r, c);
                if (m.HasValue && (m.Value.Top != r || m.Value.Left != c))
                    return; // a merged area keeps its value in its top-left cell
                if (v == null || v is DBNull || (v is string s && s.Length == 0))
                    Values.Remove(Key(r, c));
                else
                    Values[Key(r, c)] = v;
            }
            Application.Touch();
        }

        internal void ClearValues(Area a)
        {
            lock (Sync)
                foreach (long key in Values.Keys.Where(k => a.Contains(KeyRow(k), KeyColumn(k))).ToList())
                    Values.Remove(key);
            Application.Touch();
        }

        internal Area? MergeAt(int r, int c)
        {
            lock (Sync)
                foreach (Area m in Merges)
                    if (m.Contains(r, c)) return m;
            return null;
        }

        internal void Merge(Area a)
        {
            if (a.Count == 1) return;
            lock (Sync)
            {
                Merges.RemoveAll(m => m.Intersects(a));
                object first = GetValue(a.Top, a.Left);
                ClearValues(a);
                if (first != null) Values[Key(a.Top, a.Left)] = first;
                Merges.Add(a);
            }
            Application.Touch();
        }

        internal void UnMerge(Area a)
        {
            lock (Sync) Merges.RemoveAll(m => m.Intersects(a));
            Application.Touch();
        }
        #endregion

        #region formats
        /// <summary>
        /// One format property of the sheet: single cells keep their own entry, larger areas a layer;
        /// the most recent setting that covers a cell wins, so whole-sheet settings create no cells.
        /// </summary>
        private sealed class FormatStore
        {
            internal readonly Dictionary<long, KeyValuePair<object, long>> Cells = new Dictionary<long, KeyValuePair<object, long>>();
            internal readonly List<Tuple<Area, object, long>> Layers = new List<Tuple<Area, object, long>>();

            internal FormatStore Clone()
            {
                var c = new FormatStore();
                foreach (var kv in Cells) c.Cells[kv.Key] = kv.Value;
                c.Layers.AddRange(Layers);
                return c;
            }
        }

        internal void SetFormat(Area[] areas, string key, object value)
        {
            lock (Sync)
            {
                if (!formats.TryGetValue(key, out FormatStore store))
                    formats[key] = store = new FormatStore();
                foreach (Area a in areas)
                {
                    long seq = Interlocked.Increment(ref lastSeq);
                    if (a.Count <= 4096)
                    {
                        for (int r = a.Top; r <= a.Bottom; r++)
                            for (int c = a.Left; c <= a.Right; c++)
                                store.Cells[Key(r, c)] = new KeyValuePair<object, long>(value, seq);
                    }
                    else
                    {
                        store.Layers.RemoveAll(l => a.Contains(l.Item1));
                        foreach (long k in store.Cells.Keys.Where(k => a.Contains(KeyRow(k), KeyColumn(k))).ToList())
                            store.Cells.Remove(k);
                        store.Layers.Add(Tuple.Create(a, value, seq));
                    }
                }
            }
            Application.Touch();
        }

        /// <summary>The latest value set for one of the keys at a cell, with the key it was set under.</summary>
        internal object GetFormat(int r, int c, out string setUnder, params string[] keys)
        {
            object best = null; long bestSeq = 0; setUnder = null;
            lock (Sync)
                foreach (string key in keys)
                {
                    if (!formats.TryGetValue(key, out FormatStore store)) continue;
                    if (store.Cells.TryGetValue(Key(r, c), out var own) && own.Value > bestSeq)
                    { best = own.Key; bestSeq = own.Value; setUnder = key; }
                    for (int i = store.Layers.Count - 1; i >= 0; i--)
                        if (store.Layers[i].Item1.Contains(r, c))
                        {
                            if (store.Layers[i].Item3 > bestSeq)
                            { best = store.Layers[i].Item2; bestSeq = store.Layers[i].Item3; setUnder = key; }
                            break;
                        }
                }
            return best;
        }

        /// <summary>Copies the values and/or formats of an area to another sheet's area with the given top-left cell.</summary>
        internal void CopyTo(Area from, Worksheet to, int top, int left, bool values, bool formatting)
        {
            string[] keys;
            lock (Sync) keys = formats.Keys.ToArray();
            for (int r = from.Top; r <= from.Bottom; r++)
                for (int c = from.Left; c <= from.Right; c++)
                {
                    int tr = top + r - from.Top, tc = left + c - from.Left;
                    if (values) to.SetValue(tr, tc, GetValue(r, c));
                    if (!formatting) continue;
                    foreach (string key in keys)
                    {
                        object v = GetFormat(r, c, out string under, key);
                        if (under != null) to.SetFormat(new[] { new Area(tr, tc, tr, tc) }, key, v);
                    }
                }
        }

        internal object GetFormat(int r, int c, string key, object fallback)
        {
            object v = GetFormat(r, c, out string under, key);
            return under == null ? fallback : v;
        }
        #endregion

        #region sizes in points
        internal double RowHeight(int r)
        {
            lock (Sync) return RowHeights.TryGetValue(r, out double h) ? h : StandardRowHeight;
        }

        internal double ColumnWidth(int c)
        {
            lock (Sync) return ColumnWidths.TryGetValue(c, out double w) ? w : StandardColumnWidth;
        }

        /// <summary>Excel's width in points of a column that holds w characters.</summary>
        internal static double WidthPoints(double w) => w <= 0 ? 0 : Math.Round(w * 7 + 5) * 0.75;

        internal double RowsHeight(int from, int to)
        {
            lock (Sync)
                return (to - from + 1) * StandardRowHeight
                    + RowHeights.Where(kv => kv.Key >= from && kv.Key <= to).Sum(kv => kv.Value - StandardRowHeight);
        }

        /// <summary>
        /// Widths go through WidthPoints, a fixed conversion, while Excel's conversion depends on
        /// the workbook's standard font.
        /// </summary>
        internal double ColumnsWidth(int from, int to)
        {
            lock (Sync)
                return (to - from + 1) * WidthPoints(StandardColumnWidth)
                    + ColumnWidths.Where(kv => kv.Key >= from && kv.Key <= to).Sum(kv => WidthPoints(kv.Value) - WidthPoints(StandardColumnWidth));
        }
        #endregion
    }
}
