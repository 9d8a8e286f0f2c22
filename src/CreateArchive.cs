/*
 * Builds new workbooks from a worksheet's rows, grouped by the value in one key column. SortWsData
 * reads a block of rows as strings and feeds each one to InsertRecordWithSort, which keeps a
 * linked list ordered by that key and puts a group's head row first. The sorted list then goes to
 * one of three writers. CreateMergeFileWithoutFormat writes chosen columns and merges the cells of
 * each multi-row group. CreateNonMergeFileWithoutFormat writes the rows as they are.
 * CreateGroupArchives copies a template sheet once per group and fills its cells from the
 * GroupArchiveData entries. Every writer assumes the list is already sorted, so rows with the same
 * key sit next to each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using NortaBex;
using System.Windows.Forms;

namespace NortaBex
{
    class CreateArchive
    {
        /// <summary>
        /// Takes the text before the first splitChar as a column name and turns it into a number,
        /// e.g. "C-Amount" with '-' calls ETManager.GetColumnNumByName("C").
        /// </summary>
        internal static int SplitGetNo(string strComboBoxText, char splitChar)
        {
            return ETManager.GetColumnNumByName(strComboBoxText.Substring(0, strComboBoxText.IndexOf(splitChar)));
        }
        /// <summary>
        /// Returns the trimmed text after the first splitChar, e.g. "C- Amount " gives "Amount".
        /// </summary>
        internal static string SplitGetName(string strComboBoxText, char splitChar)
        {
            return strComboBoxText.Substring(strComboBoxText.IndexOf(splitChar) + 1, strComboBoxText.Length - strComboBoxText.IndexOf(splitChar) - 1).Trim();
        }
        /// <summary>
        /// 将从用户界面得到的表示要进行归档和比较的列的字符串转换为两个数组
        /// </summary>
        /// <param name="objs">要转换的对象列表</param>
        /// <param name="ColumnNos">列号的数组</param>
        /// <param name="ColumnNames">列名的数组</param>
        private bool DivideItemToStrs(List<string> objs, out string[] ColumnNos, out string[] ColumnNames)
        {
            // On a null or empty selection it shows a prompt, sets both out arrays to null and
            // returns false, so callers must check the result before using them.
            if (objs == null || objs.Count==0)
            {
                MessageBox.Show("请选择要生成的列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ColumnNos = null;
                ColumnNames = null;
                return false;
            }
            // Each entry is trimmed and then split at its first '-', e.g. "B-Name" gives number
            // "B" and name "Name"; the two arrays stay index-aligned with objs.
            string str;
            ColumnNos = new string[objs.Count];
            ColumnNames = new string[objs.Count];
            int i = 0;
            foreach (string el in objs)
            {
                str = el.Trim();
                ColumnNos[i] = str.Substring(0, str.IndexOf('-'));
                ColumnNames[i] = str.Substring(str.IndexOf('-') + 1, str.Length - str.IndexOf('-') - 1);
                i++;
            }
            return true;
        }
        /// <summary>
        /// 比较两个字符串的大小并给出提示
        /// </summary>
        /// <param name="s1">用于比较的第一个字符串</param>
        /// <param name="s2">用于比较的第二个字符串</param>
        /// <returns>若第一个字符串大则返回“1”，以此类推，两字符串完全相同则返回0，比较出错则返回-100</returns>
        static int StringCompare(string s1, string s2)
        {
            // The -100 result is what InsertRecordWithSort treats as a data error.
            if (s1 == null || s2 == null) return -100;
            // Length decides first, so a longer string is always larger whatever its characters,
            // e.g. "10" > "9"; numeric keys written without leading zeros therefore order
            // numerically.
            if (s1.Length > s2.Length) return 1; else if (s1.Length < s2.Length) return -1;
            else
            {
                
                bool issame = false;
                // With equal lengths, the first differing character decides by its UTF-16 code
                // value, e.g. "AB" < "AC".
                for (int i = 0; i < s1.Length; i++)
                {
                    if (s1[i] != s2[i])
                    {
                        if(s1[i]>s2[i])
                            return 1;
                        else
                            return -1;    
                    }
                }
                if (!issame) return 0;
                else return 100;
            }
        }

        /// <summary>
        /// 在一个链接列表中通过判断将记录进行排序插入处理
        /// </summary>
        /// <param name="DataList">被操作链接列表，直接引用</param>
        /// <param name="RowData">将要插入的字符串集，一条记录数据</param>
        /// <param name="nMergeKeyNo">合并关键字所在的列号</param>
        /// <param name="bSortMergeKeyFromLittleToBig">合并排序关键字排序排序方向</param>
        /// <param name="bSortByGroupHead">是否按照头人标志排序</param>
        /// <param name="nGroupHeadNo">组集头人所在列</param>
        /// <param name="strGroupHeadName">组集头人判断关键字</param>
        /// <param name="bSortGroupKeyFromLittleToBig">头人列排序方向</param>
        private static bool InsertRecordWithSort(
            ref LinkedList<string[]> DataList, 
            string[] RowData,
            int nMergeKeyNo, 
            bool bSortMergeKeyFromLittleToBig = true,
            bool bSortByGroupHead = false, 
            int nGroupHeadNo = 0,
            string strGroupHeadName = "",
            bool bSortGroupKeyFromLittleToBig = true,
            int GroupKey = 0)
        {
            // A null list is replaced by a new one; since the list is passed by ref, the caller
            // sees it.
            if (DataList == null) DataList = new LinkedList<string[]>();
            // Rows with a null or empty key are refused with false; SortWsData counts these as
            // dropped rows.
            if (RowData[nMergeKeyNo] == null || RowData[nMergeKeyNo] == "") return false;
            // The first record goes straight into an empty list, because the loop below only
            // inserts relative to an existing node.
            if (DataList.Count == 0)
            {
                DataList.AddLast(RowData);
                return true;
            }
           
            bool bexit = false;
            
            // Walks from the head and stops at the first node where the record fits, so the list
            // stays sorted by the merge key after every call.
            for (LinkedListNode<string[]> ltmp = DataList.First; ltmp != null; ltmp = ltmp.Next)
            {

                switch (StringCompare(RowData[nMergeKeyNo], ltmp.Value[nMergeKeyNo]))
                {
                    case 0://与链接中的该节点的值相同
                        bexit = true;
                        // On an equal key, a head row (its group-head column, trimmed, equals
                        // strGroupHeadName) goes before the first row with that key and so becomes
                        // the group's first row; any other row goes directly after that first row.
                        if (bSortByGroupHead && RowData[nGroupHeadNo].Trim() == strGroupHeadName)
                        {
                            DataList.AddBefore(ltmp, RowData);
                        }
                        else
                        {
                            DataList.AddAfter(ltmp, RowData);
                        }
                        break;
                    // In ascending order the record goes before the first larger node, e.g.
                    // inserting "3" into 1,2,5 stops at 5 and gives 1,2,3,5.
                    case -1://比链接中的该节点的值小
                        if (bSortMergeKeyFromLittleToBig)
                        {
                            bexit = true;
                            DataList.AddBefore(ltmp, RowData);
                        }
                        break;
                    // In descending order the record goes before the first smaller node.
                    case 1://比链接中的该节点的值大
                        if (!bSortMergeKeyFromLittleToBig)
                        {
                            bexit = true;
                            DataList.AddBefore(ltmp, RowData);
                        }
                        break;
                    // A -100 result only happens on a null value; the record is left out and the
                    // walk ends.
                    case -100://出错
                        bexit = true;
                        MessageBox.Show("待比较数据错误，存在空字符串！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    default:
                        bexit = true;
                        MessageBox.Show("待比较数据错误，请核对数据或与软件开发小组联系", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }

                // Reaching the last node with no insert means the record belongs at the end in the
                // chosen order.
                if (ltmp.Next == null && !bexit)
                {
                    bexit = true;
                    DataList.AddAfter(ltmp, RowData);
                }
                if (bexit) break;
            }
            return true;
        }

        /// <summary>
        /// 根据合并键对数据进行排序
        /// </summary>
        /// <param name="ws">源数据工作表</param>
        /// <param name="GroupIndicateColNo">合并键所在列</param>
        /// <param name="StyleIndicateColNo">组集头人所在列</param>
        /// <param name="HeadMan">排序依据的关键字</param>
        /// <param name="startRow">开始行</param>
        /// <param name="endRow">结束行</param>
        internal static LinkedList<string[]> SortWsData(Excel.Worksheet ws, 
            int GroupIndicateColNo, int StyleIndicateColNo, string HeadMan, int startRow,int endRow)
        {
            // Returns null without a sheet, but returns an empty list after the single-cell prompt
            // below.
            if (ws == null) return null;
            LinkedList<string[]> NewDataLink = new LinkedList<string[]>();

            // The block starts in column A at startRow and runs to endRow across as many columns
            // as the used range has, e.g. 5 used columns and rows 2–40 give "$A2:$E40".
            string rangeaddr = "$A" + startRow.ToString() + ":$" + ETManager.GetColumnNameByNum(ws.UsedRange.Columns.Count) + endRow.ToString();

            Excel.Range range = ws.get_Range(rangeaddr);

            //添加对单列的判断处理
            if (range.Cells.Count == 1)
            {
                MessageBox.Show("您不能对一个单元格进行分组处理，系统中止！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return NewDataLink;
            }

            // Excel returns a multi-cell range value as a 1-based 2D array, so rows run from 1 to
            // the row count in the loop below.
            object[,] sourceData = (object[,])range.get_Value(System.Type.Missing);
            int invalidDataCount = 0;//插入失败记录数

            for (int i = sourceData.GetLowerBound(0); i <= sourceData.GetLength(0); i++)
            {
                //将每一行的数据转换为字符串集
                string[] cell_n = new string[ws.UsedRange.Columns.Count];
                for (int j = 0; j < ws.UsedRange.Columns.Count; j++)
                {
                    // Empty cells become "" so every record has one string per used column and
                    // later key comparisons never see null.
                    cell_n[j] = (sourceData[i, j + sourceData.GetLowerBound(1)] == null) ?
                        "" : Convert.ToString(sourceData[i, j + sourceData.GetLowerBound(1)]);
                }
                //对当前行进行合并插入，若插入失败则失败计数加1
                if (!InsertRecordWithSort(ref NewDataLink, cell_n, GroupIndicateColNo - 1, 
                    true, true, StyleIndicateColNo - 1, HeadMan, true, 0)) 
                    invalidDataCount++;
            }
            // Reports how many rows were left out because their key cell was empty.
            if (invalidDataCount > 0)
                MessageBox.Show("已剔除" + invalidDataCount + "条异常数据，可能导致这一问题的原因有两个：\r\n1、表格中已使用范围中存在空白行。\r\n2、分组指示列中存在为空的情况。\r\n请核对数据。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return NewDataLink;
        }
        /// <summary>
        /// 不使用固定模板基础的情况下创建合并列的组集归档文件
        /// </summary>
        /// <param name="dataLink">排序好的数据链表</param>
        /// <param name="strNames">希望保留在表格中的列列头</param>
        /// <param name="mergeCols">此列的单元格满足合并格式以及被合并单元的标题数组</param>
        /// <param name="keyCol">前述标题中用于输出合并头人的列号</param>
        /// <param name="strWSName">指定被归档的工作表名</param>
        internal static void CreateMergeFileWithoutFormat(LinkedList<string[]> dataLink,
            string[] strNos, string[] strNames, int[] mergeCols, int keyCol,
            string strWSName = "记录分组")
        {

            // The result goes into a new workbook, into a sheet added to it and renamed to
            // strWSName.
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks.Add();
            Excel.Worksheet ws = wb.Worksheets.Add();
            ws.Name = strWSName;
            // Column A holds the group number, so the chosen columns start at B; e.g. three names
            // fill B1:D1.
            ws.get_Range("A1").set_Value(Type.Missing, "组序号");

            //先放置列头
            string addr = "$B" + 1 + ":$" + ETManager.GetColumnNameByNum(strNames.Length + 1) + 1;
            ws.get_Range(addr).set_Value(Type.Missing, strNames);

            //然后按照合并标题进行写入
            //首先是合并键的写入
            int i = 2, flagIndex = 2;
            // i is the sheet row being written, starting under the headers; flagIndex is the first
            // row of the current group.
            int groupNo = 1;
            LinkedListNode<string[]> nodes = dataLink.First;
            // Group changes are found by comparing each record's keyCol value, a 0-based index
            // into the full record, with the value that started the group.
            string strKeyValue = nodes.Value[keyCol];
            for (; nodes != null; nodes = nodes.Next)
            {
                addr = "$B" + i + ":$" + ETManager.GetColumnNameByNum(strNames.Length + 1) + i;
                // Only the chosen columns strNos are written, in their order, below their
                // headers; e.g. strNos "C","A" write the record's third and first values.
                ws.get_Range(addr).set_Value(Type.Missing, strNos.Select(no => nodes.Value[ETManager.GetColumnNumByName(no) - 1]).ToArray());
                // When the key changes at row i, the previous group covers rows flagIndex to i-1;
                // it is merged before the new group is counted from row i.
                if (nodes.Value[keyCol] != strKeyValue)//发生关键字变化
                {
                    groupNo++;
                    strKeyValue = nodes.Value[keyCol];
                    //填写组序号
                    if (flagIndex != (i - 1))//只有合并了以后才进行合并操作
                    {
                        // The loop runs one step past the last mergeCols entry, and that extra
                        // step merges the group-number column A.
                        for (int n = 0; n <= mergeCols.Count(); n++)
                        {
                            if (n == mergeCols.Count())
                            {
                                addr = "$A" + flagIndex + ":$" + "A" + (i - 1);
                            }
                            else
                            {
                                // mergeCols values are 1-based positions among the written
                                // columns, shifted by one for column A; e.g. value 1 with a group
                                // on rows 2–4 merges $B2:$B4.
                                addr = "$" + ETManager.GetColumnNameByNum(mergeCols[n] + 1) + flagIndex + ":$" + ETManager.GetColumnNameByNum(mergeCols[n] + 1) + (i - 1);
                            }
                            Excel.Range range = ws.get_Range(
                                addr, System.Type.Missing
                                );//得到合并区间
                            // Merging cells that hold different values makes Excel ask about
                            // keeping only the top-left value; alerts are off during the merge so
                            // no dialog stops the loop, and are turned back on afterwards.
                            Globals.ThisAddIn.Application.DisplayAlerts = false;//不进行存储时的提示
                            range.Merge(Type.Missing);//进行合并
                            Globals.ThisAddIn.Application.DisplayAlerts = true;
                        }
                    }
                    // The new group starts on the row that triggered the change.
                    flagIndex = i;
                }
                // Merging happens on a key change; the last group is merged after the loop.
                ws.get_Range("$A" + (i)).set_Value(Type.Missing, groupNo);//每次写入组序号                             
                i++;
            }
            //最后一组的合并，与前面各组相同
            if (flagIndex != (i - 1))
            {
                // Same merge as inside the loop, for the rows of the final group, which no key
                // change closes.
                for (int n = 0; n <= mergeCols.Count(); n++)
                {
                    if (n == mergeCols.Count())
                    {
                        addr = "$A" + flagIndex + ":$" + "A" + (i - 1);
                    }
                    else
                    {
                        addr = "$" + ETManager.GetColumnNameByNum(mergeCols[n] + 1) + flagIndex + ":$" + ETManager.GetColumnNameByNum(mergeCols[n] + 1) + (i - 1);
                    }
                    Excel.Range range = ws.get_Range(addr, System.Type.Missing);
                    Globals.ThisAddIn.Application.DisplayAlerts = false;
                    range.Merge(Type.Missing);
                    Globals.ThisAddIn.Application.DisplayAlerts = true;
                }
            }
            return;
        }
        /// <summary>
        /// 不使用固定模板基础的情况下创建非合并列的组集归档文件
        /// </summary>
        /// <param name="dataLink">排序好的数据链表</param>
        /// <param name="strWSName">指定被归档的工作表名</param>
        internal static void CreateNonMergeFileWithoutFormat(LinkedList<string[]> dataLink, string strWSName = "记录分组")
        {

            // Each record is written to its own row of a new sheet in a new workbook, in list
            // order, with no headers or group numbers.
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks.Add();
            Excel.Worksheet ws = wb.Worksheets.Add();
            ws.Name = strWSName;
            int i = 1;
            for (LinkedListNode<string[]> ltmp = dataLink.First; ltmp != null; ltmp = ltmp.Next)
            {
                // The row spans from A across as many columns as the record has values, e.g. 4
                // values on row 3 give "$A3:$D3".
                string addr = "$A" + i + ":$" + ETManager.GetColumnNameByNum(ltmp.Value.Length) + i;
                ws.get_Range(addr).Value2 = ltmp.Value;
                i++;
            }
        }
        /// <summary>
        /// 创建组集归档
        /// </summary>
        /// <param name="ArchiveDatas">从数据库中获取的归档数据</param>
        /// <param name="listData">排序好的源数据的链表</param>
        /// <param name="nGroupIndicateNo">组集指示列</param>
        /// <param name="nGroupHeadNo">头人指示列</param>
        /// <param name="bSkipGroupHead">是否遇组集头人跳过不填写</param>
        internal static void CreateGroupArchives(LinkedList<GroupArchiveData> ArchiveDatas,
            LinkedList<string[]> listData, int nTemplateWBNo, int nTemplateWSNo, int WSNameColumnNo,
            int nGroupIndicateNo, int nGroupHeadNo, string strGroupHead, bool bSkipGroupHead = false)
        {
            // The template sheet is chosen by index within a workbook open in the running Excel
            // application, and copies are added to that same workbook.
            Excel.Workbook templatewb = Globals.ThisAddIn.Application.Workbooks[nTemplateWBNo];
            Excel.Worksheet templatews = Globals.ThisAddIn.Application.Workbooks[nTemplateWBNo].Worksheets[nTemplateWSNo];
            string address;
            Excel.Range range;
            Excel.Worksheet newWs;
            GroupArchiveData archiveData;
            //遍历整个链表的每一个条目并创建一个工作表
            int i = 0;
            // Each pass of this loop handles one group; rowLtmp points at the group's first row
            // and is moved to the next group only by the loop at the end of the body.
            for (LinkedListNode<string[]> rowLtmp = listData.First; rowLtmp != null; )
            {
                // i counts groups from 1 and is what serial-number fields receive.
                i++;
                // The copy goes after the last sheet, so the new sheet is then the last one in the
                // workbook.
                templatews.Copy(After: templatewb.Worksheets[templatewb.Worksheets.Count]);
                newWs = templatewb.Worksheets[templatewb.Worksheets.Count];
                //根据表名列设置表名
                bool iswarn = true;
                string txttemp = "";
                int n_warn_i = 0;//当有多张相同的工作表时的自增字符
                // iswarn is true at first, so the first try uses the plain name; a false value
                // means the previous try hit a name already in use.
                do
                {
                    try
                    {
                        // The sheet name is the name-column value plus "-" plus the group key.
                        // Excel rejects duplicate and invalid names; a duplicate drives the retry
                        // below.
                        txttemp = Convert.ToString(rowLtmp.Value[WSNameColumnNo - 1]) + "-" + rowLtmp.Value[nGroupIndicateNo - 1];
                        if (!iswarn)//如果出现了警告则将其转换为新的名称再来试一次
                        {
                            MessageBox.Show(
                                "出现了重复的工作表名，这可能是因为设置问题，也可能是表格中存在隐藏的重复数据，请稍后进行人工核对。\r\n重复的工作表名称为：" + txttemp + "\r\n程序将以在名称之后添加自增数字的方式对工作表名进行修改。",
                                Properties.Resources.Caption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk
                                );
                            // Each retry appends the retry count to the base name, e.g. "A-1"
                            // becomes "A-11", then "A-12". The loop repeats while the name tried
                            // is taken by another sheet.
                            txttemp += n_warn_i;
                        }
                        iswarn = true;
                        newWs.Name = txttemp;
                    }
                    //如果设置失败且原因是有相同的名称，则将警告标识符置为假，再次尝试
                    //直到设置成功为止；名称因过长或含有“/”等字符而无效时，再试也不会成功，工作表保留复制时的名称
                    catch (Exception)
                    {
                        // A failed rename is retried only when some sheet already has that name,
                        // compared ignoring case as Excel does; any other failure ends the loop.
                        iswarn = !templatewb.Worksheets.Cast<Excel.Worksheet>().Any(s => string.Equals(s.Name, txttemp, StringComparison.OrdinalIgnoreCase));
                        n_warn_i++;
                    }
                } while (!iswarn);

                //遍历整个已装入链表的归档集计算应该被写入的位置，然后进行数据填写
                for (LinkedListNode<GroupArchiveData> archnode = ArchiveDatas.First; archnode != null; archnode = archnode.Next)
                {
                    archiveData = archnode.Value;
                    // A single-value field writes one cell at its start column and start row,
                    // using the group's first row.
                    if (!archiveData.bGroupLoopData)//单条数据归档情况下
                    {
                        address = string.Format("${0}{1}", archiveData.ArchiveTableStartColumn, archiveData.ArchiveTableStartRow);
                        range = newWs.get_Range(address, System.Type.Missing);
                        if (archiveData.DataIsSerialNo)
                        {
                            range.set_Value(Type.Missing, i);
                        }
                        else if (archiveData.DataIsAppend)
                        {
                            // Append mode adds the source value to the template cell's existing
                            // text, e.g. "No." and "15" give "No.15".
                            range.set_Value(Type.Missing, Convert.ToString(range.get_Value(System.Type.Missing)) + rowLtmp.Value[ETManager.GetColumnNumByName(archiveData.SourceDataColumn) - 1]);
                        }
                        else
                            range.set_Value(Type.Missing, rowLtmp.Value[ETManager.GetColumnNumByName(archiveData.SourceDataColumn) - 1]);

                    }
                    else//循环多条数据的归档情况下
                    {
                        // Each looped field walks the group again from its first row, so several
                        // fields fill their own template rows in parallel from the same records.
                        LinkedListNode<string[]> tmpRowLtmp = rowLtmp;
                        // Template rows StartRow..EndRow take one record each; records past EndRow
                        // are not written.
                        for (int j = archiveData.ArchiveTableStartRow; j <= archiveData.ArchiveTableEndRow; j++)
                        {
                            // With the leader kept apart, the group's leader rows are passed
                            // over without using up a template row.
                            while (bSkipGroupHead && tmpRowLtmp != null && tmpRowLtmp.Value[nGroupHeadNo - 1].Trim() == strGroupHead) tmpRowLtmp = tmpRowLtmp.Next;
                            // The fill stops as soon as the walk reaches a row from another group
                            // or the end of the list, so a group never writes into rows meant for
                            // the next one.
                            if (tmpRowLtmp == null || tmpRowLtmp.Value[nGroupIndicateNo - 1] != rowLtmp.Value[nGroupIndicateNo - 1]) break;
                            address = string.Format("${0}{1}", archiveData.ArchiveTableStartColumn, j);
                            range = newWs.get_Range(address, System.Type.Missing);
                            if (archiveData.DataIsSerialNo)
                            {
                                range.set_Value(Type.Missing, i);
                            }
                            else if (archiveData.DataIsAppend)
                            {
                                range.set_Value(Type.Missing, Convert.ToString(range.get_Value(System.Type.Missing)) + tmpRowLtmp.Value[ETManager.GetColumnNumByName(archiveData.SourceDataColumn) - 1]);
                            }
                            else
                                range.set_Value(Type.Missing, tmpRowLtmp.Value[ETManager.GetColumnNumByName(archiveData.SourceDataColumn) - 1]);
                            tmpRowLtmp = tmpRowLtmp.Next;
                            if (tmpRowLtmp == null) break;
                        }
                    }
                }//写入后的值已经被更新为执行下一次循环的初始值 
                // Moves rowLtmp past every row that shares the group's key, e.g. keys A,A,B stop
                // it at the first B; this depends on the list being sorted so each group is
                // contiguous.
                for (LinkedListNode<string[]> templtmp = rowLtmp;
                    rowLtmp != null && templtmp.Value[nGroupIndicateNo - 1] == rowLtmp.Value[nGroupIndicateNo - 1];
                    rowLtmp = rowLtmp.Next) ;//跳转到下一个组
            }
        }
    }
}
