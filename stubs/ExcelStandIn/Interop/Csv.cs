// Stand-in for Excel and its Office libraries: reading the .csv files the stand-in opens.
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    internal static class Csv
    {
        /// <summary>Rows of fields: commas separate, double quotes enclose, "" inside quotes is a quote.</summary>
        internal static IEnumerable<List<string>> Read(string text)
        {
            var row = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (quoted)
                {
                    if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (ch == '"') quoted = false;
                    else field.Append(ch);
                }
                else if (ch == '"') quoted = true;
                else if (ch == ',') { row.Add(field.ToString()); field.Clear(); }
                else if (ch == '\n' || ch == '\r')
                {
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    row.Add(field.ToString()); field.Clear();
                    yield return row;
                    row = new List<string>();
                }
                else if (ch != '\uFEFF') field.Append(ch);
            }
            if (field.Length > 0 || row.Count > 0)
            {
                row.Add(field.ToString());
                yield return row;
            }
        }
    }
}
