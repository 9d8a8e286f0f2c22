namespace NortaBex
{
    partial class GroupArchiveFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NortaBex.GroupArchiveFrm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SourceDataStartRowTbx = new System.Windows.Forms.TextBox();
            this.SourceDataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ArchiveNameColumnCbx = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.RefreshParamBtn = new System.Windows.Forms.Button();
            this.TemplateWsCbx = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TemplateWbCbx = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.HeadInGroupBtn = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.HeadOutOfGroupBtn = new System.Windows.Forms.RadioButton();
            this.GroupHeadManIndicateValueCbx = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.StyleIndicateColumnCbx = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.GroupIndicateColumnCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SourceWsCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SourceWbCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CreateArchiveSchemeDgv = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateArchiveBtn = new System.Windows.Forms.Button();
            this.AddNewLineBtn = new System.Windows.Forms.Button();
            this.CopyLinesBtn = new System.Windows.Forms.Button();
            this.DeleteLinesBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CreateArchiveSchemeDgv)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SourceDataStartRowTbx);
            this.groupBox1.Controls.Add(this.SourceDataEndRowTbx);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.ArchiveNameColumnCbx);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.RefreshParamBtn);
            this.groupBox1.Controls.Add(this.TemplateWsCbx);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TemplateWbCbx);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.HeadInGroupBtn);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.HeadOutOfGroupBtn);
            this.groupBox1.Controls.Add(this.GroupHeadManIndicateValueCbx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.StyleIndicateColumnCbx);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.GroupIndicateColumnCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.SourceWsCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SourceWbCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(1020, 169);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // SourceDataStartRowTbx
            // 
            this.SourceDataStartRowTbx.Location = new System.Drawing.Point(867, 22);
            this.SourceDataStartRowTbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceDataStartRowTbx.Name = "SourceDataStartRowTbx";
            this.SourceDataStartRowTbx.Size = new System.Drawing.Size(148, 28);
            this.SourceDataStartRowTbx.TabIndex = 24;
            this.SourceDataStartRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.SourceDataStartRowTbx_Validating);
            // 
            // SourceDataEndRowTbx
            // 
            this.SourceDataEndRowTbx.Location = new System.Drawing.Point(109, 53);
            this.SourceDataEndRowTbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceDataEndRowTbx.Name = "SourceDataEndRowTbx";
            this.SourceDataEndRowTbx.Size = new System.Drawing.Size(147, 28);
            this.SourceDataEndRowTbx.TabIndex = 23;
            this.SourceDataEndRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.SourceDataEndRowTbx_Validating);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 55);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 18);
            this.label12.TabIndex = 22;
            this.label12.Text = "数据终止行：";
            // 
            // ArchiveNameColumnCbx
            // 
            this.ArchiveNameColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ArchiveNameColumnCbx.FormattingEnabled = true;
            this.ArchiveNameColumnCbx.Location = new System.Drawing.Point(751, 81);
            this.ArchiveNameColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.ArchiveNameColumnCbx.Name = "ArchiveNameColumnCbx";
            this.ArchiveNameColumnCbx.Size = new System.Drawing.Size(264, 26);
            this.ArchiveNameColumnCbx.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(645, 84);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(116, 18);
            this.label11.TabIndex = 20;
            this.label11.Text = "设置归档名：";
            // 
            // RefreshParamBtn
            // 
            this.RefreshParamBtn.Location = new System.Drawing.Point(880, 121);
            this.RefreshParamBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RefreshParamBtn.Name = "RefreshParamBtn";
            this.RefreshParamBtn.Size = new System.Drawing.Size(134, 40);
            this.RefreshParamBtn.TabIndex = 2;
            this.RefreshParamBtn.Text = "刷新参数(&R)";
            this.RefreshParamBtn.UseVisualStyleBackColor = true;
            this.RefreshParamBtn.Click += new System.EventHandler(this.RefreshParamBtn_Click);
            // 
            // TemplateWsCbx
            // 
            this.TemplateWsCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TemplateWsCbx.FormattingEnabled = true;
            this.TemplateWsCbx.Location = new System.Drawing.Point(489, 131);
            this.TemplateWsCbx.Margin = new System.Windows.Forms.Padding(2);
            this.TemplateWsCbx.Name = "TemplateWsCbx";
            this.TemplateWsCbx.Size = new System.Drawing.Size(264, 26);
            this.TemplateWsCbx.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(383, 133);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 18);
            this.label9.TabIndex = 18;
            this.label9.Text = "模板表格：";
            // 
            // TemplateWbCbx
            // 
            this.TemplateWbCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TemplateWbCbx.FormattingEnabled = true;
            this.TemplateWbCbx.Location = new System.Drawing.Point(109, 130);
            this.TemplateWbCbx.Margin = new System.Windows.Forms.Padding(2);
            this.TemplateWbCbx.Name = "TemplateWbCbx";
            this.TemplateWbCbx.Size = new System.Drawing.Size(264, 26);
            this.TemplateWbCbx.TabIndex = 17;
            this.TemplateWbCbx.SelectedIndexChanged += new System.EventHandler(this.TemplateWbCbx_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 133);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 18);
            this.label10.TabIndex = 16;
            this.label10.Text = "模板文件：";
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(8, 115);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1006, 1);
            this.label8.TabIndex = 15;
            // 
            // HeadInGroupBtn
            // 
            this.HeadInGroupBtn.AutoSize = true;
            this.HeadInGroupBtn.Location = new System.Drawing.Point(544, 85);
            this.HeadInGroupBtn.Margin = new System.Windows.Forms.Padding(2);
            this.HeadInGroupBtn.Name = "HeadInGroupBtn";
            this.HeadInGroupBtn.Size = new System.Drawing.Size(51, 22);
            this.HeadInGroupBtn.TabIndex = 14;
            this.HeadInGroupBtn.TabStop = true;
            this.HeadInGroupBtn.Text = "否";
            this.HeadInGroupBtn.UseVisualStyleBackColor = true;
            this.HeadInGroupBtn.CheckedChanged += new System.EventHandler(this.HeadInGroupBtn_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(264, 85);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(224, 18);
            this.label7.TabIndex = 13;
            this.label7.Text = "组长是否独立于组员之外：";
            // 
            // HeadOutOfGroupBtn
            // 
            this.HeadOutOfGroupBtn.AutoSize = true;
            this.HeadOutOfGroupBtn.Location = new System.Drawing.Point(489, 85);
            this.HeadOutOfGroupBtn.Margin = new System.Windows.Forms.Padding(2);
            this.HeadOutOfGroupBtn.Name = "HeadOutOfGroupBtn";
            this.HeadOutOfGroupBtn.Size = new System.Drawing.Size(51, 22);
            this.HeadOutOfGroupBtn.TabIndex = 12;
            this.HeadOutOfGroupBtn.TabStop = true;
            this.HeadOutOfGroupBtn.Text = "是";
            this.HeadOutOfGroupBtn.UseVisualStyleBackColor = true;
            this.HeadOutOfGroupBtn.CheckedChanged += new System.EventHandler(this.HeadOutOfGroupBtn_CheckedChanged);
            // 
            // GroupHeadManIndicateValueCbx
            // 
            this.GroupHeadManIndicateValueCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupHeadManIndicateValueCbx.FormattingEnabled = true;
            this.GroupHeadManIndicateValueCbx.Location = new System.Drawing.Point(109, 85);
            this.GroupHeadManIndicateValueCbx.Margin = new System.Windows.Forms.Padding(2);
            this.GroupHeadManIndicateValueCbx.Name = "GroupHeadManIndicateValueCbx";
            this.GroupHeadManIndicateValueCbx.Size = new System.Drawing.Size(147, 26);
            this.GroupHeadManIndicateValueCbx.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 89);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 18);
            this.label6.TabIndex = 10;
            this.label6.Text = "组长标志值：";
            // 
            // StyleIndicateColumnCbx
            // 
            this.StyleIndicateColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleIndicateColumnCbx.FormattingEnabled = true;
            this.StyleIndicateColumnCbx.Location = new System.Drawing.Point(751, 52);
            this.StyleIndicateColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.StyleIndicateColumnCbx.Name = "StyleIndicateColumnCbx";
            this.StyleIndicateColumnCbx.Size = new System.Drawing.Size(264, 26);
            this.StyleIndicateColumnCbx.TabIndex = 9;
            this.StyleIndicateColumnCbx.SelectedIndexChanged += new System.EventHandler(this.StyleIndicateColumnCbx_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(645, 53);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 18);
            this.label5.TabIndex = 8;
            this.label5.Text = "组内分类列：";
            // 
            // GroupIndicateColumnCbx
            // 
            this.GroupIndicateColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupIndicateColumnCbx.FormattingEnabled = true;
            this.GroupIndicateColumnCbx.Location = new System.Drawing.Point(372, 52);
            this.GroupIndicateColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.GroupIndicateColumnCbx.Name = "GroupIndicateColumnCbx";
            this.GroupIndicateColumnCbx.Size = new System.Drawing.Size(264, 26);
            this.GroupIndicateColumnCbx.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(266, 53);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "选择组标志：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(764, 25);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "数据起始行：";
            // 
            // SourceWsCbx
            // 
            this.SourceWsCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWsCbx.FormattingEnabled = true;
            this.SourceWsCbx.Location = new System.Drawing.Point(489, 22);
            this.SourceWsCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceWsCbx.Name = "SourceWsCbx";
            this.SourceWsCbx.Size = new System.Drawing.Size(264, 26);
            this.SourceWsCbx.TabIndex = 3;
            this.SourceWsCbx.SelectionChangeCommitted += new System.EventHandler(this.SourceWsCbx_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(383, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "选择源表格：";
            // 
            // SourceWbCbx
            // 
            this.SourceWbCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWbCbx.FormattingEnabled = true;
            this.SourceWbCbx.Location = new System.Drawing.Point(109, 22);
            this.SourceWbCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceWbCbx.Name = "SourceWbCbx";
            this.SourceWbCbx.Size = new System.Drawing.Size(264, 26);
            this.SourceWbCbx.TabIndex = 1;
            this.SourceWbCbx.SelectedIndexChanged += new System.EventHandler(this.SourceWbCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择源文件:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CreateArchiveSchemeDgv);
            this.groupBox2.Location = new System.Drawing.Point(8, 181);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(1020, 410);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "生成方案";
            // 
            // CreateArchiveSchemeDgv
            // 
            this.CreateArchiveSchemeDgv.AllowUserToAddRows = false;
            this.CreateArchiveSchemeDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CreateArchiveSchemeDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.CreateArchiveSchemeDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CreateArchiveSchemeDgv.Location = new System.Drawing.Point(2, 23);
            this.CreateArchiveSchemeDgv.Margin = new System.Windows.Forms.Padding(2);
            this.CreateArchiveSchemeDgv.Name = "CreateArchiveSchemeDgv";
            this.CreateArchiveSchemeDgv.RowHeadersWidth = 92;
            this.CreateArchiveSchemeDgv.RowTemplate.Height = 40;
            this.CreateArchiveSchemeDgv.Size = new System.Drawing.Size(1016, 385);
            this.CreateArchiveSchemeDgv.TabIndex = 0;
            this.CreateArchiveSchemeDgv.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CreateArchiveSchemeDgv_CellValidating);
            this.CreateArchiveSchemeDgv.Click += new System.EventHandler(this.CreateArchiveSchemeDgv_Click);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.HeaderText = "组内循环信息";
            this.Column1.MinimumWidth = 11;
            this.Column1.Name = "Column1";
            this.Column1.Width = 77;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column2.HeaderText = "档案模板行（1、2或5-8、3-9...）";
            this.Column2.MinimumWidth = 11;
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 158;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "档案模板列(A、B、C...)";
            this.Column3.MinimumWidth = 11;
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 225;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "插入序号";
            this.Column4.MinimumWidth = 11;
            this.Column4.Name = "Column4";
            this.Column4.Width = 225;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "数据追加";
            this.Column5.MinimumWidth = 11;
            this.Column5.Name = "Column5";
            this.Column5.Width = 225;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "数据源列(A、B、C...)";
            this.Column6.MinimumWidth = 11;
            this.Column6.Name = "Column6";
            this.Column6.Width = 225;
            // 
            // CreateArchiveBtn
            // 
            this.CreateArchiveBtn.Location = new System.Drawing.Point(894, 604);
            this.CreateArchiveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.CreateArchiveBtn.Name = "CreateArchiveBtn";
            this.CreateArchiveBtn.Size = new System.Drawing.Size(134, 40);
            this.CreateArchiveBtn.TabIndex = 3;
            this.CreateArchiveBtn.Text = "生成档案(&C)";
            this.CreateArchiveBtn.UseVisualStyleBackColor = true;
            this.CreateArchiveBtn.Click += new System.EventHandler(this.CreateArchiveBtn_Click);
            // 
            // AddNewLineBtn
            // 
            this.AddNewLineBtn.Location = new System.Drawing.Point(8, 604);
            this.AddNewLineBtn.Margin = new System.Windows.Forms.Padding(2);
            this.AddNewLineBtn.Name = "AddNewLineBtn";
            this.AddNewLineBtn.Size = new System.Drawing.Size(134, 40);
            this.AddNewLineBtn.TabIndex = 4;
            this.AddNewLineBtn.Text = "新增行(&N)";
            this.AddNewLineBtn.UseVisualStyleBackColor = true;
            this.AddNewLineBtn.Click += new System.EventHandler(this.AddNewLineBtn_Click);
            // 
            // CopyLinesBtn
            // 
            this.CopyLinesBtn.Location = new System.Drawing.Point(152, 604);
            this.CopyLinesBtn.Margin = new System.Windows.Forms.Padding(2);
            this.CopyLinesBtn.Name = "CopyLinesBtn";
            this.CopyLinesBtn.Size = new System.Drawing.Size(134, 40);
            this.CopyLinesBtn.TabIndex = 5;
            this.CopyLinesBtn.Text = "复制行(&C)";
            this.CopyLinesBtn.UseVisualStyleBackColor = true;
            this.CopyLinesBtn.Click += new System.EventHandler(this.CopyLinesBtn_Click);
            // 
            // DeleteLinesBtn
            // 
            this.DeleteLinesBtn.Location = new System.Drawing.Point(298, 604);
            this.DeleteLinesBtn.Margin = new System.Windows.Forms.Padding(2);
            this.DeleteLinesBtn.Name = "DeleteLinesBtn";
            this.DeleteLinesBtn.Size = new System.Drawing.Size(134, 40);
            this.DeleteLinesBtn.TabIndex = 6;
            this.DeleteLinesBtn.Text = "删除行(&D)";
            this.DeleteLinesBtn.UseVisualStyleBackColor = true;
            this.DeleteLinesBtn.Click += new System.EventHandler(this.DeleteLinesBtn_Click);
            // 
            // GroupArchiveFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1035, 652);
            this.Controls.Add(this.DeleteLinesBtn);
            this.Controls.Add(this.CopyLinesBtn);
            this.Controls.Add(this.AddNewLineBtn);
            this.Controls.Add(this.CreateArchiveBtn);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupArchiveFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一组一档";
            this.Load += new System.EventHandler(this.GroupArchiveFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CreateArchiveSchemeDgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SourceWbCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SourceWsCbx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox GroupHeadManIndicateValueCbx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox StyleIndicateColumnCbx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox GroupIndicateColumnCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton HeadOutOfGroupBtn;
        private System.Windows.Forms.RadioButton HeadInGroupBtn;
        private System.Windows.Forms.ComboBox TemplateWsCbx;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox TemplateWbCbx;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView CreateArchiveSchemeDgv;
        private System.Windows.Forms.Button RefreshParamBtn;
        private System.Windows.Forms.Button CreateArchiveBtn;
        private System.Windows.Forms.ComboBox ArchiveNameColumnCbx;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.Button AddNewLineBtn;
        private System.Windows.Forms.Button CopyLinesBtn;
        private System.Windows.Forms.Button DeleteLinesBtn;
        private System.Windows.Forms.TextBox SourceDataEndRowTbx;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox SourceDataStartRowTbx;

    }
}
