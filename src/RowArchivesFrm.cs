/*
 * Builds one worksheet per data row: for each row in a chosen range of a source sheet, it copies a
 * template sheet to the end of the template workbook, names the copy from a chosen column of that
 * row, and fills template cells from source columns or a running serial number. The combo boxes
 * list open workbooks and their sheets as "index: name" text, and the leading index is parsed back
 * to find the workbook or sheet. Picking a source sheet pre-fills the row range and the
 * name-column list from the matching ETManager entry. Grid rows are checked while edited, parsed
 * into RowArchiveData on the create click, then handed to CreateArchives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NortaBex
{
    public class RowArchivesFrm : Form
    {
        /// <summary>
        /// Grid column indexes; they must match the order of the columns added to InsertArchiveDgv
        /// in InitializeComponent, because CreateFileBtn_Click switches on the column index and
        /// CopyRowBtn_Click reads cells by these numbers.
        /// </summary>
        private const int nTempletRowNo = 0;
        private const int nTempletColumnNo = 1;
        private const int nInsertRowNo = 2;
        private const int nDataAppend = 3;
        private const int nSourceColumnNo = 4;
        /// <summary>
        /// One entry per grid row, in grid order; rebuilt from scratch on every create click.
        /// </summary>
        LinkedList<RowArchiveData> rowArchiveDatas = new LinkedList<RowArchiveData>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public RowArchivesFrm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Copy and delete stay disabled until a grid click finds selected rows; the workbook lists
        /// are filled here so the form opens with a default selection.
        /// </summary>
        private void RowArchivesFrm_Load(object sender, EventArgs e)
        {
            CopyRowBtn.Enabled = false;
            DeleteRowBtn.Enabled = false;
            InitWorkbookInfo();
        }

        /// <summary>
        /// Rebuilds the source sheet list for the workbook whose 1-based index leads the selected
        /// text; no sheet is selected here, so the row range and name columns are filled only when
        /// a sheet is picked.
        /// </summary>
        private void DataSourceCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SourceWsCbx.Items.Clear();
            Microsoft.Office.Interop.Excel.Workbook workbook = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(DataSourceCbx.Text.Trim())];
            for (int i = 1; i <= workbook.Worksheets.Count; i++)
            {
                SourceWsCbx.Items.Add(i.ToString() + ": " + workbook.Worksheets[i].Name);
            }
        }

        private void SourceWsCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ETManager singleEtm in Globals.ThisAddIn.etm)
            {
                // A workbook is matched to its ETManager by full path built as Path + "\" + Name;
                // when no entry matches, the row range and name-column list keep their previous
                // contents.
                if (singleEtm.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(DataSourceCbx.Text.Trim())].Path
                    + @"\" + Globals.ThisAddIn.Application.Workbooks[SplitGetNo(DataSourceCbx.Text.Trim())].Name)
                {
                    Microsoft.Office.Interop.Excel.Worksheet sourceWs = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(DataSourceCbx.Text.Trim())]
                        .Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];
                    //根据源表的开始行来确定默认数据的起始行值
                    int nDataRowStartNo = 0;
                    // TryGetValue leaves 0 when the sheet has no entry, so the start row falls
                    // back to 1; a stored title row of 2 gives a start row of 3.
                    singleEtm.titleRowDict.TryGetValue(sourceWs.Index, out nDataRowStartNo);
                    nDataRowStartNo++;
                    DataRowStartNoTbx.Text = nDataRowStartNo.ToString();
                    //根据源表的已用区域来确定默认数据的结束行值
                    DataRowEndNoTbx.Text = sourceWs.UsedRange.Rows.Count.ToString();

                    string[] titles = null;
                    // A sheet added after the workbook was opened has no titles entry; the list of
                    // name columns then keeps what it holds.
                    if (!singleEtm.titlesDict.TryGetValue(sourceWs.Index, out titles))
                    {
                        return;
                    }
                    // Each item is the column letters, a "-", then the title; CreateArchives takes
                    // the text before the "-" as the column that names each new sheet.
                    ArchiveWsNameCbx.Items.Clear();
                    for (int j =0;j < titles.Length;j++)
                    {
                        ArchiveWsNameCbx.Items.Add(ETManager.GetColumnNameByNum(j+1) + "-" + titles[j]);
                    }
                    // The first column is preselected as the default name column.
                    ArchiveWsNameCbx.SelectedIndex = 0;
                }
            }
        }

        private void RefreshParamBtn_Click(object sender, EventArgs e)
        {
            InitWorkbookInfo();
        }

        private void InitWorkbookInfo()
        {
            // Both lists are cleared first so a refresh shows workbooks opened or closed since the
            // form loaded; both get identical "index: name" entries.
            DataSourceCbx.Items.Clear();
            TempletCbx.Items.Clear();
            for (int wbi = 1; wbi <= Globals.ThisAddIn.Application.Workbooks.Count; wbi++)
            {
                dynamic ele1 = wbi.ToString() + ": " + Globals.ThisAddIn.Application.Workbooks[wbi].Name;
                dynamic ele2 = wbi.ToString() + ": " + Globals.ThisAddIn.Application.Workbooks[wbi].Name;
                DataSourceCbx.Items.Add(ele1);
                TempletCbx.Items.Add(ele2);
            }
            // Setting the selection raises SelectedIndexChanged, which fills the matching sheet list.
            DataSourceCbx.SelectedIndex = 0;
            TempletCbx.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the number before the first ':', e.g. "3: Book1" gives 3; text without ':' makes
        /// Substring throw because IndexOf returns -1.
        /// </summary>
        private int SplitGetNo(string strComboBoxText)
        {
            return int.Parse(strComboBoxText.Substring(0,strComboBoxText.IndexOf(':')).Trim());
        }
        /// <summary>
        /// Returns the trimmed text after the first ':', e.g. "3: Book1" gives "Book1".
        /// </summary>
        private string SplitGetName(string strComboBoxText)
        {
            return strComboBoxText.Substring(strComboBoxText.IndexOf(':')+1, strComboBoxText.Length-strComboBoxText.IndexOf(':')-1).Trim();
        }

        /// <summary>
        /// Same as the source workbook handler, but fills the template sheet list.
        /// </summary>
        private void TempletCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            TempletWSCmb.Items.Clear();
            Microsoft.Office.Interop.Excel.Workbook workbook = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(TempletCbx.Text.Trim())];
            for (int i = 1; i <= workbook.Worksheets.Count; i++)
            {
                TempletWSCmb.Items.Add(i.ToString() + ": " + workbook.Worksheets[i].Name);
            }
        }
        /// <summary>
        /// 创建或重新创建档案
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数对象</param>
        private void CreateFileBtn_Click(object sender, EventArgs e)
        {
            // A grid with no entry rows is rejected before anything is read.
            if (InsertArchiveDgv.Rows.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("必须要设置具体方案，软件才能正确运行。"
                            , Properties.Resources.Caption
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                return;
            }
            else
            {
                // Cleared so repeated clicks do not pile up entries from earlier runs.
                this.rowArchiveDatas.Clear();
                string strCellValue;     //用于临时存储Cell控件的字符串值
                for (int i = 0; i < InsertArchiveDgv.Rows.Count; i++)
                {
                    RowArchiveData buf = new RowArchiveData();
                    for (int j = 0; j < InsertArchiveDgv.Columns.Count; j++)
                    {
                        // Convert.ToString turns an empty cell's null into "", and a ticked
                        // checkbox's true into "True", which ToUpper makes "TRUE"; letters are
                        // uppercased, so "ab" is stored as "AB".
                        strCellValue = Convert.ToString(InsertArchiveDgv.Rows[i].Cells[j].Value).Trim().ToUpper();
                        switch (j)
                        {
                            case nTempletRowNo:
                                // The empty check is needed because All returns true on an empty
                                // string; the first bad cell shows a message and aborts the whole
                                // run, so no sheet is created.
                                if (strCellValue == "" || !strCellValue.All(char.IsDigit))
                                {
                                    System.Windows.Forms.MessageBox.Show("必须要设置档案数据行的值，且按照Excel惯例，" +
                                        "行序号只能是数字"
                                    , Properties.Resources.Caption
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error
                                    );
                                    return;
                                }
                                buf.ArchiveTableRow = int.Parse(strCellValue);
                                break;
                            case nTempletColumnNo:
                                if (strCellValue == "" || !strCellValue.All(char.IsLetter))
                                {
                                    System.Windows.Forms.MessageBox.Show("必须要设置档案数据列的值，且按照Excel惯例，" +
                                        "列序号只能是一个或多个字母"
                                    , Properties.Resources.Caption
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error
                                    );
                                    return;
                                }
                                buf.ArchiveTableColumn = strCellValue;
                                break;
                            case nInsertRowNo:
                                // An unticked or empty checkbox gives false and a ticked one true;
                                // any other text leaves the property as RowArchiveData sets it.
                                if((strCellValue == "") || (strCellValue == "FALSE"))
                                {
                                    buf.DataIsSerialNo = false;
                                    break;
                                }
                                if ((strCellValue == "TRUE"))
                                {
                                    buf.DataIsSerialNo = true;
                                    break;
                                }
                                break;
                            case nDataAppend:
                                if ((strCellValue == "") || (strCellValue == "FALSE"))
                                {
                                    buf.DataIsAppend = false;
                                    break;
                                }
                                if ((strCellValue == "TRUE"))
                                {
                                    buf.DataIsAppend = true;
                                    break;
                                }
                                break;
                            case nSourceColumnNo:
                                // A source column is demanded on every row, even a serial-number
                                // row whose source column CreateArchives never reads.
                                if (strCellValue == "" || (!strCellValue.All(char.IsLetter)))
                                {
                                    System.Windows.Forms.MessageBox.Show("必须要设置源数据列的值，且按照Excel惯例，" +
                                        "列序号只能是一个或多个字母"
                                    , Properties.Resources.Caption
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error
                                    );
                                    return;
                                }
                                buf.SourceDataColumn = strCellValue;
                                break;
                        }
                    }
                    // Reached only after all five cells of the row passed, so the list keeps the
                    // grid's row order.
                    this.rowArchiveDatas.AddLast(buf);
                }
            }
            // Runs only when every grid row was parsed without error.
            CreateArchives(rowArchiveDatas);
        }

        /// <summary>
        /// Reads the chosen workbooks, sheets and row range from the controls, then for each source
        /// row adds a sheet copy and applies every mapping to it. Empty combo text or non-numeric
        /// row boxes make the parsing here throw before any sheet is copied.
        /// </summary>
        private void CreateArchives(LinkedList<RowArchiveData> ArchiveDatas)
        {
            int nSourceWbNo = int.Parse(DataSourceCbx.Text.Substring(0, DataSourceCbx.Text.IndexOf(':')));
            int nSourceWsNo = int.Parse(SourceWsCbx.Text.Substring(0, SourceWsCbx.Text.IndexOf(':')));
            int nTemplateWbNo = int.Parse(TempletCbx.Text.Substring(0, TempletCbx.Text.IndexOf(':')));
            int nTemplateWsNo = int.Parse(TempletWSCmb.Text.Substring(0, TempletWSCmb.Text.IndexOf(':')));
            int nDataRowStart = int.Parse(DataRowStartNoTbx.Text);
            int nDataRowEnd = int.Parse(DataRowEndNoTbx.Text);
            Microsoft.Office.Interop.Excel.Workbook sourceWb = Globals.ThisAddIn.Application.Workbooks[nSourceWbNo];
            Microsoft.Office.Interop.Excel.Worksheet sourceWs = Globals.ThisAddIn.Application.Workbooks[nSourceWbNo].Worksheets[nSourceWsNo];
            Microsoft.Office.Interop.Excel.Workbook templetWb = Globals.ThisAddIn.Application.Workbooks[nTemplateWbNo];
            Microsoft.Office.Interop.Excel.Worksheet templetWs = Globals.ThisAddIn.Application.Workbooks[nTemplateWbNo].Worksheets[nTemplateWsNo];

            string strBuf;
            Microsoft.Office.Interop.Excel.Range archiveCell,sourceCell;
            Microsoft.Office.Interop.Excel.Worksheet newWs;
            RowArchiveData rowArchiveBuf;
            int number = 0;
            // Column letters of the name column, taken from the text before the "-" in the
            // selected item.
            string strWsInsertPos = ArchiveWsNameCbx.Text.Substring(0,ArchiveWsNameCbx.Text.IndexOf('-'));
            // The range is inclusive and a start row above the end row creates nothing; rows 3 to
            // 5 make three sheets numbered 1, 2 and 3.
            for (int i = nDataRowStart;i <= nDataRowEnd; i++)
            {
                // Counts sheets made so far, so the first sheet gets 1 whatever the start row is.
                number++;
                // The copy is placed after the last sheet, which is why the next line can fetch it
                // as the last sheet; changing the position breaks that lookup.
                templetWs.Copy(After: templetWb.Worksheets[templetWb.Worksheets.Count]);
                newWs = templetWb.Worksheets[templetWb.Worksheets.Count];
                strBuf = string.Format("${0}{1}", strWsInsertPos, i);
                // The sheet is named from the name column of the current row, read through an
                // absolute address such as "$C5". A name Excel refuses (already taken, e.g. on a
                // second run, or not valid) leaves the copy the name Excel gave it.
                try
                {
                    newWs.Name = Convert.ToString(sourceWs.Range[strBuf].Value);
                }
                catch (Exception)
                {
                }
                // Mappings are applied in grid order, which matters when several append into the
                // same cell: each one adds to what the earlier ones left.
                for (LinkedListNode<RowArchiveData> ItrRAD = ArchiveDatas.First; ItrRAD != null; ItrRAD = ItrRAD.Next)
                {
                    rowArchiveBuf = ItrRAD.Value;
                    //设置模板单元格位置
                    strBuf = string.Format("${0}{1}", rowArchiveBuf.ArchiveTableColumn, rowArchiveBuf.ArchiveTableRow);
                    archiveCell = newWs.Range[strBuf];
                    // A serial-number mapping writes the sheet counter and ignores the source
                    // column.
                    if (rowArchiveBuf.DataIsSerialNo)
                    {
                        archiveCell.Value = number;
                    }
                    else
                    {
                        //设置来源值单元格位置
                        strBuf = string.Format("${0}{1}", rowArchiveBuf.SourceDataColumn, i);
                        sourceCell = sourceWs.Range[strBuf];
                        //写值
                        if (rowArchiveBuf.DataIsAppend)
                        {
                            // Appends the source text to what the copied template cell already
                            // holds, e.g. "No." and "A12" become "No.A12".
                            archiveCell.Value = Convert.ToString(archiveCell.Value) + Convert.ToString(sourceCell.Value);
                        }
                        else
                        {
                            // Overwrites the template cell with the source value converted to
                            // text.
                            archiveCell.Value = Convert.ToString(sourceCell.Value);
                        }
                    }
                }
            }
        }

        private void NewRowBtn_Click(object sender, EventArgs e)
        {
            // The grid does not let the user add rows itself, so new blank rows come from this
            // button or from copying.
            InsertArchiveDgv.Rows.Add();
        }

        private void DeleteRowBtn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Dr in InsertArchiveDgv.SelectedRows)
            {
                InsertArchiveDgv.Rows.Remove(Dr);
            }
            // Button state follows whatever selection remains after removal.
            if(InsertArchiveDgv.SelectedRows.Count == 0)
            {
                CopyRowBtn.Enabled = false;
                DeleteRowBtn.Enabled = false;
            }
            else
            {
                CopyRowBtn.Enabled = true;
                DeleteRowBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Appends one new row per selected row, copying its row number, checkboxes and source
        /// column; the template column is set one past the column of the row just above the new
        /// row. With the last row on "C" and two rows selected, the copies get "D" and then "E".
        /// </summary>
        private void CopyRowBtn_Click(object sender, EventArgs e)
        {
            if(InsertArchiveDgv.SelectedRows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("复制增加前需要先选定一行或多行。"
                            , Properties.Resources.Caption
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                return;
            }
            foreach (DataGridViewRow Dr in InsertArchiveDgv.SelectedRows)
            {
                int nInsertDgvLastIndex = InsertArchiveDgv.Rows.Add();
                (InsertArchiveDgv.Rows[nInsertDgvLastIndex].Cells[nTempletRowNo] as DataGridViewTextBoxCell).Value 
                    = (Dr.Cells[nTempletRowNo] as DataGridViewTextBoxCell).Value;
                // When the row above has no template column, the new row's column is left empty.
                if ((InsertArchiveDgv.Rows[nInsertDgvLastIndex-1].Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value != null)
                {
                    if (nInsertDgvLastIndex >= 1)
                    {
                        (InsertArchiveDgv.Rows[nInsertDgvLastIndex].Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value 
                            = ETManager.GetColumnNameByNum(ETManager.GetColumnNumByName((InsertArchiveDgv.Rows[nInsertDgvLastIndex-1].Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value.ToString().Trim()) + 1);
                    }
                    else
                    {
                        (InsertArchiveDgv.Rows[nInsertDgvLastIndex].Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value 
                            = ETManager.GetColumnNameByNum(ETManager.GetColumnNumByName((Dr.Cells[nTempletColumnNo] as DataGridViewTextBoxCell).Value.ToString().Trim()) + 1);
                    }
                }
                (InsertArchiveDgv.Rows[nInsertDgvLastIndex].Cells[nInsertRowNo] as DataGridViewCheckBoxCell).Value = (Dr.Cells[nInsertRowNo] as DataGridViewCheckBoxCell).Value;
                (InsertArchiveDgv.Rows[nInsertDgvLastIndex].Cells[nDataAppend] as DataGridViewCheckBoxCell).Value = (Dr.Cells[nDataAppend] as DataGridViewCheckBoxCell).Value;
                (InsertArchiveDgv.Rows[nInsertDgvLastIndex].Cells[nSourceColumnNo] as DataGridViewTextBoxCell).Value = (Dr.Cells[nSourceColumnNo] as DataGridViewTextBoxCell).Value;
            }
        }

        /// <summary>
        /// Copy and delete are enabled only while at least one whole row is selected.
        /// </summary>
        private void InsertArchiveDgv_Click(object sender, EventArgs e)
        {
            if(InsertArchiveDgv.SelectedRows.Count == 0)
            {
                CopyRowBtn.Enabled = false;
                DeleteRowBtn.Enabled = false;
            }
            else
            {
                CopyRowBtn.Enabled = true;
                DeleteRowBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Checks edits as they leave a cell: the two column-letter columns accept only ASCII
        /// letters, the row column only ASCII digits; empty text passes here and is rejected later
        /// by the create click. Setting Cancel keeps focus in the bad cell.
        /// </summary>
        private void InsertArchiveDgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (InsertArchiveDgv.Rows[e.RowIndex].IsNewRow) { return; }

            // The column is taken from the grid's current cell, not from the event arguments.
            if ((InsertArchiveDgv.CurrentCellAddress.X == nTempletColumnNo) || InsertArchiveDgv.CurrentCellAddress.X == nSourceColumnNo)
            {
                if ((e.FormattedValue != null) && (e.FormattedValue.ToString().Length > 0))
                {
                    string strBuf = e.FormattedValue.ToString();
                    for (int i = 0; i < strBuf.Length; i++)
                    {
                        if (!((strBuf[i] >= 'a' && strBuf[i] <= 'z') || (strBuf[i] >= 'A' && strBuf[i] <= 'Z')))
                        {
                            e.Cancel = true;
                            MessageBox.Show("Excel表格列序号只能接受字符，如a或A表示第一列",
                                NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    }
                }
            }
            if (InsertArchiveDgv.CurrentCellAddress.X == nTempletRowNo)
            {
                if ((e.FormattedValue != null) && (e.FormattedValue.ToString().Length > 0))
                {
                    string strBuf = e.FormattedValue.ToString();
                    for (int i = 0; i < strBuf.Length; i++)
                    {
                        if (!(strBuf[i] >= '0' && strBuf[i] <= '9'))
                        {
                            e.Cancel = true;
                            MessageBox.Show("Excel表格行序号只能接受数字，如1表示第一行",
                                NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when present, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the grid's column order here fixes the indexes held in the constants,
        /// and the combo boxes use DropDownList so their text is always one of the "index: name"
        /// items that SplitGetNo parses.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DataRowEndNoTbx = new System.Windows.Forms.TextBox();
            this.DataRowStartNoTbx = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.RefreshParamBtn = new System.Windows.Forms.Button();
            this.ArchiveWsNameCbx = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TempletCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TempletWSCmb = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DataSourceCbx = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SourceWsCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.InsertArchiveDgv = new System.Windows.Forms.DataGridView();
            this.ArchivePosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InsertNo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CombinationData = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DataSourceCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateFileBtn = new System.Windows.Forms.Button();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.NewRowBtn = new System.Windows.Forms.Button();
            this.CopyRowBtn = new System.Windows.Forms.Button();
            this.DeleteRowBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InsertArchiveDgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DataRowEndNoTbx);
            this.groupBox1.Controls.Add(this.DataRowStartNoTbx);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.RefreshParamBtn);
            this.groupBox1.Controls.Add(this.ArchiveWsNameCbx);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.TempletCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TempletWSCmb);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.DataSourceCbx);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SourceWsCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1339, 242);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // DataRowEndNoTbx
            // 
            this.DataRowEndNoTbx.Location = new System.Drawing.Point(851, 78);
            this.DataRowEndNoTbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.DataRowEndNoTbx.Name = "DataRowEndNoTbx";
            this.DataRowEndNoTbx.Size = new System.Drawing.Size(468, 38);
            this.DataRowEndNoTbx.TabIndex = 20;
            // 
            // DataRowStartNoTbx
            // 
            this.DataRowStartNoTbx.Location = new System.Drawing.Point(188, 78);
            this.DataRowStartNoTbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.DataRowStartNoTbx.Name = "DataRowStartNoTbx";
            this.DataRowStartNoTbx.Size = new System.Drawing.Size(468, 38);
            this.DataRowStartNoTbx.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(674, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(161, 27);
            this.label8.TabIndex = 17;
            this.label8.Text = "数据结束行:";
            // 
            // RefreshParamBtn
            // 
            this.RefreshParamBtn.Location = new System.Drawing.Point(1115, 170);
            this.RefreshParamBtn.Name = "RefreshParamBtn";
            this.RefreshParamBtn.Size = new System.Drawing.Size(205, 58);
            this.RefreshParamBtn.TabIndex = 3;
            this.RefreshParamBtn.Text = "刷新参数(&R)";
            this.RefreshParamBtn.UseVisualStyleBackColor = true;
            this.RefreshParamBtn.Click += new System.EventHandler(this.RefreshParamBtn_Click);
            // 
            // ArchiveWsNameCbx
            // 
            this.ArchiveWsNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ArchiveWsNameCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ArchiveWsNameCbx.FormattingEnabled = true;
            this.ArchiveWsNameCbx.ItemHeight = 27;
            this.ArchiveWsNameCbx.Location = new System.Drawing.Point(188, 124);
            this.ArchiveWsNameCbx.Name = "ArchiveWsNameCbx";
            this.ArchiveWsNameCbx.Size = new System.Drawing.Size(468, 35);
            this.ArchiveWsNameCbx.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(161, 27);
            this.label7.TabIndex = 14;
            this.label7.Text = "设置归档名:";
            // 
            // TempletCbx
            // 
            this.TempletCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TempletCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TempletCbx.FormattingEnabled = true;
            this.TempletCbx.ItemHeight = 27;
            this.TempletCbx.Location = new System.Drawing.Point(851, 124);
            this.TempletCbx.Name = "TempletCbx";
            this.TempletCbx.Size = new System.Drawing.Size(468, 35);
            this.TempletCbx.TabIndex = 12;
            this.TempletCbx.SelectedIndexChanged += new System.EventHandler(this.TempletCbx_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(161, 27);
            this.label4.TabIndex = 11;
            this.label4.Text = "选择模板表:";
            // 
            // TempletWSCmb
            // 
            this.TempletWSCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TempletWSCmb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TempletWSCmb.FormattingEnabled = true;
            this.TempletWSCmb.ItemHeight = 27;
            this.TempletWSCmb.Location = new System.Drawing.Point(188, 172);
            this.TempletWSCmb.Name = "TempletWSCmb";
            this.TempletWSCmb.Size = new System.Drawing.Size(468, 35);
            this.TempletWSCmb.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(674, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 27);
            this.label5.TabIndex = 9;
            this.label5.Text = "选择模板:";
            // 
            // DataSourceCbx
            // 
            this.DataSourceCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataSourceCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DataSourceCbx.FormattingEnabled = true;
            this.DataSourceCbx.ItemHeight = 27;
            this.DataSourceCbx.Location = new System.Drawing.Point(188, 32);
            this.DataSourceCbx.Name = "DataSourceCbx";
            this.DataSourceCbx.Size = new System.Drawing.Size(468, 35);
            this.DataSourceCbx.TabIndex = 8;
            this.DataSourceCbx.SelectedIndexChanged += new System.EventHandler(this.DataSourceCbx_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 27);
            this.label3.TabIndex = 6;
            this.label3.Text = "数据起始行:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(674, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 27);
            this.label2.TabIndex = 5;
            this.label2.Text = "选择源表格:";
            // 
            // SourceWsCbx
            // 
            this.SourceWsCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWsCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SourceWsCbx.FormattingEnabled = true;
            this.SourceWsCbx.ItemHeight = 27;
            this.SourceWsCbx.Location = new System.Drawing.Point(851, 32);
            this.SourceWsCbx.Name = "SourceWsCbx";
            this.SourceWsCbx.Size = new System.Drawing.Size(468, 35);
            this.SourceWsCbx.TabIndex = 4;
            this.SourceWsCbx.SelectedIndexChanged += new System.EventHandler(this.SourceWsCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择源文件:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.InsertArchiveDgv);
            this.groupBox2.Location = new System.Drawing.Point(12, 266);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1342, 432);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "具体方案";
            // 
            // InsertArchiveDgv
            // 
            this.InsertArchiveDgv.AllowUserToAddRows = false;
            this.InsertArchiveDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InsertArchiveDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ArchivePosition,
            this.Column1,
            this.InsertNo,
            this.CombinationData,
            this.DataSourceCol});
            this.InsertArchiveDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InsertArchiveDgv.Location = new System.Drawing.Point(3, 34);
            this.InsertArchiveDgv.Name = "InsertArchiveDgv";
            this.InsertArchiveDgv.RowHeadersWidth = 92;
            this.InsertArchiveDgv.RowTemplate.Height = 40;
            this.InsertArchiveDgv.Size = new System.Drawing.Size(1336, 395);
            this.InsertArchiveDgv.TabIndex = 2;
            this.InsertArchiveDgv.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.InsertArchiveDgv_CellValidating);
            this.InsertArchiveDgv.Click += new System.EventHandler(this.InsertArchiveDgv_Click);
            // 
            // ArchivePosition
            // 
            this.ArchivePosition.HeaderText = "档案数据行(1、2、3...)";
            this.ArchivePosition.MinimumWidth = 11;
            this.ArchivePosition.Name = "ArchivePosition";
            this.ArchivePosition.Width = 200;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "档案数据列（A、B、C...）";
            this.Column1.MinimumWidth = 11;
            this.Column1.Name = "Column1";
            this.Column1.Width = 200;
            // 
            // InsertNo
            // 
            this.InsertNo.HeaderText = "插入序号";
            this.InsertNo.MinimumWidth = 11;
            this.InsertNo.Name = "InsertNo";
            this.InsertNo.Width = 130;
            // 
            // CombinationData
            // 
            this.CombinationData.HeaderText = "组合数据";
            this.CombinationData.MinimumWidth = 11;
            this.CombinationData.Name = "CombinationData";
            this.CombinationData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CombinationData.Width = 130;
            // 
            // DataSourceCol
            // 
            this.DataSourceCol.HeaderText = "数据源待插入的列(A、B、C...)";
            this.DataSourceCol.MinimumWidth = 11;
            this.DataSourceCol.Name = "DataSourceCol";
            this.DataSourceCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DataSourceCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataSourceCol.Width = 500;
            // 
            // CreateFileBtn
            // 
            this.CreateFileBtn.Location = new System.Drawing.Point(1150, 717);
            this.CreateFileBtn.Name = "CreateFileBtn";
            this.CreateFileBtn.Size = new System.Drawing.Size(205, 58);
            this.CreateFileBtn.TabIndex = 2;
            this.CreateFileBtn.Text = "创建档案(&A)";
            this.CreateFileBtn.UseVisualStyleBackColor = true;
            this.CreateFileBtn.Click += new System.EventHandler(this.CreateFileBtn_Click);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // NewRowBtn
            // 
            this.NewRowBtn.Location = new System.Drawing.Point(16, 717);
            this.NewRowBtn.Name = "NewRowBtn";
            this.NewRowBtn.Size = new System.Drawing.Size(205, 58);
            this.NewRowBtn.TabIndex = 3;
            this.NewRowBtn.Text = "新建行（&N）";
            this.NewRowBtn.UseVisualStyleBackColor = true;
            this.NewRowBtn.Click += new System.EventHandler(this.NewRowBtn_Click);
            // 
            // CopyRowBtn
            // 
            this.CopyRowBtn.Location = new System.Drawing.Point(227, 717);
            this.CopyRowBtn.Name = "CopyRowBtn";
            this.CopyRowBtn.Size = new System.Drawing.Size(205, 58);
            this.CopyRowBtn.TabIndex = 4;
            this.CopyRowBtn.Text = "复制行(&C)";
            this.CopyRowBtn.UseVisualStyleBackColor = true;
            this.CopyRowBtn.Click += new System.EventHandler(this.CopyRowBtn_Click);
            // 
            // DeleteRowBtn
            // 
            this.DeleteRowBtn.Location = new System.Drawing.Point(439, 717);
            this.DeleteRowBtn.Name = "DeleteRowBtn";
            this.DeleteRowBtn.Size = new System.Drawing.Size(205, 58);
            this.DeleteRowBtn.TabIndex = 5;
            this.DeleteRowBtn.Text = "删除行(&D)";
            this.DeleteRowBtn.UseVisualStyleBackColor = true;
            this.DeleteRowBtn.Click += new System.EventHandler(this.DeleteRowBtn_Click);
            // 
            // RowArchivesFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1367, 780);
            this.Controls.Add(this.DeleteRowBtn);
            this.Controls.Add(this.CopyRowBtn);
            this.Controls.Add(this.NewRowBtn);
            this.Controls.Add(this.CreateFileBtn);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RowArchivesFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一行一档";
            this.Load += new System.EventHandler(this.RowArchivesFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InsertArchiveDgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null unless components are added to it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SourceWsCbx;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView InsertArchiveDgv;
        private System.Windows.Forms.Button CreateFileBtn;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox DataSourceCbx;
        private System.Windows.Forms.ComboBox TempletCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox TempletWSCmb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button RefreshParamBtn;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Items read "letters-title"; the letters pick the column whose value names each new
        /// sheet.
        /// </summary>
        private System.Windows.Forms.ComboBox ArchiveWsNameCbx;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArchivePosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn InsertNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CombinationData;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataSourceCol;
        private System.Windows.Forms.Button DeleteRowBtn;
        private System.Windows.Forms.Button CopyRowBtn;
        private System.Windows.Forms.Button NewRowBtn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox DataRowEndNoTbx;
        private System.Windows.Forms.TextBox DataRowStartNoTbx;
    }
}
