// Stand-in for Excel and its Office libraries: a rectangle of cells and the A1 addresses Excel reads and writes.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    internal struct Area
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        internal readonly int Top, Left, Bottom, Right;

        internal Area(int r1, int c1, int r2, int c2)
        {
            Top = Math.Min(r1, r2); Bottom = Math.Max(r1, r2);
            Left = Math.Min(c1, c2); Right = Math.Max(c1, c2);
            if (Top < 1 || Left < 1 || Bottom > MaxRows || Right > MaxColumns)
                throw new System.Runtime.InteropServices.COMException("The range lies outside the sheet.");
        }

        internal int Rows => Bottom - Top + 1;
        internal int Columns => Right - Left + 1;
        internal long Count => (long)Rows * Columns;
        internal bool WholeRows => Left == 1 && Right == MaxColumns;
        internal bool WholeColumns => Top == 1 && Bottom == MaxRows;

        internal bool Contains(int r, int c) => r >= Top && r <= Bottom && c >= Left && c <= Right;
        internal bool Contains(Area a) => a.Top >= Top && a.Bottom <= Bottom && a.Left >= Left && a.Right <= Right;
        internal bool Intersects(Area a) => a.Top <= Bottom && a.Bottom >= Top && a.Left <= Right && a.Right >= Left;

        internal static string ColumnName(int col)
        {
            string s = "";
            for (; col > 0; col = (col - 1) / 26)
                s = (char)('A' + (col - 1) % 26) + s;
            return s;
        }

        internal static int ColumnNumber(string name)
        {
            int n = 0;
            foreach (char ch in name.ToUpperInvariant())
                n = n * 26 + (ch - 'A' + 1);
            return n;
        }

        private static readonly Regex Part = new Regex(@"^\$?([A-Za-z]{1,3})?\$?(\d+)?$");

        /// <summary>Parses "A1", "$A$1", "A1:B3", "3:5", "F:L", "$1:$4,$8:$8" as Excel takes them.</summary>
        internal static Area[] Parse(string address)
        {
            var list = new List<Area>();
            foreach (string piece in address.Split(','))
            {
                string text = piece.Trim();
                int bang = text.LastIndexOf('!');
                // The sheet name before '!' is dropped unchecked. Defined names and R1C1
                // references throw here, though Excel accepts them.
                if (bang >= 0) text = text.Substring(bang + 1);
                string[] corners = text.Split(':');
                if (corners.Length > 2) throw Bad(address);
                Match m1 = Part.Match(corners[0]);
                Match m2 = Part.Match(corners[corners.Length - 1]);
                if (!m1.Success || !m2.Success) throw Bad(address);
                bool col1 = m1.Groups[1].Success, row1 = m1.Groups[2].Success;
                bool col2 = m2.Groups[1].Success, row2 = m2.Groups[2].Success;
                if (col1 && row1 && col2 && row2)
                    list.Add(new Area(int.Parse(m1.Groups[2].Value), ColumnNumber(m1.Groups[1].Value),
                        int.Parse(m2.Groups[2].Value), ColumnNumber(m2.Groups[1].Value)));
                else if (corners.Length == 2 && !col1 && !col2 && row1 && row2)
                    list.Add(new Area(int.Parse(m1.Groups[2].Value), 1, int.Parse(m2.Groups[2].Value), MaxColumns));
                else if (corners.Length == 2 && col1 && col2 && !row1 && !row2)
                    list.Add(new Area(1, ColumnNumber(m1.Groups[1].Value), MaxRows, ColumnNumber(m2.Groups[1].Value)));
                else
                    throw Bad(address);
            }
            return list.ToArray();
        }

        private static Exception Bad(string address) =>
            new System.Runtime.InteropServices.COMException("Not a valid reference: " + address);

        internal string Format(bool absRow, bool absCol)
        {
            string r = absRow ? "$" : "", c = absCol ? "$" : "";
            if (WholeRows)
                return r + Top + ":" + r + Bottom;
            if (WholeColumns)
                return c + ColumnName(Left) + ":" + c + ColumnName(Right);
            string first = c + ColumnName(Left) + r + Top;
            return Count == 1 ? first : first + ":" + c + ColumnName(Right) + r + Bottom;
        }

        internal static string Format(IEnumerable<Area> areas, bool absRow, bool absCol)
        {
            var sb = new StringBuilder();
            foreach (Area a in areas)
            {
                if (sb.Length > 0) sb.Append(',');
                sb.Append(a.Format(absRow, absCol));
            }
            return sb.ToString();
        }
    }
}
