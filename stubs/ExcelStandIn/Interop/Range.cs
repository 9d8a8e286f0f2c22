// Stand-in for Excel and its Office libraries: Range, one or more rectangles of a sheet's cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeKind { Cells, Rows, Columns }

    public class Range : IEnumerable
    {
        internal readonly Worksheet Sheet;
        internal readonly Area[] Areas;
        internal readonly RangeKind Kind;

        internal Range(Worksheet sheet, Area area, RangeKind kind = RangeKind.Cells) : this(sheet, new[] { area }, kind) { }

        internal Range(Worksheet sheet, Area[] areas, RangeKind kind = RangeKind.Cells)
        {
            Sheet = sheet;
            Areas = areas;
            Kind = kind;
        }

        private Area First => Areas[0];

        public Application Application => Sheet.Application;
        public Worksheet Worksheet => Sheet;
        public dynamic Parent => Sheet;

        public int Row => First.Top;
        public int Column => First.Left;

        public int Count
        {
            get
            {
                switch (Kind)
                {
                    case RangeKind.Rows: return First.Rows;
                    case RangeKind.Columns: return First.Columns;
                    // Capped at int.MaxValue, while Excel raises an overflow error for counts that
                    // large.
                    default: return (int)Math.Min(int.MaxValue, Areas.Sum(a => a.Count));
                }
            }
        }

        public Range Cells => new Range(Sheet, Areas);
        public Range Rows => new Range(Sheet, Areas, RangeKind.Rows);
        public Range Columns => new Range(Sheet, Areas, RangeKind.Columns);
        public Range EntireRow => new Range(Sheet, Areas.Select(a => new Area(a.Top, 1, a.Bottom, Area.MaxColumns)).ToArray());
        public Range EntireColumn => new Range(Sheet, Areas.Select(a => new Area(1, a.Left, Area.MaxRows, a.Right)).ToArray());

        /// <summary>
        /// Item: [row, column] relative to the range's top-left cell, or one index that counts rows
        /// (Rows), columns (Columns) or cells row by row (Cells).
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (ColumnIndex == null || ColumnIndex == Type.Missing)
                {
                    if (RowIndex is string address)
                        return Offset(Area.Parse(address));
                    int i = Convert.ToInt32(RowIndex);
                    switch (Kind)
                    {
                        case RangeKind.Rows: return new Range(Sheet, new Area(First.Top + i - 1, First.Left, First.Top + i - 1, First.Right));
                        case RangeKind.Columns: return new Range(Sheet, new Area(First.Top, First.Left + i - 1, First.Bottom, First.Left + i - 1));
                        default:
                            int cols = First.Columns;
                            return Cell(First.Top + (i - 1) / cols, First.Left + (i - 1) % cols);
                    }
                }
                int col = ColumnIndex is string letters ? Area.ColumnNumber(letters) : Convert.ToInt32(ColumnIndex);
                return Cell(First.Top + Convert.ToInt32(RowIndex) - 1, First.Left + col - 1);
            }
        }

        private Range Cell(int r, int c) => new Range(Sheet, new Area(r, c, r, c));

        private Range Offset(Area[] relative) =>
            new Range(Sheet, relative.Select(a => new Area(a.Top + First.Top - 1, a.Left + First.Left - 1, a.Bottom + First.Top - 1, a.Right + First.Left - 1)).ToArray());

        public IEnumerator GetEnumerator()
        {
            foreach (Area a in Areas)
            {
                if (Kind == RangeKind.Rows)
                    for (int r = a.Top; r <= a.Bottom; r++) yield return new Range(Sheet, new Area(r, a.Left, r, a.Right));
                else if (Kind == RangeKind.Columns)
                    for (int c = a.Left; c <= a.Right; c++) yield return new Range(Sheet, new Area(a.Top, c, a.Bottom, c));
                else
                    for (int r = a.Top; r <= a.Bottom; r++)
                        for (int c = a.Left; c <= a.Right; c++)
                            yield return Cell(r, c);
            }
        }

        #region values
        /// <summary>One cell: its value; more: a 1-based object[rows, columns] of the first area.</summary>
        public dynamic Value
        {
            get => ReadValue();
            set => WriteValue(value);
        }

        /// <summary>
        /// Same as Value here, while in Excel Value2 gives dates and currency as Double rather than
        /// Date and Decimal.
        /// </summary>
        public dynamic Value2
        {
            get => ReadValue();
            set => WriteValue(value);
        }

        public dynamic get_Value(object RangeValueDataType = null) => ReadValue();
        public void set_Value(object RangeValueDataType, object value) => WriteValue(value);

        public dynamic Text
        {
            get
            {
                object v = ReadValue();
                // Gives the stored value as a string and ignores NumberFormat, with "" for several
                // cells. Excel gives the text as the cell displays it, or null when the texts of
                // several cells differ.
                return v is object[,] ? "" : Convert.ToString(v) ?? "";
            }
        }

        /// <summary>
        /// The stand-in has no formula engine: a cell holding text that starts with "=" counts as a
        /// formula. True when every cell holds one, false when none does, null when mixed.
        /// </summary>
        public dynamic HasFormula
        {
            get
            {
                bool any = false, all = true;
                foreach (Range c in Cells)
                {
                    bool formula = Sheet.GetValue(c.Row, c.Column) is string s && s.StartsWith("=");
                    any |= formula; all &= formula;
                }
                return all ? true : any ? null : (object)false;
            }
        }

        private object ReadValue()
        {
            Area a = First;
            if (a.Count == 1)
                return Sheet.GetValue(a.Top, a.Left);
            var values = (object[,])Array.CreateInstance(typeof(object), new[] { a.Rows, a.Columns }, new[] { 1, 1 });
            for (int r = a.Top; r <= a.Bottom; r++)
                for (int c = a.Left; c <= a.Right; c++)
                    values[r - a.Top + 1, c - a.Left + 1] = Sheet.GetValue(r, c);
            return values;
        }

        private void WriteValue(object value)
        {
            if (value is Array array && array.Rank <= 2)
            {
                // Cells of the range beyond the array's bounds keep their old values, where Excel
                // writes #N/A into them.
                Area a = First;
                int lb0 = array.GetLowerBound(0), lb1 = array.Rank == 2 ? array.GetLowerBound(1) : 0;
                for (int r = a.Top; r <= a.Bottom; r++)
                    for (int c = a.Left; c <= a.Right; c++)
                    {
                        if (array.Rank == 2)
                        {
                            int i = lb0 + r - a.Top, j = lb1 + c - a.Left;
                            if (i <= array.GetUpperBound(0) && j <= array.GetUpperBound(1))
                                Sheet.SetValue(r, c, array.GetValue(i, j));
                        }
                        else if (lb0 + c - a.Left <= array.GetUpperBound(0))
                            Sheet.SetValue(r, c, array.GetValue(lb0 + c - a.Left));
                    }
                return;
            }
            foreach (Area a in Areas)
            {
                if (value == null || value is DBNull)
                    Sheet.ClearValues(a);
                else
                    for (int r = a.Top; r <= a.Bottom; r++)
                        for (int c = a.Left; c <= a.Right; c++)
                            Sheet.SetValue(r, c, value);
            }
        }

        /// <summary>Copies values and formats to Destination, or onto the stand-in's clipboard for PasteSpecial.</summary>
        public dynamic Copy(object Destination = null)
        {
            if (Destination is Range to)
                Sheet.CopyTo(First, to.Sheet, to.Row, to.Column, true, true);
            else
                Application.Clipboard = this;
            return true;
        }

        public dynamic PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null)
        {
            Range from = Application.Clipboard ?? throw new System.Runtime.InteropServices.COMException("Nothing was copied.");
            from.Sheet.CopyTo(from.First, Sheet, Row, Column, Paste != XlPasteType.xlPasteFormats, Paste != XlPasteType.xlPasteValues);
            return true;
        }

        public dynamic ClearContents()
        {
            foreach (Area a in Areas) Sheet.ClearValues(a);
            return true;
        }
        #endregion

        #region addresses and selection
        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null) =>
            Area.Format(Areas, Flag(RowAbsolute), Flag(ColumnAbsolute));

        public string Address => get_Address();

        private static bool Flag(object v) => v == null || v == Type.Missing || Convert.ToBoolean(v);

        public dynamic Select()
        {
            // Activates the sheet first, so selecting on an inactive sheet succeeds here. Excel
            // fails with a COM error in that case.
            Sheet.Activate();
            Sheet.Selection = this;
            return true;
        }

        public dynamic Activate() => Select();
        #endregion

        #region merges
        public Range MergeArea
        {
            get
            {
                Area? m = Sheet.MergeAt(Row, Column);
                return new Range(Sheet, m ?? new Area(Row, Column, Row, Column));
            }
        }

        /// <summary>True when every cell is merged, false when none is, null when mixed.</summary>
        public dynamic MergeCells
        {
            get
            {
                bool any = false, all = true;
                foreach (Area a in Areas)
                {
                    if (a.Count > 100000)
                        return Sheet.Merges.Any(m => m.Intersects(a)) ? null : (object)false;
                    for (int r = a.Top; r <= a.Bottom; r++)
                        for (int c = a.Left; c <= a.Right; c++)
                        {
                            bool merged = Sheet.MergeAt(r, c).HasValue;
                            any |= merged; all &= merged;
                        }
                }
                return all ? true : any ? null : (object)false;
            }
            set
            {
                if (Convert.ToBoolean(value)) Merge(); else UnMerge();
            }
        }

        /// <summary>
        /// Across is ignored and each area becomes one merge. In Excel, Across set to true merges
        /// each row of the range separately.
        /// </summary>
        public void Merge(object Across = null)
        {
            foreach (Area a in Areas) Sheet.Merge(a);
        }

        public void UnMerge()
        {
            foreach (Area a in Areas) Sheet.UnMerge(a);
        }
        #endregion

        #region formats
        internal void SetFormat(string key, object value) => Sheet.SetFormat(Areas, key, value);
        internal object GetFormat(string key, object fallback) => Sheet.GetFormat(Row, Column, key, fallback);

        public Interior Interior => new Interior(this);
        public Font Font => new Font(this);
        public Borders Borders => new Borders(this, null);

        public dynamic HorizontalAlignment
        {
            get => GetFormat("HorizontalAlignment", Constants.xlGeneral);
            set => SetFormat("HorizontalAlignment", value);
        }

        public dynamic VerticalAlignment
        {
            get => GetFormat("VerticalAlignment", Constants.xlBottom);
            set => SetFormat("VerticalAlignment", value);
        }

        public dynamic WrapText
        {
            get => GetFormat("WrapText", false);
            set => SetFormat("WrapText", value);
        }

        public dynamic NumberFormat
        {
            get => GetFormat("NumberFormat", "General");
            set => SetFormat("NumberFormat", value);
        }

        public dynamic NumberFormatLocal
        {
            // Shares NumberFormat's stored value with no translation of codes, while Excel
            // converts between local and English format codes.
            get => GetFormat("NumberFormat", "G/通用格式");
            set => SetFormat("NumberFormat", value);
        }

        public dynamic RowHeight
        {
            // Gives the first row's height even when the rows differ, while Excel gives null then.
            get => Sheet.RowHeight(Row);
            set
            {
                double h = Convert.ToDouble(value);
                lock (Sheet.Sync)
                    foreach (Area a in Areas)
                    {
                        if (a.WholeColumns) { Sheet.RowHeights.Clear(); Sheet.StandardRowHeight = h; continue; }
                        for (int r = a.Top; r <= a.Bottom; r++) Sheet.RowHeights[r] = h;
                    }
                Application.Touch();
            }
        }

        public dynamic ColumnWidth
        {
            // Gives the first column's width even when the columns differ, while Excel gives null
            // then.
            get => Sheet.ColumnWidth(Column);
            set
            {
                double w = Convert.ToDouble(value);
                lock (Sheet.Sync)
                    foreach (Area a in Areas)
                    {
                        if (a.WholeRows) { Sheet.ColumnWidths.Clear(); Sheet.StandardColumnWidth = w; continue; }
                        for (int c = a.Left; c <= a.Right; c++) Sheet.ColumnWidths[c] = w;
                    }
                Application.Touch();
            }
        }

        public dynamic Top => Sheet.RowsHeight(1, First.Top - 1);
        public dynamic Left => Sheet.ColumnsWidth(1, First.Left - 1);
        public dynamic Height => Sheet.RowsHeight(First.Top, First.Bottom);
        public dynamic Width => Sheet.ColumnsWidth(First.Left, First.Right);
        #endregion
    }

    public class Interior
    {
        private readonly Range range;
        internal Interior(Range range) { this.range = range; }

        /// <summary>The fill as it was set (an OLE colour number or a System.Drawing.Color); white when none.</summary>
        public dynamic Color
        {
            get
            {
                object v = range.Sheet.GetFormat(range.Row, range.Column, out string under, "Interior.Color", "Interior.ColorIndex");
                // A fill set through ColorIndex also reads as white here because there is no
                // palette. Excel returns that palette entry's colour.
                return under == "Interior.Color" ? v : 16777215;
            }
            set => range.SetFormat("Interior.Color", value);
        }

        /// <summary>The fill last set (by ColorIndex, or by Color: the stand-in has no palette); xlColorIndexNone when none is set.</summary>
        public dynamic ColorIndex
        {
            get
            {
                object v = range.Sheet.GetFormat(range.Row, range.Column, out string under, "Interior.Color", "Interior.ColorIndex");
                return under == null ? XlColorIndex.xlColorIndexNone : v;
            }
            set => range.SetFormat("Interior.ColorIndex", value);
        }
    }

    public class Font
    {
        private readonly Range range;
        internal Font(Range range) { this.range = range; }

        public dynamic Size { get => range.GetFormat("Font.Size", 11.0); set => range.SetFormat("Font.Size", value); }
        public dynamic Bold { get => range.GetFormat("Font.Bold", false); set => range.SetFormat("Font.Bold", value); }
        public dynamic Name { get => range.GetFormat("Font.Name", "宋体"); set => range.SetFormat("Font.Name", value); }
        public dynamic Color { get => range.GetFormat("Font.Color", 0); set => range.SetFormat("Font.Color", value); }
    }

    public class Borders : IEnumerable
    {
        private readonly Range range;
        private readonly string prefix;
        internal Borders(Range range, XlBordersIndex? index)
        {
            this.range = range;
            // Unindexed Borders keep their own key, so a setting made there does not read back
            // through Borders[index]. In Excel it does.
            prefix = index.HasValue ? "Borders[" + (int)index.Value + "]." : "Borders.";
        }

        public Borders this[XlBordersIndex Index] => new Borders(range, Index);

        public dynamic LineStyle
        {
            get => range.GetFormat(prefix + "LineStyle", XlLineStyle.xlLineStyleNone);
            set => range.SetFormat(prefix + "LineStyle", value);
        }

        public dynamic Weight
        {
            get => range.GetFormat(prefix + "Weight", XlBorderWeight.xlThin);
            set => range.SetFormat(prefix + "Weight", value);
        }

        public dynamic Color
        {
            get => range.GetFormat(prefix + "Color", 0);
            set => range.SetFormat(prefix + "Color", value);
        }

        public IEnumerator GetEnumerator()
        {
            foreach (XlBordersIndex i in Enum.GetValues(typeof(XlBordersIndex)))
                yield return new Borders(range, i);
        }
    }
}
