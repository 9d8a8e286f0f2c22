namespace NortaBex
{
    partial class RecordDivideFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GetFilePathName = new System.Windows.Forms.Button();
            this.cbCreateFilePathName = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbTitleNo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mrAllRemoveBtn = new System.Windows.Forms.Button();
            this.mrRemoveBtn = new System.Windows.Forms.Button();
            this.mrAllAddBtn = new System.Windows.Forms.Button();
            this.mrAddBtn = new System.Windows.Forms.Button();
            this.lbSelectColumnsForMerge = new System.Windows.Forms.ListBox();
            this.lbSourceColumnsForMerge = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cfAllRemoveBtn = new System.Windows.Forms.Button();
            this.cfRemoveBtn = new System.Windows.Forms.Button();
            this.cfAllAddBtn = new System.Windows.Forms.Button();
            this.cfAddBtn = new System.Windows.Forms.Button();
            this.lbSelectColumnsForCreateFile = new System.Windows.Forms.ListBox();
            this.lbSourceColumnsForCreateFile = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbWorksheet = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbGroupDivisionColumn = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbWorkbookPathName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RefreshParamBtn = new System.Windows.Forms.Button();
            this.TryCreateFileBtn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.33501F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.66499F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1274, 712);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Controls.Add(this.GetFilePathName);
            this.groupBox1.Controls.Add(this.cbCreateFilePathName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cbTitleNo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbWorksheet);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbGroupDivisionColumn);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbWorkbookPathName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1268, 630);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数配置";
            // 
            // GetFilePathName
            // 
            this.GetFilePathName.Location = new System.Drawing.Point(1047, 133);
            this.GetFilePathName.Name = "GetFilePathName";
            this.GetFilePathName.Size = new System.Drawing.Size(200, 50);
            this.GetFilePathName.TabIndex = 10;
            this.GetFilePathName.Text = "文件另存为(&S)";
            this.GetFilePathName.UseVisualStyleBackColor = true;
            this.GetFilePathName.Click += new System.EventHandler(this.GetFilePathName_Click);
            // 
            // cbCreateFilePathName
            // 
            this.cbCreateFilePathName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCreateFilePathName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCreateFilePathName.FormattingEnabled = true;
            this.cbCreateFilePathName.Location = new System.Drawing.Point(205, 135);
            this.cbCreateFilePathName.Name = "cbCreateFilePathName";
            this.cbCreateFilePathName.Size = new System.Drawing.Size(820, 35);
            this.cbCreateFilePathName.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(201, 27);
            this.label6.TabIndex = 8;
            this.label6.Text = "生成文件路径：";
            // 
            // cbTitleNo
            // 
            this.cbTitleNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTitleNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbTitleNo.FormattingEnabled = true;
            this.cbTitleNo.Location = new System.Drawing.Point(237, 81);
            this.cbTitleNo.Name = "cbTitleNo";
            this.cbTitleNo.Size = new System.Drawing.Size(208, 35);
            this.cbTitleNo.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(228, 27);
            this.label5.TabIndex = 4;
            this.label5.Text = "选择标题行序号：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mrAllRemoveBtn);
            this.groupBox3.Controls.Add(this.mrRemoveBtn);
            this.groupBox3.Controls.Add(this.mrAllAddBtn);
            this.groupBox3.Controls.Add(this.mrAddBtn);
            this.groupBox3.Controls.Add(this.lbSelectColumnsForMerge);
            this.groupBox3.Controls.Add(this.lbSourceColumnsForMerge);
            this.groupBox3.Location = new System.Drawing.Point(646, 214);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(613, 406);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选择按组合并列";
            // 
            // mrAllRemoveBtn
            // 
            this.mrAllRemoveBtn.Location = new System.Drawing.Point(277, 315);
            this.mrAllRemoveBtn.Name = "mrAllRemoveBtn";
            this.mrAllRemoveBtn.Size = new System.Drawing.Size(58, 48);
            this.mrAllRemoveBtn.TabIndex = 4;
            this.mrAllRemoveBtn.Text = "<<";
            this.mrAllRemoveBtn.UseVisualStyleBackColor = true;
            this.mrAllRemoveBtn.Click += new System.EventHandler(this.mrAllRemoveBtn_Click);
            // 
            // mrRemoveBtn
            // 
            this.mrRemoveBtn.Location = new System.Drawing.Point(277, 130);
            this.mrRemoveBtn.Name = "mrRemoveBtn";
            this.mrRemoveBtn.Size = new System.Drawing.Size(58, 48);
            this.mrRemoveBtn.TabIndex = 2;
            this.mrRemoveBtn.Text = "<";
            this.mrRemoveBtn.UseVisualStyleBackColor = true;
            this.mrRemoveBtn.Click += new System.EventHandler(this.mrRemoveBtn_Click);
            // 
            // mrAllAddBtn
            // 
            this.mrAllAddBtn.Location = new System.Drawing.Point(277, 248);
            this.mrAllAddBtn.Name = "mrAllAddBtn";
            this.mrAllAddBtn.Size = new System.Drawing.Size(58, 48);
            this.mrAllAddBtn.TabIndex = 3;
            this.mrAllAddBtn.Text = ">>";
            this.mrAllAddBtn.UseVisualStyleBackColor = true;
            this.mrAllAddBtn.Click += new System.EventHandler(this.mrAllAddBtn_Click);
            // 
            // mrAddBtn
            // 
            this.mrAddBtn.Location = new System.Drawing.Point(277, 65);
            this.mrAddBtn.Name = "mrAddBtn";
            this.mrAddBtn.Size = new System.Drawing.Size(58, 48);
            this.mrAddBtn.TabIndex = 1;
            this.mrAddBtn.Text = ">";
            this.mrAddBtn.UseVisualStyleBackColor = true;
            this.mrAddBtn.Click += new System.EventHandler(this.mrAddBtn_Click);
            // 
            // lbSelectColumnsForMerge
            // 
            this.lbSelectColumnsForMerge.FormattingEnabled = true;
            this.lbSelectColumnsForMerge.ItemHeight = 27;
            this.lbSelectColumnsForMerge.Location = new System.Drawing.Point(344, 37);
            this.lbSelectColumnsForMerge.Name = "lbSelectColumnsForMerge";
            this.lbSelectColumnsForMerge.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSelectColumnsForMerge.Size = new System.Drawing.Size(259, 355);
            this.lbSelectColumnsForMerge.TabIndex = 5;
            // 
            // lbSourceColumnsForMerge
            // 
            this.lbSourceColumnsForMerge.FormattingEnabled = true;
            this.lbSourceColumnsForMerge.ItemHeight = 27;
            this.lbSourceColumnsForMerge.Location = new System.Drawing.Point(9, 37);
            this.lbSourceColumnsForMerge.Name = "lbSourceColumnsForMerge";
            this.lbSourceColumnsForMerge.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSourceColumnsForMerge.Size = new System.Drawing.Size(259, 355);
            this.lbSourceColumnsForMerge.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cfAllRemoveBtn);
            this.groupBox2.Controls.Add(this.cfRemoveBtn);
            this.groupBox2.Controls.Add(this.cfAllAddBtn);
            this.groupBox2.Controls.Add(this.cfAddBtn);
            this.groupBox2.Controls.Add(this.lbSelectColumnsForCreateFile);
            this.groupBox2.Controls.Add(this.lbSourceColumnsForCreateFile);
            this.groupBox2.Location = new System.Drawing.Point(14, 214);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(613, 406);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选择生成文件列";
            // 
            // cfAllRemoveBtn
            // 
            this.cfAllRemoveBtn.Location = new System.Drawing.Point(274, 319);
            this.cfAllRemoveBtn.Name = "cfAllRemoveBtn";
            this.cfAllRemoveBtn.Size = new System.Drawing.Size(58, 48);
            this.cfAllRemoveBtn.TabIndex = 4;
            this.cfAllRemoveBtn.Text = "<<";
            this.cfAllRemoveBtn.UseVisualStyleBackColor = true;
            this.cfAllRemoveBtn.Click += new System.EventHandler(this.cfAllRemoveBtn_Click);
            // 
            // cfRemoveBtn
            // 
            this.cfRemoveBtn.Location = new System.Drawing.Point(274, 134);
            this.cfRemoveBtn.Name = "cfRemoveBtn";
            this.cfRemoveBtn.Size = new System.Drawing.Size(58, 48);
            this.cfRemoveBtn.TabIndex = 2;
            this.cfRemoveBtn.Text = "<";
            this.cfRemoveBtn.UseVisualStyleBackColor = true;
            this.cfRemoveBtn.Click += new System.EventHandler(this.cfRemoveBtn_Click);
            // 
            // cfAllAddBtn
            // 
            this.cfAllAddBtn.Location = new System.Drawing.Point(274, 252);
            this.cfAllAddBtn.Name = "cfAllAddBtn";
            this.cfAllAddBtn.Size = new System.Drawing.Size(58, 48);
            this.cfAllAddBtn.TabIndex = 3;
            this.cfAllAddBtn.Text = ">>";
            this.cfAllAddBtn.UseVisualStyleBackColor = true;
            this.cfAllAddBtn.Click += new System.EventHandler(this.cfAllAddBtn_Click);
            // 
            // cfAddBtn
            // 
            this.cfAddBtn.Location = new System.Drawing.Point(274, 69);
            this.cfAddBtn.Name = "cfAddBtn";
            this.cfAddBtn.Size = new System.Drawing.Size(58, 48);
            this.cfAddBtn.TabIndex = 1;
            this.cfAddBtn.Text = ">";
            this.cfAddBtn.UseVisualStyleBackColor = true;
            this.cfAddBtn.Click += new System.EventHandler(this.cfAddBtn_Click);
            // 
            // lbSelectColumnsForCreateFile
            // 
            this.lbSelectColumnsForCreateFile.FormattingEnabled = true;
            this.lbSelectColumnsForCreateFile.ItemHeight = 27;
            this.lbSelectColumnsForCreateFile.Location = new System.Drawing.Point(341, 37);
            this.lbSelectColumnsForCreateFile.Name = "lbSelectColumnsForCreateFile";
            this.lbSelectColumnsForCreateFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSelectColumnsForCreateFile.Size = new System.Drawing.Size(259, 355);
            this.lbSelectColumnsForCreateFile.TabIndex = 5;
            // 
            // lbSourceColumnsForCreateFile
            // 
            this.lbSourceColumnsForCreateFile.FormattingEnabled = true;
            this.lbSourceColumnsForCreateFile.ItemHeight = 27;
            this.lbSourceColumnsForCreateFile.Location = new System.Drawing.Point(6, 37);
            this.lbSourceColumnsForCreateFile.Name = "lbSourceColumnsForCreateFile";
            this.lbSourceColumnsForCreateFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSourceColumnsForCreateFile.Size = new System.Drawing.Size(259, 355);
            this.lbSourceColumnsForCreateFile.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(14, 195);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1245, 2);
            this.label4.TabIndex = 11;
            this.label4.Text = "label4";
            // 
            // cbWorksheet
            // 
            this.cbWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWorksheet.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbWorksheet.FormattingEnabled = true;
            this.cbWorksheet.Location = new System.Drawing.Point(1017, 28);
            this.cbWorksheet.Name = "cbWorksheet";
            this.cbWorksheet.Size = new System.Drawing.Size(242, 35);
            this.cbWorksheet.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(907, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 27);
            this.label3.TabIndex = 2;
            this.label3.Text = "工作表：";
            // 
            // cbGroupDivisionColumn
            // 
            this.cbGroupDivisionColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupDivisionColumn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbGroupDivisionColumn.FormattingEnabled = true;
            this.cbGroupDivisionColumn.Location = new System.Drawing.Point(700, 81);
            this.cbGroupDivisionColumn.Name = "cbGroupDivisionColumn";
            this.cbGroupDivisionColumn.Size = new System.Drawing.Size(559, 35);
            this.cbGroupDivisionColumn.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(485, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(228, 27);
            this.label2.TabIndex = 6;
            this.label2.Text = "选择分组判别列：";
            // 
            // cbWorkbookPathName
            // 
            this.cbWorkbookPathName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWorkbookPathName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbWorkbookPathName.FormattingEnabled = true;
            this.cbWorkbookPathName.ItemHeight = 27;
            this.cbWorkbookPathName.Location = new System.Drawing.Point(116, 28);
            this.cbWorkbookPathName.Name = "cbWorkbookPathName";
            this.cbWorkbookPathName.Size = new System.Drawing.Size(764, 35);
            this.cbWorkbookPathName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "工作簿：";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.RefreshParamBtn);
            this.panel1.Controls.Add(this.TryCreateFileBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 639);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1268, 70);
            this.panel1.TabIndex = 1;
            // 
            // RefreshParamBtn
            // 
            this.RefreshParamBtn.Location = new System.Drawing.Point(14, 7);
            this.RefreshParamBtn.Name = "RefreshParamBtn";
            this.RefreshParamBtn.Size = new System.Drawing.Size(214, 54);
            this.RefreshParamBtn.TabIndex = 0;
            this.RefreshParamBtn.Text = "刷新参数";
            this.RefreshParamBtn.UseVisualStyleBackColor = true;
            this.RefreshParamBtn.Click += new System.EventHandler(this.RefreshParamBtn_Click);
            // 
            // TryCreateFileBtn
            // 
            this.TryCreateFileBtn.Location = new System.Drawing.Point(1045, 7);
            this.TryCreateFileBtn.Name = "TryCreateFileBtn";
            this.TryCreateFileBtn.Size = new System.Drawing.Size(214, 54);
            this.TryCreateFileBtn.TabIndex = 1;
            this.TryCreateFileBtn.Text = "尝试生成（&C）";
            this.TryCreateFileBtn.UseVisualStyleBackColor = true;
            this.TryCreateFileBtn.Click += new System.EventHandler(this.TryCreateFileBtn_Click);
            // 
            // RecordDivideFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1274, 712);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordDivideFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "记录分组";
            this.Load += new System.EventHandler(this.RecordDivideFrm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbWorkbookPathName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbWorksheet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbGroupDivisionColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbTitleNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button mrAllRemoveBtn;
        private System.Windows.Forms.Button mrRemoveBtn;
        private System.Windows.Forms.Button mrAllAddBtn;
        private System.Windows.Forms.Button mrAddBtn;
        private System.Windows.Forms.ListBox lbSelectColumnsForMerge;
        private System.Windows.Forms.ListBox lbSourceColumnsForMerge;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cfAllRemoveBtn;
        private System.Windows.Forms.Button cfRemoveBtn;
        private System.Windows.Forms.Button cfAllAddBtn;
        private System.Windows.Forms.Button cfAddBtn;
        private System.Windows.Forms.ListBox lbSelectColumnsForCreateFile;
        private System.Windows.Forms.ListBox lbSourceColumnsForCreateFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button TryCreateFileBtn;
        private System.Windows.Forms.Button GetFilePathName;
        private System.Windows.Forms.ComboBox cbCreateFilePathName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button RefreshParamBtn;
    }
}
