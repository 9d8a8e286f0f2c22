/*
 * Turns each column of the selection on the active Excel sheet into a running total, or undoes
 * that. Both methods take the selection from the active window and write the results back as
 * strings. CombineColumnData goes down each column and adds the already updated cell above.
 * ResolveColumnData goes up each column and subtracts the cell above, which is still cumulative at
 * that point.
 */
using System;
using System.Windows.Forms;

namespace NortaBex
{
    internal partial class CellDataFormatManager
    {
        /// <summary>
        /// 将选中各列的数据逐行累加
        /// </summary>
        internal static void CombineColumnData() {
            // 获取当前选定的Sheet
            Microsoft.Office.Interop.Excel.Worksheet tmpSheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.
                ThisAddIn.Application.ActiveSheet;

            // 定位当前选中的范围
            Microsoft.Office.Interop.Excel.Range resultRange = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            if (resultRange.Cells.Count == 0) {
                System.Windows.Forms.MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", 
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The max bounds are exclusive. For example, a selection starting at row 5 with 3 rows
            // gives resultMaxRow 8, so rows 5 to 7 are processed.
            int resultMinRow = resultRange.Row;
            int resultMinColumn = resultRange.Column;
            int resultMaxRow = resultRange.Row + resultRange.Rows.Count;
            int resultMaxColumn = resultRange.Column + resultRange.Columns.Count;

            for (int iColumn = resultMinColumn; iColumn < resultMaxColumn; iColumn++) {
                // The first selected row is left unchanged and seeds the total.
                for (int iRow = resultMinRow + 1; iRow < resultMaxRow; iRow++) {
                    try {
                        // The cell above already holds its updated sum, so the totals build up:
                        // 1,2,3 becomes 1,3,6.
                        tmpSheet.Cells[iRow, iColumn].Value = (Convert.ToDouble(tmpSheet.Cells[iRow, iColumn].Value) +
                                Convert.ToDouble(tmpSheet.Cells[iRow - 1, iColumn].Value)).ToString();
                    } catch (Exception) {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 将累加后的各列数据还原为逐行的原始数据
        /// </summary>
        internal static void ResolveColumnData() {
            // 获取当前选定的Sheet
            Microsoft.Office.Interop.Excel.Worksheet tmpSheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.
                ThisAddIn.Application.ActiveSheet;

            // 定位当前选中的范围
            Microsoft.Office.Interop.Excel.Range resultRange = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            if (resultRange.Cells.Count == 0) {
                System.Windows.Forms.MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", 
                    NortaBex.Properties.Resources.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int resultMinRow = resultRange.Row;
            int resultMinColumn = resultRange.Column;
            int resultMaxRow = resultRange.Row + resultRange.Rows.Count;
            int resultMaxColumn = resultRange.Column + resultRange.Columns.Count;

            for (int iColumn = resultMaxColumn - 1; iColumn >= resultMinColumn; iColumn--) {
                // Going bottom-up keeps the cell above cumulative until it has been used. Going
                // top-down would subtract values that were already restored.
                for (int iRow = resultMaxRow - 1; iRow > resultMinRow; iRow--) {
                    try {
                        // For example, 1,3,6 gives 6-3=3, then 3-1=2, which restores 1,2,3.
                        tmpSheet.Cells[iRow, iColumn].Value = (Convert.ToDouble(tmpSheet.Cells[iRow, iColumn].Value) -
                                Convert.ToDouble(tmpSheet.Cells[iRow - 1, iColumn].Value)).ToString();
                    } catch (Exception) {
                        break;
                    }
                }
            }
        }
    }
}
