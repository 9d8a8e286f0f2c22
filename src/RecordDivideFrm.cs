/*
 * Builds a grouped copy of one worksheet of the active Excel workbook in a new workbook. SetParam
 * fills the form from the ETManager entry whose workbookID matches the active workbook: sheet
 * list, title row and one "column-title" item per title. The four pairs of add/remove handlers
 * move these items between source and selected list boxes, keeping each list in column order.
 * TryCreateFileBtn_Click then calls CopyET, which reads the selected columns below the title row
 * and inserts each row into a linked list kept sorted by the group column.
 * CreateNewFileWithoutFormat writes the rows out, numbers each run of equal keys in column A and
 * merges the chosen columns over each run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class RecordDivideFrm : Form
    {
        public RecordDivideFrm()
        {
            InitializeComponent();
        }

        string strDivideGroupFilePathname = null;
        #region 响应按钮

        /// <summary>
        /// 文件另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetFilePathName_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel工作簿|*.xlsx";
            saveFileDialog1.Title = "设置分组后生成新文件的位置和文件名";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName != null)
            {
                // In a DropDownList combo box, setting Text selects the item with matching text,
                // so the path just added becomes the selected entry.
                this.strDivideGroupFilePathname = saveFileDialog1.FileName;
                this.cbCreateFilePathName.Items.Add(this.strDivideGroupFilePathname);
                this.cbCreateFilePathName.Text = this.strDivideGroupFilePathname;
                MessageBox.Show(this.cbCreateFilePathName.SelectedIndex + "");
            }
        }
        /// <summary>
        /// 初始化参数
        /// </summary>
        private void SetParam()
        {
            #region 刷新参数

            // The path is built as Path + "\" + Name, the same form compared against each
            // ETManager.workbookID below, so both must stay built the same way.
            Excel.Workbook oWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook;
            string strWorkbookPathname = oWorkbook.Path + "\\" + oWorkbook.Name;

            this.cbWorkbookPathName.Items.Add(strWorkbookPathname);
            this.cbWorkbookPathName.Text = strWorkbookPathname;

            //获取当前工作表文件的信息
            foreach (ETManager e in Globals.ThisAddIn.etm)
            {
                // Only the first ETManager entry whose workbookID equals this path is used; the
                // break at the end of the block stops the search there. With no match, the sheet,
                // title and column controls keep whatever they held before.
                if (e.workbookID == Globals.ThisAddIn.Application.ActiveWorkbook.Path + "\\" + Globals.ThisAddIn.Application.ActiveWorkbook.Name)
                {
                    // Titles and the title row are looked up for the active sheet, not for the
                    // sheet chosen in cbWorksheet, so the column lists always describe the sheet
                    // that is active when SetParam runs.
                    Excel.Worksheet oWorksheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;

                    #region 工作表

                    // Each entry is "key.name" from sheetDict; the selection below assumes the
                    // entries sit in sheet order starting at sheet 1, so that sheet Index 3 maps
                    // to item 2.
                    this.cbWorksheet.Items.Clear();
                    foreach (KeyValuePair<int, string> k in e.sheetDict)
                    {
                        this.cbWorksheet.Items.Add(k.Key + "." + k.Value);
                    }
                    this.cbWorksheet.SelectedIndex = oWorksheet.Index - 1;
                    #endregion

                    #region CB：标题
                    int titleNo = 0;
                    // TryGetValue sets titleNo to 0 when the sheet has no entry, so a missing
                    // title row selects item 0.
                    e.titleRowDict.TryGetValue(oWorksheet.Index, out titleNo);
                    this.cbTitleNo.Items.Clear();
                    // Items are the integers 0 to 19 in order, so an item's index equals its value
                    // and SelectedIndex = titleNo selects that row number; a titleNo of 20 or more
                    // is out of range for this list.
                    for (int i = 0; i < 20; i++)
                        this.cbTitleNo.Items.Add(i);

                    this.cbTitleNo.SelectedIndex = titleNo;

                    #endregion

                    #region CB：alv、mr

                    // All four list boxes are emptied before the early return below, so a sheet
                    // with no titles entry leaves both column pickers empty, while
                    // cbGroupDivisionColumn keeps its previous items.
                    this.lbSelectColumnsForCreateFile.Items.Clear();
                    this.lbSelectColumnsForMerge.Items.Clear();
                    this.lbSourceColumnsForCreateFile.Items.Clear();
                    this.lbSourceColumnsForMerge.Items.Clear();

                    string[] oTitles;
                    // A sheet added after the workbook was opened has no titles entry, so no
                    // titles are listed for it.
                    if (!e.titlesDict.TryGetValue(oWorksheet.Index, out oTitles))
                    {
                        return;
                    }
                    this.cbGroupDivisionColumn.Items.Clear();

                    // Title i sits in sheet column i + 1, so each item is "<column name>-<title>",
                    // for example the third title "Amount" becomes the name for column 3 followed
                    // by "-Amount". Every handler below recovers the column by taking the text
                    // before the first '-'.
                    for (int i = 0; i < oTitles.Length; i++)
                    {
                        this.cbGroupDivisionColumn.Items.Add(ETManager.GetColumnNameByNum(i + 1, string.Empty) + "-" + oTitles[i]);
                        this.lbSourceColumnsForCreateFile.Items.Add(ETManager.GetColumnNameByNum(i + 1, string.Empty) + "-" + oTitles[i]);
                        this.lbSourceColumnsForMerge.Items.Add(ETManager.GetColumnNameByNum(i + 1, string.Empty) + "-" + oTitles[i]);
                    }
                    // Selects the first column as the default group column; if oTitles is empty
                    // the list has no items and this index is out of range.
                    this.cbGroupDivisionColumn.SelectedIndex = 0;
                    #endregion

                    // Leaves the foreach once the matching workbook has been handled.
                    break;
                }
            }
            #endregion

        }

        /// <summary>
        /// Re-reads the active workbook and sheet, discarding the column choices made in the list
        /// boxes.
        /// </summary>
        private void RefreshParamBtn_Click(object sender, EventArgs e)
        {
            SetParam();
        }
        #endregion

        /// <summary>
        /// The form is filled once when it loads, from whatever workbook and sheet are active at
        /// that moment.
        /// </summary>
        private void RecordDivideFrm_Load(object sender, EventArgs e)
        {
            SetParam();
        }

        #region 列选择响应

        /// <summary>
        /// 按标题加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cfAddBtn_Click(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum;
            bool bHaveInserted = false;

            int i = 0;
            int j = 0;

            // Moves the selected items of the source list into the selected list at their column
            // position. The loop runs from the last selected item down because each Remove at the
            // end shrinks SelectedItems, and going backwards keeps the lower indexes still valid.
            for (i = this.lbSourceColumnsForCreateFile.SelectedItems.Count - 1; i >= 0; i--)
            {
                // Column number of the item being moved, taken from the text before its first '-';
                // a title that itself contains '-' does not disturb this since only the first
                // hyphen counts.
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(this.lbSourceColumnsForCreateFile.SelectedItems[i].ToString().Substring(0, this.lbSourceColumnsForCreateFile.SelectedItems[i].ToString().IndexOf('-')));
                // Finds the first target item whose column number is larger and inserts before it,
                // keeping the target sorted by column. Example: target holds columns 1 and 3,
                // moving column 2 stops at j = 1 and gives 1, 2, 3.
                for (j = 0; j < this.lbSelectColumnsForCreateFile.Items.Count; j++)
                {
                    if (ETManager.GetColumnNumByName(this.lbSelectColumnsForCreateFile.Items[j].ToString().Substring(0, this.lbSelectColumnsForCreateFile.Items[j].ToString().IndexOf("-"))) > nSelectedItemColumnNum)
                    {
                        bHaveInserted = true;
                        this.lbSelectColumnsForCreateFile.Items.Insert(j, this.lbSourceColumnsForCreateFile.SelectedItems[i]);
                        break;
                    }
                }
                // No larger column was found, so the loop left j equal to Items.Count and the item
                // is appended at the end; moving column 5 into 1, 3 gives 1, 3, 5.
                if (!bHaveInserted)
                {
                    this.lbSelectColumnsForCreateFile.Items.Insert(j, this.lbSourceColumnsForCreateFile.SelectedItems[i]);
                }
                bHaveInserted = false;
                // The flag is reset for the next item, and the moved object is then removed from
                // the source list by value.
                this.lbSourceColumnsForCreateFile.Items.Remove(this.lbSourceColumnsForCreateFile.SelectedItems[i]);
            }
        }
        /// <summary>
        /// 按标题删
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cfRemoveBtn_Click(object sender, EventArgs e)
        {
            int nTargetItemColumnNum, nSelectedItemColumnNum;
            bool bHaveInserted = false;

            int i = 0;
            int j = 0;

            // Same insertion as cfAddBtn_Click in the other direction: the selected items of the
            // chosen list go back into the source list at their column position, so the source
            // list stays in sheet column order.
            for (i = this.lbSelectColumnsForCreateFile.SelectedItems.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(this.lbSelectColumnsForCreateFile.SelectedItems[i].ToString().Substring(0, this.lbSelectColumnsForCreateFile.SelectedItems[i].ToString().IndexOf('-')));
                for (j = 0; j < this.lbSourceColumnsForCreateFile.Items.Count; j++)
                {
                    nTargetItemColumnNum = ETManager.GetColumnNumByName(this.lbSourceColumnsForCreateFile.Items[j].ToString().Substring(0, this.lbSourceColumnsForCreateFile.Items[j].ToString().IndexOf("-")));
                    if (nSelectedItemColumnNum < nTargetItemColumnNum)
                    {
                        bHaveInserted = true;
                        this.lbSourceColumnsForCreateFile.Items.Insert(j, this.lbSelectColumnsForCreateFile.SelectedItems[i]);
                        break;
                    }
                }
                if (!bHaveInserted)
                {
                    this.lbSourceColumnsForCreateFile.Items.Insert(j, this.lbSelectColumnsForCreateFile.SelectedItems[i]);
                }
                bHaveInserted = false;
                this.lbSelectColumnsForCreateFile.Items.Remove(this.lbSelectColumnsForCreateFile.SelectedItems[i]);
            }
        }
        /// <summary>
        /// 按列表+全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cfAllAddBtn_Click(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum;
            bool bHaveInserted = false;

            int i = 0;
            int j = 0;

            // Moves every source item rather than just the selected ones, from the last index
            // down, so that removing item i never shifts an item still waiting to be moved. Each
            // one goes into the selected list in column order as in cfAddBtn_Click.
            for (i = this.lbSourceColumnsForCreateFile.Items.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(this.lbSourceColumnsForCreateFile.Items[i].ToString().Substring(0, this.lbSourceColumnsForCreateFile.Items[i].ToString().IndexOf('-')));
                for (j = 0; j < this.lbSelectColumnsForCreateFile.Items.Count; j++)
                {
                    if (ETManager.GetColumnNumByName(this.lbSelectColumnsForCreateFile.Items[j].ToString().Substring(0, this.lbSelectColumnsForCreateFile.Items[j].ToString().IndexOf("-"))) > nSelectedItemColumnNum)
                    {
                        bHaveInserted = true;
                        this.lbSelectColumnsForCreateFile.Items.Insert(j, this.lbSourceColumnsForCreateFile.Items[i]);
                        break;
                    }
                }
                if (!bHaveInserted)
                {
                    this.lbSelectColumnsForCreateFile.Items.Insert(j, this.lbSourceColumnsForCreateFile.Items[i]);
                }
                bHaveInserted = false;
                this.lbSourceColumnsForCreateFile.Items.Remove(this.lbSourceColumnsForCreateFile.Items[i]);
            }
        }
        /// <summary>
        /// 按选择项-全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cfAllRemoveBtn_Click(object sender, EventArgs e)
        {
            int nTargetItemColumnNum, nSelectedItemColumnNum;
            bool bHaveInserted = false;

            int i = 0;
            int j = 0;

            // Moves every item of the selected list back into the source list, from the last index
            // down, each at its column position.
            for (i = this.lbSelectColumnsForCreateFile.Items.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(this.lbSelectColumnsForCreateFile.Items[i].ToString().Substring(0, this.lbSelectColumnsForCreateFile.Items[i].ToString().IndexOf('-')));
                for (j = 0; j < this.lbSourceColumnsForCreateFile.Items.Count; j++)
                {
                    nTargetItemColumnNum = ETManager.GetColumnNumByName(this.lbSourceColumnsForCreateFile.Items[j].ToString().Substring(0, this.lbSourceColumnsForCreateFile.Items[j].ToString().IndexOf("-")));
                    if (nSelectedItemColumnNum < nTargetItemColumnNum)
                    {
                        bHaveInserted = true;
                        this.lbSourceColumnsForCreateFile.Items.Insert(j, this.lbSelectColumnsForCreateFile.Items[i]);
                        break;
                    }
                }
                if (!bHaveInserted)
                {
                    this.lbSourceColumnsForCreateFile.Items.Insert(j, this.lbSelectColumnsForCreateFile.Items[i]);
                }
                bHaveInserted = false;
                this.lbSelectColumnsForCreateFile.Items.Remove(this.lbSelectColumnsForCreateFile.Items[i]);
            }
        }
        #endregion

        #region 按组合并列响应
        /// <summary>
        /// 按组合并列，按标题加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrAddBtn_Click(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum;
            bool bHaveInserted = false;

            int i = 0;
            int j = 0;

            // The same selected-items move as cfAddBtn_Click, for the pair of list boxes that
            // chooses the columns merged within each group.
            for (i = this.lbSourceColumnsForMerge.SelectedItems.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(this.lbSourceColumnsForMerge.SelectedItems[i].ToString().Substring(0, this.lbSourceColumnsForMerge.SelectedItems[i].ToString().IndexOf('-')));
                for (j = 0; j < this.lbSelectColumnsForMerge.Items.Count; j++)
                {
                    if (ETManager.GetColumnNumByName(this.lbSelectColumnsForMerge.Items[j].ToString().Substring(0, this.lbSelectColumnsForMerge.Items[j].ToString().IndexOf("-"))) > nSelectedItemColumnNum)
                    {
                        bHaveInserted = true;
                        this.lbSelectColumnsForMerge.Items.Insert(j, this.lbSourceColumnsForMerge.SelectedItems[i]);
                        break;
                    }
                }
                if (!bHaveInserted)
                {
                    this.lbSelectColumnsForMerge.Items.Insert(j, this.lbSourceColumnsForMerge.SelectedItems[i]);
                }
                bHaveInserted = false;
                this.lbSourceColumnsForMerge.Items.Remove(this.lbSourceColumnsForMerge.SelectedItems[i]);
            }
        }
        /// <summary>
        /// 按标题删
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrRemoveBtn_Click(object sender, EventArgs e)
        {
            int nTargetItemColumnNum, nSelectedItemColumnNum;
            bool bHaveInserted = false;

            int i = 0;
            int j = 0;

            // Returns the selected merge columns to the merge source list in column order, as
            // cfRemoveBtn_Click does for the file columns.
            for (i = this.lbSelectColumnsForMerge.SelectedItems.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(this.lbSelectColumnsForMerge.SelectedItems[i].ToString().Substring(0, this.lbSelectColumnsForMerge.SelectedItems[i].ToString().IndexOf('-')));
                for (j = 0; j < this.lbSourceColumnsForMerge.Items.Count; j++)
                {
                    nTargetItemColumnNum = ETManager.GetColumnNumByName(this.lbSourceColumnsForMerge.Items[j].ToString().Substring(0, this.lbSourceColumnsForMerge.Items[j].ToString().IndexOf("-")));
                    if (nSelectedItemColumnNum < nTargetItemColumnNum)
                    {
                        bHaveInserted = true;
                        this.lbSourceColumnsForMerge.Items.Insert(j, this.lbSelectColumnsForMerge.SelectedItems[i]);
                        break;
                    }
                }
                if (!bHaveInserted)
                {
                    this.lbSourceColumnsForMerge.Items.Insert(j, this.lbSelectColumnsForMerge.SelectedItems[i]);
                }
                bHaveInserted = false;
                this.lbSelectColumnsForMerge.Items.Remove(this.lbSelectColumnsForMerge.SelectedItems[i]);
            }
        }
        /// <summary>
        /// 按组合并列，按列表+全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrAllAddBtn_Click(object sender, EventArgs e)
        {
            int nSelectedItemColumnNum;
            bool bHaveInserted = false;

            int i = 0;
            int j = 0;

            // Moves all merge source items into the merge selection, last index first, each placed
            // by column number.
            for (i = this.lbSourceColumnsForMerge.Items.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(this.lbSourceColumnsForMerge.Items[i].ToString().Substring(0, this.lbSourceColumnsForMerge.Items[i].ToString().IndexOf('-')));
                for (j = 0; j < this.lbSelectColumnsForMerge.Items.Count; j++)
                {
                    if (ETManager.GetColumnNumByName(this.lbSelectColumnsForMerge.Items[j].ToString().Substring(0, this.lbSelectColumnsForMerge.Items[j].ToString().IndexOf("-"))) > nSelectedItemColumnNum)
                    {
                        bHaveInserted = true;
                        this.lbSelectColumnsForMerge.Items.Insert(j, this.lbSourceColumnsForMerge.Items[i]);
                        break;
                    }
                }
                if (!bHaveInserted)
                {
                    this.lbSelectColumnsForMerge.Items.Insert(j, this.lbSourceColumnsForMerge.Items[i]);
                }
                bHaveInserted = false;
                this.lbSourceColumnsForMerge.Items.Remove(this.lbSourceColumnsForMerge.Items[i]);
            }
        }
        /// <summary>
        /// 按组合并列，按选择项-全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrAllRemoveBtn_Click(object sender, EventArgs e)
        {
            int nTargetItemColumnNum, nSelectedItemColumnNum;
            bool bHaveInserted = false;

            int i = 0;
            int j = 0;

            // Moves every chosen merge column back to the merge source list, last index first,
            // each at its column position.
            for (i = this.lbSelectColumnsForMerge.Items.Count - 1; i >= 0; i--)
            {
                nSelectedItemColumnNum = ETManager.GetColumnNumByName(this.lbSelectColumnsForMerge.Items[i].ToString().Substring(0, this.lbSelectColumnsForMerge.Items[i].ToString().IndexOf('-')));
                for (j = 0; j < this.lbSourceColumnsForMerge.Items.Count; j++)
                {
                    nTargetItemColumnNum = ETManager.GetColumnNumByName(this.lbSourceColumnsForMerge.Items[j].ToString().Substring(0, this.lbSourceColumnsForMerge.Items[j].ToString().IndexOf("-")));
                    if (nSelectedItemColumnNum < nTargetItemColumnNum)
                    {
                        bHaveInserted = true;
                        this.lbSourceColumnsForMerge.Items.Insert(j, this.lbSelectColumnsForMerge.Items[i]);
                        break;
                    }
                }
                if (!bHaveInserted)
                {
                    this.lbSourceColumnsForMerge.Items.Insert(j, this.lbSelectColumnsForMerge.Items[i]);
                }
                bHaveInserted = false;
                this.lbSelectColumnsForMerge.Items.Remove(this.lbSelectColumnsForMerge.Items[i]);
            }
        }
        #endregion

        /// <summary>
        /// 将分组生成文件列的选项拆分成字符串数组
        /// </summary>
        /// <param name="objs"></param>
        /// <param name="ColumnNos">序列号</param>
        /// <param name="ColumnNames">列名</param>
        /// <returns></returns>
        private bool DivideItemToStrs(List<string> objs, out string[] ColumnNos, out string[] ColumnNames)
        {
            // An empty selection shows a message, sets both outputs to null and returns false;
            // each caller returns as soon as it sees false.
            if (objs == null || objs.Count == 0)
            {
                MessageBox.Show("请选择要生成的列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ColumnNos = null;
                ColumnNames = null;
                return false;
            }
            // Both arrays have one slot per item and keep the items' order, which the add/remove
            // handlers keep ascending by column.
            ColumnNos = new string[objs.Count];
            ColumnNames = new string[objs.Count];
            string str;
            int iCounter = 0;
            foreach (string strObj in objs)
            {
                str = strObj.Trim();
                // Splits at the first '-': "C-Net-Pay" gives column "C" and name "Net-Pay". The
                // item is trimmed first, so leading spaces do not end up in the column part.
                ColumnNos[iCounter] = str.Substring(0, str.IndexOf('-'));
                ColumnNames[iCounter] = str.Substring(str.IndexOf('-') + 1, str.Length - str.IndexOf('-') - 1);
                iCounter++;
            }
            return true;
        }
        #region 生成部分

        /// <summary>
        /// 包含模板创建文件，并复制粘贴所有整列值和格式
        /// </summary>
        private void CreateNowFileWithFormat()
        {
            Excel.Worksheet oNowWorksheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets[cbWorksheet.SelectedIndex + 1];
            Excel.Workbook oNowWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook;
            Excel.Workbook oWorkbook = Globals.ThisAddIn.Application.Workbooks.Add();
            Excel.Worksheet oWorksheet = (Excel.Worksheet)oWorkbook.Worksheets.Add();
            oWorksheet.Name = oNowWorksheet.Name;

            string[] arrStrs;
            string[] arrNames;
            if (DivideItemToStrs(this.lbSelectColumnsForCreateFile.Items.Cast<string>().ToList<string>(), out arrStrs, out arrNames) == false)
                return;

            string strRange = "$B1:$" + ETManager.GetColumnNameByNum(arrNames.Length + 1, string.Empty) + "1";
            Excel.Range oRg = oWorksheet.get_Range(strRange, Type.Missing);
            oRg.Value2 = arrNames;

            oRg = oWorksheet.get_Range("$A1");
            oRg.set_Value(Type.Missing, "组序号");

            for (int i = 1; i <= arrStrs.Length; i++)
            {
                oRg = oNowWorksheet.get_Range("$" + arrStrs[i - 1] + "1:$" + arrStrs[i - 1] + oNowWorksheet.UsedRange.Rows.Count, Type.Missing);
                Excel.Range oRg2 = oWorksheet.get_Range("$" + ETManager.GetColumnNameByNum(i + 1, string.Empty) + "1:$" + ETManager.GetColumnNameByNum(i + 1, string.Empty) + oNowWorksheet.UsedRange.Rows.Count, Type.Missing);
                oRg.Copy(Type.Missing);
                oRg2.PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
                oRg.Copy(Type.Missing);
                oRg2.PasteSpecial(Excel.XlPasteType.xlPasteFormats, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);

            }
        }
        /// <summary>
        /// 不包含模板创建文件，并复制粘贴所有整列值，不复制格式
        /// </summary>
        private void CreateNowFileWithoutFormat()
        {
            Excel.Worksheet oNowWorksheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets[cbWorksheet.SelectedIndex + 1];
            Excel.Workbook oNowWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook;
            Excel.Workbook oWorkbook = Globals.ThisAddIn.Application.Workbooks.Add();
            Excel.Worksheet oWorksheet = (Excel.Worksheet)oWorkbook.Worksheets.Add();
            oWorksheet.Name = oNowWorksheet.Name;

            string[] arrStrs;
            string[] arrNames;
            if (DivideItemToStrs(this.lbSelectColumnsForCreateFile.Items.Cast<string>().ToList<string>(), out arrStrs, out arrNames) == false)
                return;

            string strRange = "$B1:$" + ETManager.GetColumnNameByNum(arrNames.Length + 1, string.Empty) + "1";
            Excel.Range oRg = oWorksheet.get_Range(strRange, Type.Missing);
            oRg.Value2 = arrNames;

            oRg = oWorksheet.get_Range("$A1");
            oRg.set_Value(Type.Missing, "组序号");

            for (int i = 1; i <= arrStrs.Length; i++)
            {
                oRg = oNowWorksheet.get_Range("$" + arrStrs[i - 1] + (int.Parse(this.cbTitleNo.Text.Trim()) + 1) + ":$" + arrStrs[i - 1] + oNowWorksheet.UsedRange.Rows.Count, Type.Missing);
                Excel.Range oRg2 = oWorksheet.get_Range("$" + ETManager.GetColumnNameByNum(i + 1, string.Empty) + "2:$" + ETManager.GetColumnNameByNum(i + 1, string.Empty) + (oNowWorksheet.UsedRange.Rows.Count - int.Parse(this.cbTitleNo.Text.Trim()) + 1), Type.Missing);
                oRg.Copy(Type.Missing);
                oRg2.PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
            }
        }
        #endregion

        #region 创建部分
        /// <summary>
        /// 不包含模板创建文件，插入数据和粘贴格式
        /// </summary>
        /// <param name="dataLink">数据链</param>
        /// <param name="strNos">绘制行的序列号</param>
        /// <param name="strNames">绘制行的标题</param>
        /// <param name="mergeCols">合并的列</param>
        /// <param name="keyCol">键值列</param>
        /// <param name="strWSName">工作表名称</param>
        private void CreateNewFileWithoutFormat(LinkedList<string[]> dataLink, string[] strNos, string[] strNames, int[] mergeCols, int keyCol, string strWSName = "记录分组")
        {
            // Writes into a new workbook that this code leaves open and unsaved; row 1 holds the
            // group number heading in A and the column titles from B onward.
            Excel.Workbook oWorkbook = Globals.ThisAddIn.Application.Workbooks.Add();
            Excel.Worksheet oWorksheet = (Excel.Worksheet)oWorkbook.Worksheets.Add();

            oWorksheet.get_Range("$A1", Type.Missing).set_Value(Type.Missing, "组序号");
            // The title row spans from column B to the column numbered strNames.Length + 1; with
            // three names that is columns 2 to 4, one cell per name.
            string strRange = "$B1:$" + ETManager.GetColumnNameByNum(strNames.Length + 1, string.Empty) + "1";

            oWorksheet.get_Range(strRange, Type.Missing).Value2 = strNames;

            // iLeftRowNo is the next sheet row to write, iRightRowNoForGroup the first row of the
            // current group and iNoOfGroup its number; data starts on row 2 below the titles.
            int iLeftRowNo = 2;

            int iLeftRowNoForGroup = 2;
            int iRightRowNoForGroup = 2;

            int iNoOfGroup = 1;
            // The first row's key starts the first group; dataLink must contain at least one row,
            // since First is read without a null check.
            LinkedListNode<string[]> oNode = dataLink.First;

            string strKeyValue = oNode.Value[keyCol];
            // The list arrives sorted by the key column, so rows with the same key are adjacent
            // and each run of equal keys forms one group.
            for (; oNode != null; oNode = oNode.Next)
            {
                // The whole row array is written across columns B onward on the current row, one
                // value per selected column, before the key is checked.
                strRange = "$B" + iLeftRowNo + ":$" + ETManager.GetColumnNameByNum(strNames.Length + 1, string.Empty) + iLeftRowNo;
                oWorksheet.get_Range(strRange, Type.Missing).set_Value(Type.Missing, oNode.Value);
                // A new key closes the previous group, which covers rows iRightRowNoForGroup to
                // iLeftRowNo - 1, since the current row already belongs to the new group.
                if (oNode.Value[keyCol] != strKeyValue)
                {
                    iNoOfGroup++;
                    strKeyValue = oNode.Value[keyCol];
                    //  合并目标列
                    if (iRightRowNoForGroup != iLeftRowNo - 1)
                    {
                        // A group of one row needs no merge. Otherwise the loop runs
                        // mergeCols.Length + 1 times: the first passes merge each chosen column,
                        // the last pass merges the group number in column A.
                        for (int i = 0; i <= mergeCols.Count(); i++)
                        {
                            if (i == mergeCols.Count())
                            {
                                strRange = "$A" + iRightRowNoForGroup + ":$A" + (iLeftRowNo - 1);
                            }
                            else
                            {
                                // mergeCols holds 1-based positions among the selected columns,
                                // and data begins in sheet column 2, so position k sits in sheet
                                // column k + 1. Example: the first selected column has position 1
                                // and is merged in column 2 (B).
                                strRange = "$" + ETManager.GetColumnNameByNum(mergeCols[i] + 1, string.Empty) + iRightRowNoForGroup + ":$" + ETManager.GetColumnNameByNum(mergeCols[i] + 1, string.Empty) + (iLeftRowNo - 1);
                            }
                            //  合并单元格
                            Excel.Range oRange = oWorksheet.get_Range(strRange, Type.Missing);
                            // Alerts are turned off around Merge so Excel does not stop to ask
                            // about keeping only the upper-left value of the merged cells.
                            Globals.ThisAddIn.Application.DisplayAlerts = false;
                            oRange.Merge(Type.Missing);
                            Globals.ThisAddIn.Application.DisplayAlerts = true;
                        }
                    }
                    // The current row opens the new group. Trace with keys a, a, b: rows 2 and 3
                    // get group 1, row 4 triggers a merge of rows 2 to 3 and starts group 2.
                    iRightRowNoForGroup = iLeftRowNo;
                }

                // Every row gets its group number in column A; after a merge only the group's
                // first row keeps its number visible.
                oWorksheet.get_Range("$A" + iLeftRowNo, Type.Missing).set_Value(Type.Missing, iNoOfGroup);
                iLeftRowNo++;
            }
            //  合并最后一组的目标列，与前面各组相同
            if (iRightRowNoForGroup != iLeftRowNo - 1)
            {
                // The loop ends without a key change, so the last group is merged here by the same
                // rule. In the a, a, b trace the last group spans row 4 alone and is not merged.
                for (int i = 0; i <= mergeCols.Count(); i++)
                {
                    if (i == mergeCols.Count())
                    {
                        strRange = "$A" + iRightRowNoForGroup + ":$A" + (iLeftRowNo - 1);
                    }
                    else
                    {
                        strRange = "$" + ETManager.GetColumnNameByNum(mergeCols[i] + 1, string.Empty) + iRightRowNoForGroup + ":$" + ETManager.GetColumnNameByNum(mergeCols[i] + 1, string.Empty) + (iLeftRowNo - 1);
                    }
                    Excel.Range oRange = oWorksheet.get_Range(strRange, Type.Missing);
                    Globals.ThisAddIn.Application.DisplayAlerts = false;
                    oRange.Merge(Type.Missing);
                    Globals.ThisAddIn.Application.DisplayAlerts = true;
                }
            }
        }
        /// <summary>
        /// Inserts one row into DataList kept in order of column nMergeKeyNo, comparing with
        /// StringCompare. With keys 1, 3, 5 and a new key 4 (ascending), nodes 1 and 3 compare
        /// greater and are passed, and node 5 compares smaller, so the row goes before 5.
        /// </summary>
        private bool InsertRecordWithSort(ref LinkedList<string[]> DataList, string[] RowData, int nMergeKeyNo, bool bSortFromLittleToBig = true, bool bInsertGroupHead = false)
        {
            // A null list is replaced with a new one; through ref the caller receives it.
            if (DataList == null)
            {
                DataList = new LinkedList<string[]>();
            }
            if (DataList.Count == 0)
            {
                DataList.AddLast(RowData);
            }
            else
            {
                // bFlag records that this row has been placed (or rejected), so the scan stops
                // after the current node.
                bool bFlag = false;
                for (LinkedListNode<string[]> oNode = DataList.First; oNode != null; oNode = oNode.Next)
                {
                    #region 升序排列
                    switch (StringCompare(RowData[nMergeKeyNo], oNode.Value[nMergeKeyNo]))
                    {
                        // An equal key goes right after the first node with that key, or right
                        // before it when bInsertGroupHead is set; either way rows with the same
                        // key stay adjacent, which the grouping step needs.
                        case 0:
                            {
                                bFlag = true;
                                if (bInsertGroupHead)
                                    DataList.AddBefore(oNode, RowData);
                                else
                                    DataList.AddAfter(oNode, RowData);
                                break;
                            }
                        // In ascending order a smaller key goes before the first node it is
                        // smaller than; in descending order the break only leaves the switch and
                        // the scan moves on.
                        case -1:
                            {
                                if (!bSortFromLittleToBig)
                                    break;
                                bFlag = true;
                                DataList.AddBefore(oNode, RowData);
                                break;
                            }
                        // The mirror case for descending order: a larger key goes before the first
                        // node it exceeds.
                        case 1:
                            {
                                if (bSortFromLittleToBig)
                                    break;
                                bFlag = true;
                                DataList.AddBefore(oNode, RowData);
                                break;
                            }
                        //待比较数据错误，存在空字符串
                        case -100:
                            {
                                // A null key on either side shows a message and sets bFlag, which
                                // ends the scan without adding the row; the method still returns
                                // true.
                                bFlag = true;
                                MessageBox.Show(new WinWrap(Handle.ToInt32()), "待比较数据错误，存在空字符串！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        default:
                            {
                                bFlag = true;
                                MessageBox.Show(new WinWrap(Handle.ToInt32()), "待比较数据错误，请核对数据或与软件开发小组联系", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                    }
                    //最大值的情况
                    if (!bFlag && oNode.Next == null)
                    {
                        // The row was larger (or smaller, when descending) than every node, so it
                        // goes after the last node; for keys 1, 3, 5 and new key 7 it becomes the
                        // new tail.
                        bFlag = true;
                        DataList.AddAfter(oNode, RowData);
                   }
                    if (bFlag)
                        break;
                    #endregion
                }
            }
            return true;
        }
        /// <summary>
        /// 比较字符串
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns>0：相等；1：大于；-1：小于；100：字符串长度相等，但存在不相等字符；-100：有空值</returns>
        private int StringCompare(string s1, string s2)
        {
            // Orders strings by length first and then by character code, returning 1, -1 or 0.
            // Examples: "9" against "10" gives -1 because it is shorter, "ab" against "ac" gives
            // -1 at the second character. Whole numbers without leading zeros therefore sort by
            // numeric value.
            if (s1 == null || s2 == null)
            {
                return -100;
            }
            if (s1.Length > s2.Length)
            {
                return 1;
            }
            if (s1.Length < s2.Length)
            {
                return -1;
            }
            bool flag = false;
            // Lengths are equal here, so indexing s2 with i stays in range; the first differing
            // character decides the result.
            for (int i = 0; i < s1.Length; i++)
            {
                if (s1[i] == s2[i])
                {
                    continue;
                }
                if (s1[i] > s2[i])
                {
                    return 1;
                }
                return -1;
            }
            if (!flag)
            {
                return 0;
            }
            return 100;
        }

        /// <summary>
        /// Reads the sheet from column A to the last selected column, starting one row below
        /// nTitleRowNo, and returns the selected columns of each row as a string array in a list
        /// sorted by the group column. Returns null when ws is null or no column is selected.
        /// </summary>
        private LinkedList<string[]> CopyET(Excel.Worksheet ws, int nTitleRowNo, int nMergeKeyNo)
        {
            if (ws == null)
            {
                return null;
            }
            string[] arrStrs;
            string[] arrNames;
            if (DivideItemToStrs(this.lbSelectColumnsForCreateFile.Items.Cast<string>().ToList<string>(), out arrStrs, out arrNames) == false)
                return null;
            List<string> columnNameList = new List<string>(arrNames);
            LinkedList<string[]> oNewDataList = new LinkedList<string[]>();
            // The last selected column is the highest one, because the list box stays sorted by
            // column. UsedRange.Rows.Count is taken as the last row number, which matches only
            // when the used range starts at row 1. Example: title row 1, 50 used rows, last column
            // F gives "$A2:$F50".
            string str = "$A" + (nTitleRowNo + 1) + ":$" + arrStrs[arrStrs.Length - 1] + ws.UsedRange.Rows.Count;
            Excel.Range r = ws.get_Range(str, Type.Missing);
            // Value2 of a multi-cell range is a 1-based two-dimensional array. Since the range
            // starts at column A, a sheet column number can index the array column directly, and
            // array row 1 is the first data row.
            object[,] obj = r.Value2; //这个变量就是实际获取的所需要修改的值
            int nMergeKeyIndex = 0;
            for (int i = 1; i <= obj.GetLength(0); i++)
            {
                string[] recordString = new string[arrStrs.Length];
                for (int j = 0; j < arrStrs.Length; j++)
                {
                    // Empty cells become "", so every record has one non-null string per selected
                    // column in the same order as arrStrs.
                    recordString[j] = obj[i, ETManager.GetColumnNumByName(arrStrs[j])] == null ? "" : obj[i, ETManager.GetColumnNumByName(arrStrs[j])].ToString();
                    // nMergeKeyIndex becomes the position of the key column among the selected
                    // columns. If the key column is not selected, it keeps its previous value (0
                    // at first).
                    if (ETManager.GetColumnNumByName(arrStrs[j]) == nMergeKeyNo)
                    {
                        nMergeKeyIndex = j;
                    }
                }
                // The row is placed by the value at nMergeKeyIndex, so the list ends up sorted by
                // the group column in ascending order as CreateNewFileWithoutFormat expects.
                if (!InsertRecordWithSort(ref oNewDataList, recordString, nMergeKeyIndex))
                {
                    MessageBox.Show(new WinWrap(Handle.ToInt32()), "数据插入失败，信息：CopyET-1", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
            }
            return oNewDataList;
        }
        /// <summary>
        /// 合并文件
        /// </summary>
        /// <param name="startRow">从startRow开始</param>
        private bool MergeRecords(int startRow)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// 获取组合并列的列；按分组列名序列，传，传出合并的列号名和分组判别列名和列号
        /// </summary>
        /// <param name="allObjs">生成文件列标题</param>
        /// <param name="mergeObjs">合并列标题</param>
        /// <param name="strKeyCol">分组判别列名序列</param>
        /// <param name="mergeCols">传出合并的列号</param>
        /// <param name="keyCol">分组判别列</param>
        /// <returns></returns>
        private bool GetMergeColsAndKeyCol(List<string> allObjs, List<string> mergeObjs, string strKeyCol, out int[] mergeCols, out int keyCol)
        {
            // Each empty input shows its own message, sets mergeCols to null and keyCol to 0, and
            // returns false.
            if (allObjs == null || allObjs.Count == 0)
            {
                MessageBox.Show("请选择新文件中要生成的全部列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mergeCols = null;
                keyCol = 0;
                return false;
            }
            if (mergeObjs == null || mergeObjs.Count == 0)
            {
                MessageBox.Show("请选择新文件中要合并的全部列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mergeCols = null;
                keyCol = 0;
                return false;
            }
            if (strKeyCol == null || strKeyCol.Length == 0)
            {
                MessageBox.Show("请选择新文件中的确定不同行属于同一分组的分组判别列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                mergeCols = null;
                keyCol = 0;
                return false;
            }

            // Items are compared as whole "column-title" strings, so both lists must come from the
            // same SetParam pass for the matches to hold.
            mergeCols = new int[mergeObjs.Count];
            int iCounter=0;
            foreach (var strM in mergeObjs)//获取要合并的列编号
            {
                // Each merge column becomes its 1-based position among the file columns. Example:
                // file columns A, C, F and merge column C give 2, the place
                // CreateNewFileWithoutFormat maps to the second data column of the output.
                mergeCols[iCounter++] = allObjs.FindIndex(v => v == strM)+1 ;
            }

            // keyCol is the 0-based position of the group column among the file columns, which is
            // the same index each row array from CopyET uses. Text is compared untrimmed, exactly
            // as the combo box shows it.
            keyCol = allObjs.FindIndex(v => v == strKeyCol);
            // The group division column must be among the columns of the new file.
            if (keyCol < 0)
            {
                MessageBox.Show("请选择新文件中的确定不同行属于同一分组的分组判别列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 测试生成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TryCreateFileBtn_Click(object sender, EventArgs e)
        {
            //工作表和工作簿对象
            Excel.Worksheet oNowWorksheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets[cbWorksheet.SelectedIndex + 1];
            // Worksheets is 1-based, so combo index 0 selects the first sheet. The sheet read here
            // is the one chosen in cbWorksheet, while the column lists describe the sheet that was
            // active in SetParam.
            Excel.Workbook oNowWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook;

            // The group column text has the form "column-title"; the part before the first '-' is
            // turned into the sheet column number that CopyET matches against.
            string strGroupDivisionColumn = this.cbGroupDivisionColumn.Text.Trim(); //寻找分组的那一列的编号
            // The title row number comes from cbTitleNo, so data is read from the next row on.
            // CopyET runs before the checks below; when no file column is chosen it returns null
            // after its own message.
            LinkedList<string[]> oNewDataList = CopyET(oNowWorksheet, int.Parse(this.cbTitleNo.Text), ETManager.GetColumnNumByName(strGroupDivisionColumn.Substring(0, strGroupDivisionColumn.IndexOf('-'))));
            //  获取生成文件的列编号和列名
            string[] arrStrs;
            string[] arrNames;
            // Column names and titles are split again from the same list box, so they line up with
            // the arrays in each record from CopyET.
            if (DivideItemToStrs(this.lbSelectColumnsForCreateFile.Items.Cast<string>().ToList<string>(), out arrStrs, out arrNames) == false)
                return;
            //  获取生成文件的合并的列编号和分组判别列编号
            int[] mergeCols;
            int keyCol;
            // Stops before any workbook is created when no file column, no merge column or no
            // valid group column is chosen, or when the group column is not one of the file
            // columns.
            if (GetMergeColsAndKeyCol(this.lbSelectColumnsForCreateFile.Items.Cast<string>().ToList<string>(), this.lbSelectColumnsForMerge.Items.Cast<string>().ToList<string>(), this.cbGroupDivisionColumn.Text, out mergeCols, out keyCol) == false)
                return;

            //核心：最终生成方式：标题、数据行
            CreateNewFileWithoutFormat(oNewDataList, arrStrs, arrNames, mergeCols, keyCol, oNowWorkbook.Name);
        }
    }
}
