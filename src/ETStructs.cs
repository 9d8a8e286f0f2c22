/*
 * Three singly linked node classes describe a nested selection: each BooksStruct names a workbook
 * and points to the head of its SheetsStruct list and to the next book; each SheetsStruct adds a
 * judging column and start and end rows and points to its ColumnsStruct list and the next sheet;
 * each ColumnsStruct holds one column and the next. A null link ends a list.
 */
namespace NortaBex
{
    //文件结构体
    internal class BooksStruct
    {
        public string strWorkbook;//字符串类型：Workbook表达式
        public SheetsStruct Sheets;//结构体：SheetsStruct表达式
        public BooksStruct NextBook;/*指向下一个Workbook的指针变量*/

        /// <summary>
        /// Links default to null, so a node built without them ends its list.
        /// </summary>
        public BooksStruct(string str, BooksStruct book = null, SheetsStruct sheet = null)
        {
            this.strWorkbook = str;
            this.NextBook = book;
            this.Sheets = sheet;
        }
    }
    //工作表结构体
    internal class SheetsStruct
    {
        public string strWorksheet;/*字符串类型：Worksheet表达式*/
        public string strJudgeColumn;//字符串类型：判定列
        public uint startRow;//整数类型：开始行数
        public uint endRow;//整数类型：结束行数
        public ColumnsStruct Columns;//结构体：ColumnsStruct表达式
        public SheetsStruct NextSheet;/*指向下一个Worksheet的指针变量*/
        public SheetsStruct(string strSheet, string strColumn, uint sRow, uint eRow, SheetsStruct sheet = null, ColumnsStruct column = null)
        {
            this.strWorksheet = strSheet;
            this.strJudgeColumn = strColumn;
            this.startRow = sRow;
            this.endRow = eRow;
            this.NextSheet = sheet;
            this.Columns = column;
        }
    }
    //列结构体
    internal class ColumnsStruct
    {
        public string strColumn;/*字符串类型：列*/
        public ColumnsStruct NextColumn;/*指向下一个列的指针变量*/

        public ColumnsStruct(string str, ColumnsStruct column = null)
        {
            this.strColumn = str;
            this.NextColumn = column;
        }
    }
}
