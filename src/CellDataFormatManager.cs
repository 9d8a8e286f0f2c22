/*
 * Applies formatting and value conversions to the cells currently selected in Excel. The three
 * number-format methods replace the selection's local number format with a Chinese numeral format
 * and leave the stored values as they are. String2Number and Formula2Text instead walk every cell,
 * read its value as a string, strip any leading apostrophes and write a new value back, so they
 * change cell contents. Each method reads the selection afresh, and the methods share no state.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
namespace NortaBex
{
    partial class CellDataFormatManager
    {
        /// <summary>
        /// Shows the selected numbers as uppercase (financial) Chinese numerals through the
        /// [DBNum2] format code. Only the display changes, so formulas still see the original
        /// numbers.
        /// </summary>
        internal static void Arabic2ChineseNumber()
        {
            Worksheet activeSheet = Globals.ThisAddIn.Application.ActiveSheet;
            Range selection = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            if (selection.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            selection.NumberFormatLocal = "[DBNum2]G/通用格式";
        }


        /// <summary>
        /// Same steps as Arabic2ChineseNumber, but the [DBNum1] code gives lowercase Chinese
        /// numerals.
        /// </summary>
        internal static void ChangeToChineseH2()
        {
            Worksheet activeSheet = Globals.ThisAddIn.Application.ActiveSheet;
            Range selection = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            if (selection.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            selection.NumberFormatLocal = "[DBNum1]G/通用格式";
        }

        internal static void ChinesePay()
        {
            Worksheet activeSheet = Globals.ThisAddIn.Application.ActiveSheet;
            Range selection = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            if (selection.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The [$RMB] tag shows the literal text RMB in front of the uppercase numerals.
            selection.NumberFormatLocal = "[DBNum2][$RMB]G/通用格式";
        }

        /// <summary>
        /// 文本数字转数值型数字
        /// </summary>
        internal static void String2Number()
        {
            Worksheet activeSheet = Globals.ThisAddIn.Application.ActiveSheet;

            Range oRange = activeSheet.Application.Selection;
            if (oRange == null)
            {
                MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            String strValue;
            // Each cell has its own try block, so one failing cell does not stop the rest of the
            // selection.
            foreach (Range item in oRange.Cells)
            {
                try
                {
                    // Empty cells read as null and are skipped untouched.
                    if (item.get_Value(Missing.Value) == null)
                        continue;
                    strValue = item.get_Value(Missing.Value).ToString();

                    if (string.IsNullOrEmpty(strValue))
                    {
                        continue;
                    }
                    // Removes every leading apostrophe, so "''42" becomes "42". A value made only
                    // of apostrophes ends up empty.
                    while (strValue.IndexOf('\'') == 0)
                    {
                        strValue = strValue.Substring(1, strValue.Length - 1);
                    }
                    item.set_Value(Missing.Value, Convert.ToDouble(strValue));

                }
                catch (Exception exp)
                {
                    // A box appears for each failing cell, so a large mixed selection can raise
                    // many in a row.
                    MessageBox.Show(exp.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            MessageBox.Show("完成选中单元的数据转换", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 公式转文本
        /// </summary>
        internal static void Formula2Text()
        {
            Worksheet activeSheet = Globals.ThisAddIn.Application.ActiveSheet;

            Range oRange = activeSheet.Application.Selection;
            if (oRange == null)
            {
                MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            String strValue;
            foreach (Range item in oRange.Cells)
            {
                try
                {
                    if (item.get_Value(Missing.Value) == null)
                        continue;
                    // The value read is the computed result, not the formula text, so a cell
                    // holding =1+2 gives "3".
                    strValue = item.get_Value(Missing.Value).ToString();

                    if (string.IsNullOrEmpty(strValue))
                    {
                        continue;
                    }
                    while (strValue.IndexOf('\'') == 0)
                    {
                        strValue = strValue.Substring(1, strValue.Length - 1);
                    }
                    // Writing "'3" replaces the formula with its result stored as text. The
                    // leading apostrophe marks it as text and is not displayed. Failures in this
                    // loop are ignored without any message.
                    item.set_Value(Missing.Value, "'" + strValue);

                }
                catch (Exception)
                {
                }
            }
            // The completion message appears even when some cells failed.
            MessageBox.Show("完成选中单元的数据转换", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
