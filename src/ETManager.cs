/*
 * Builds a per-workbook index, keyed by 1-based sheet number, of each sheet's name, detected title
 * row, used-row count and title texts, plus static helpers for column letters, Roman numerals,
 * range values and merging the selection. The constructor runs BuildInitInfo, which walks the
 * sheets in order and fills the four dictionaries under the same number; TitleIdentification picks
 * the title row and GetAllTitle reads its texts. ResetTitlesByTitleNoChanged later rebuilds only
 * titlesDict from the stored workbook and titleRowDict, so it depends on BuildInitInfo having run
 * and on the sheet order staying the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    /// <summary>
    /// Excel表格操作
    /// </summary>
    class ETManager
    {
        //Excel标识 
        internal string workbookID { get; set; }
        //Add at[2020/1/14]
        internal Excel.Workbook workbook { get; set; }
        //Excel工作表Dictionary
        internal Dictionary<int, string> sheetDict { get; set; } = new Dictionary<int, string>();
        //Excel工作表表头行Dictionary
        internal Dictionary<int, int> titleRowDict { get; set; } = new Dictionary<int, int>();
        //Excel工作表最后编号行Dictionary
        internal Dictionary<int, int> LastRowDict { get; set; } = new Dictionary<int, int>();
        //Excel工作表标题集Dictionary
        internal Dictionary<int, string[]> titlesDict { get; set; } = new Dictionary<int, string[]>();
        internal ETManager(Excel.Workbook wb)
        {
            BuildInitInfo(wb);
        }
        /// <summary>
        /// 初始化Excel分析信息容器
        /// </summary>
        /// <param name="wb"></param>
        internal void BuildInitInfo(Excel.Workbook wb)
        {
            // Clearing first lets BuildInitInfo run again on the same instance; Dictionary.Add
            // would otherwise throw on the sheet numbers already present.
            sheetDict.Clear();
            titleRowDict.Clear();
            LastRowDict.Clear();
            titlesDict.Clear();
            //Add at[2020/1/23]
            workbookID = wb.Path + "\\" + wb.Name;
            //Add at[2020/1/15]
            workbook = wb;
            int nIndex = 1;
            foreach (Excel.Worksheet ws in wb.Worksheets)
            {
                //Add at[2020/1/14]
                sheetDict.Add(nIndex, ws.Name);//Excel工作表Dictionary

                //Change at[2020/1/16]
                titleRowDict.Add(nIndex, this.TitleIdentification(ws));//Excel工作表表头行Dictionary
                LastRowDict.Add(nIndex, ws.UsedRange.Rows.Count);//Excel工作表最后编号行Dictionary
                int tRowNo = 0;
                // Reads back the title row stored just above; a sheet whose row is 0 gets no
                // titlesDict entry, so readers of titlesDict must use TryGetValue or ContainsKey.
                titleRowDict.TryGetValue(nIndex,out tRowNo);
                if (tRowNo !=0)
                    titlesDict.Add(nIndex, this.GetAllTitle(ws, tRowNo));//Excel工作表标题集Dictionary

                nIndex += 1;//工作表起始索引为【1】，用Sheet序号作为【key】可以直接索引所需Value
            }

        }
        /// <summary>
        /// 表标题更换后重置表标题相关集合的数据
        /// </summary>
        /// <param name="nChangeSheetNo"></param>
        internal void ResetTitlesByTitleNoChanged(int nChangeSheetNo = 0)
        {
            Excel.Workbook wb = workbook;
            // 0 rebuilds the titles of every sheet; any other value is a 1-based sheet number
            // whose entry alone is replaced. Title rows are not detected again here: titleRowDict
            // must already hold the new row.
            if (nChangeSheetNo == 0)
            {
                titlesDict.Clear();

                int nIndex = 1;
                foreach (Excel.Worksheet ws in wb.Worksheets)
                {
                    int tRowNo = 0;
                    titleRowDict.TryGetValue(nIndex, out tRowNo);
                    if (tRowNo != 0)
                        titlesDict.Add(nIndex, this.GetAllTitle(ws, tRowNo));

                    tRowNo = 0;//清零
                    nIndex += 1;
                }

            }
            else
            {
                // A number beyond the sheet count makes this lookup throw.
                Excel.Worksheet ws = wb.Worksheets[nChangeSheetNo];//PIA只适用typedef dynamic

                int tRowNo = 0;
                titleRowDict.TryGetValue(nChangeSheetNo, out tRowNo);
                // The indexer replaces an existing entry and adds one if the sheet had none.
                if (tRowNo != 0)
                    titlesDict[nChangeSheetNo] = this.GetAllTitle(ws, tRowNo);

            }

        }
        /// <summary>
        /// Excel工作表列索引数值转换为列索引标识
        /// </summary>
        /// <param name="intColNum"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        internal static string GetColumnNameByNum(int intColNum, string col = "")
        {
            // Base 26 with digits 1–26, built from the right with the partial name carried in col.
            // A remainder of 0 means the letter Z and borrows one from the quotient: 52 gives
            // remainder 0, quotient 2, turned into 26 and 1, so the call returns
            // GetColumnNameByNum(1, "Z") = "AZ"; 28 gives remainder 2, quotient 1, so "AB".
            if (intColNum > 26)
            {
                int nRemainder = intColNum % 26; //求余
                int nQuotient = intColNum / 26; //求商
                if (nRemainder == 0)
                {
                    nRemainder = 26;
                    nQuotient = nQuotient - 1;
                }
                return GetColumnNameByNum(nQuotient, ((char)(64 + nRemainder)).ToString() + col);
            }
            else
            {
                return ((char)(64 + intColNum)).ToString() + col;
            }
        }
        /// <summary>
        /// Excel工作表列索引标识转换为列索引数值
        /// </summary>
        /// <param name="strColumnName"></param>
        /// <returns></returns>
        internal static int GetColumnNumByName(string strColumnName)
        {
            // Each letter is a digit 1–26 weighted by 26 to the power of its distance from the
            // right: "AB" = 1×26 + 2 = 28, "AZ" = 1×26 + 26 = 52. An empty name throws at the
            // index in the single-letter branch.
            strColumnName = strColumnName.ToUpper();
            int length = strColumnName.Length;
            int result = 0;
            //位数
            if (length > 1)
            {
                //位权  
                for (int i = 0; i < length; i++)
                {
                    //位权叠加  
                    result += (strColumnName[i] - 'A' + 1) * (int)Math.Pow(26, length - i - 1);
                }

            }
            else
            {
                result = strColumnName[0] - 'A' + 1;
            }
            return result;
        }
        /// <summary>
        /// 数值转罗马数字
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        internal static string GetRomaFormNumber(int idx)
        {
            // Greedy conversion: values run from largest down, subtractive pairs included, and
            // each is appended as often as it still fits. 1994 takes M (994 left), CM (94), XC
            // (4), IV, giving "MCMXCIV". Zero or a negative number returns an empty string; 4000
            // becomes "MMMM".
            string[] roma = new string[] { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            int[] arab = new int[] { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            int i = 0;
            string rtn = string.Empty;

            for (; idx > 0; i++)
            {
                for (; idx >= arab[i]; idx -= arab[i])
                    rtn += roma[i];
            }

            return rtn;
        }
        /// <summary>
        /// 罗马数字转数值
        /// </summary>
        /// <param name="strRm"></param>
        /// <returns></returns>
        internal static int GetNumberFormRoma(string strRm)
        {
            // Upper-casing lets lower-case input match ToConvt. An underscore before a letter
            // means that value times 1000, so each pair becomes one letter that ToConvt maps to
            // it: "_V" becomes 'S', worth 5000.
            strRm = strRm.ToUpper();//大小写转换
            //将罗马数字转换为数字表示 
            strRm = strRm.Replace("_V", "S");
            strRm = strRm.Replace("_X", "R");
            strRm = strRm.Replace("_L", "Q");
            strRm = strRm.Replace("_C", "P");
            strRm = strRm.Replace("_D", "O");
            strRm = strRm.Replace("_M", "N");
            int num = 0;//存储数字
            int cur = 0;
            int left = 0;//右侧已读数字中的最大值
            // Right to left, left holds the largest value seen so far; a smaller symbol is
            // subtracted, any other is added and becomes the new maximum. "XIV": V adds 5, I (1 <
            // 5) subtracts to 4, X (10 ≥ 5) adds to 14. Unknown characters count as 0.
            for (int i = strRm.Length - 1; i >= 0; i--)   // 从后往前  
            {
                cur = i;
                int val = ToConvt(strRm.ToCharArray()[cur]);
                if (val < left)
                    num -= val;
                else
                {
                    num += val;
                    left = val;
                }
            }
            return num;
        }

        /// <summary>
        /// 罗马数值对应整数值
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private static int ToConvt(char c)
        {
            switch (c.ToString())
            {
                case "I":
                    return 1;

                case "V":
                    return 5;

                case "X":
                    return 10;

                case "L":
                    return 50;

                case "C":
                    return 100;

                case "D":
                    return 500;

                case "M":
                    return 1000;

                case "S":
                    return 5000;

                case "R":
                    return 10000;

                case "Q":
                    return 50000;

                case "P":
                    return 100000;

                case "O":
                    return 500000;

                case "N":
                    return 1000000;

                default:
                    return 0;

            }


        }
        /// <summary>
        /// 根据Excel工作表的列必要性来判断识别哪一行标题行
        /// </summary>
        /// <param name="ws"></param>
        /// <returns></returns>
        internal int TitleIdentification(Excel.Worksheet ws, int nIdentRowCount = 20)
        {
            // Searches the first nIdentRowCount rows (fewer if the used range is shorter) for the
            // first row where no examined cell lies in a merge wider than one column. rst starts
            // true, so with one used column row 1 is returned. If every row has such a merge, the
            // loop ends with nRow one past the last row checked, and that is returned.
            int sheetRowCount = ws.UsedRange.Rows.Count;//工作表总行数
            int sheetColCount = ws.UsedRange.Columns.Count;//工作表总列数

            int nLastIdentRow = nIdentRowCount > sheetRowCount ? sheetRowCount : nIdentRowCount;
            int nRow, nCol;
            bool rst = true;
            for (nRow = 1; nRow <= nLastIdentRow; nRow++)
            {
                for (nCol = 1; nCol < sheetColCount; nCol++)
                {

                    if (ws.Cells[nRow, nCol].MergeArea.Columns.Count != 1)//按标题行逻辑特性的列必要性判定
                    {
                        rst = false;
                        break;
                    }
                    else
                    {
                        rst = true;
                    }
                }
                if (rst)
                    break;
            }

            return nRow;
        }
        /// <summary>
        /// 获取Excel工作表所指定表头行（如果标题由合并单元格构成，合并区域的自动填充其构成的每个单元格），并Add到字符串数组，以及输出该字符串数组
        /// </summary>
        /// <param name="ws"></param>
        /// <param name="nTitleRowNo"></param>
        /// <returns></returns>
        internal string[] GetAllTitle(Excel.Worksheet ws, int nTitleRowNo)
        {

            // The result is 0-based (column 1 at index 0). Inside a vertical merge of k rows the
            // text is read k-1 rows higher, the top of a merge ending on the title row: title row
            // 3 merged with row 2 reads row 2. Empty cells give ""; a column whose computed row
            // falls above row 1 stays null.
            string[] rtnValue = new string[ws.UsedRange.Columns.Count];//工作表列数
            for (int colIndex = 1; colIndex <= ws.UsedRange.Columns.Count; colIndex++)
            {
                Excel.Range currCell = ws.Cells[nTitleRowNo, colIndex];

                if (nTitleRowNo - (currCell.MergeArea.Rows.Count - 1) >= 1)
                {
                    Excel.Range tmpCell = (Excel.Range)ws.Cells[(nTitleRowNo - (currCell.MergeArea.Rows.Count - 1)), colIndex];
                    rtnValue[colIndex - 1] = (tmpCell.Value == null) ? "" : tmpCell.Value.ToString().Trim();
                }
            }
            return rtnValue;
        }
        internal void SelectColumn(Excel.Worksheet ws, string strRange)
        {

        }
        /// <summary>
        /// Returns the range's Value2 as a 1-based object[rows, cols]. A one-cell range gives its value
        /// itself, which is put into such an array of one row and one column.
        /// </summary>
        internal static object[,] GetRangeValues(Excel.Range rng)
        {
            object value = rng.Value2;
            object[,] values = value as object[,];
            if (values == null)
            {
                // CreateInstance is needed for lower bounds of 1; a C# array initializer is
                // 0-based, and callers index from [1,1] as with multi-cell results.
                values = (object[,])Array.CreateInstance(typeof(object), new int[] { 1, 1 }, new int[] { 1, 1 });
                values[1, 1] = value;
            }
            return values;
        }
        /// <summary>
        /// Cuts whole columns of the selection to the used rows and whole rows to the used columns,
        /// so a loop walks the data and not a million empty cells (the cell count of a whole sheet
        /// does not even fit the int that Count returns).
        /// </summary>
        internal static Excel.Range CutToUsedRange(Excel.Worksheet ws, Excel.Range r)
        {
            // A row count equal to the sheet's marks a whole-column selection; intersecting with
            // the used range's entire rows keeps the selected columns but only used rows. The
            // column check does the same for whole rows, and a full-sheet selection passes both.
            if (r.Rows.Count == ws.Rows.Count)
            {
                r = Globals.ThisAddIn.Application.Intersect(r, ws.UsedRange.EntireRow);
            }
            if (r.Columns.Count == ws.Columns.Count)
            {
                r = Globals.ThisAddIn.Application.Intersect(r, ws.UsedRange.EntireColumn);
            }
            return r;
        }
        /// <summary>
        /// 合并区域
        /// </summary>
        /// <param name="Target"></param>
        internal static void RangeMerge(Excel.Range Target)
        {
            // Works on the application's current selection; any failure, including a selection
            // that is not a range (the as cast gives null), is shown in an error box instead of
            // reaching the caller.
            try
            {
                //获取当前选中的区域 （全局当前表达式）
                Excel.Range selRange = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet.Application.Selection as Excel.Range; //Mod at[2020/1/15]
                //合并单元格
                selRange.Merge();
                selRange.HorizontalAlignment = Excel.Constants.xlCenter;
                selRange.VerticalAlignment = Excel.Constants.xlCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 取消合并区域
        /// </summary>
        /// <param name="Target"></param>
        internal static void RangeUnMerge(Excel.Range Target)
        {
            // Same flow as RangeMerge: the selection is unmerged and centered, errors go to a
            // message box.
            try
            {
                //获取当前选中的区域 （全局当前表达式）
                Excel.Range selRange = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet.Application.Selection as Excel.Range; //Mod at[2020/1/15]

                //取消输入单元格的合并
                selRange.UnMerge();
                selRange.HorizontalAlignment = Excel.Constants.xlCenter;
                selRange.VerticalAlignment = Excel.Constants.xlCenter;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
