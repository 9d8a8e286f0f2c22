// Stand-in for Excel and its Office libraries: the drawing shapes of a sheet (lines with arrowheads).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class Shapes : IEnumerable
    {
        private readonly Worksheet sheet;
        internal readonly List<Shape> List = new List<Shape>();

        internal Shapes(Worksheet sheet) { this.sheet = sheet; }

        public int Count => List.Count;
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        public Shape AddLine(float BeginX, float BeginY, float EndX, float EndY)
        {
            // Numbered from the current count, so after a Delete a new line can reuse a name.
            // Excel numbers by a shape ID that keeps rising.
            var s = new Shape(this, "Straight Connector " + (List.Count + 1), BeginX, BeginY, EndX, EndY);
            List.Add(s);
            sheet.Application.Touch();
            return s;
        }

        internal void Remove(Shape s)
        {
            List.Remove(s);
            sheet.Application.Touch();
        }
    }

    public class Shape
    {
        private readonly Shapes owner;

        internal Shape(Shapes owner, string name, float x1, float y1, float x2, float y2)
        {
            this.owner = owner;
            Name = name;
            BeginX = x1; BeginY = y1; EndX = x2; EndY = y2;
        }

        public string Name { get; set; }
        public LineFormat Line { get; } = new LineFormat();
        internal float BeginX { get; }
        internal float BeginY { get; }
        internal float EndX { get; }
        internal float EndY { get; }

        public void Delete() => owner.Remove(this);
    }

    public class LineFormat
    {
        public MsoArrowheadStyle EndArrowheadStyle { get; set; } = MsoArrowheadStyle.msoArrowheadNone;
        public MsoArrowheadLength EndArrowheadLength { get; set; } = MsoArrowheadLength.msoArrowheadLengthMedium;
        public MsoArrowheadWidth EndArrowheadWidth { get; set; } = MsoArrowheadWidth.msoArrowheadWidthMedium;
        public ColorFormat ForeColor { get; } = new ColorFormat();
        public float Weight { get; set; } = 0.75f;
    }

    public class ColorFormat
    {
        public int RGB { get; set; }
    }
}
