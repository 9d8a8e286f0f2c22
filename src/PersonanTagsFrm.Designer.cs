namespace NortaBex
{
    partial class PersonanTagsFrm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DataSourceFileLbl = new System.Windows.Forms.Label();
            this.SourceFilePathNameCbx = new System.Windows.Forms.ComboBox();
            this.OFDlg = new System.Windows.Forms.OpenFileDialog();
            this.OpenFileBtn = new System.Windows.Forms.Button();
            this.TagsCLB = new System.Windows.Forms.CheckedListBox();
            this.AddNewTagBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TagTbx = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SetPersonnelTagsBtn = new System.Windows.Forms.Button();
            this.ScreenPersonnelCbx = new System.Windows.Forms.ComboBox();
            this.IDCardNumberLbx = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SetIDCardETBtn = new System.Windows.Forms.Button();
            this.IDCardNumberTbx = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.SelectReportTbx = new System.Windows.Forms.TextBox();
            this.RelevanceIDcardNumWithTagBtn = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ReportBtn = new System.Windows.Forms.Button();
            this.ttp = new System.Windows.Forms.ToolTip(this.components);
            this.SortUpBtn = new System.Windows.Forms.Button();
            this.SortDownBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataSourceFileLbl
            // 
            this.DataSourceFileLbl.AutoSize = true;
            this.DataSourceFileLbl.Location = new System.Drawing.Point(6, 33);
            this.DataSourceFileLbl.Name = "DataSourceFileLbl";
            this.DataSourceFileLbl.Size = new System.Drawing.Size(134, 27);
            this.DataSourceFileLbl.TabIndex = 0;
            this.DataSourceFileLbl.Text = "选择文件:";
            // 
            // SourceFilePathNameCbx
            // 
            this.SourceFilePathNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceFilePathNameCbx.DropDownWidth = 1100;
            this.SourceFilePathNameCbx.FormattingEnabled = true;
            this.SourceFilePathNameCbx.Location = new System.Drawing.Point(132, 30);
            this.SourceFilePathNameCbx.Name = "SourceFilePathNameCbx";
            this.SourceFilePathNameCbx.Size = new System.Drawing.Size(1031, 35);
            this.SourceFilePathNameCbx.TabIndex = 1;
            this.SourceFilePathNameCbx.SelectedValueChanged += new System.EventHandler(this.SourceFilePathNameCbx_SelectedValueChanged);
            // 
            // OFDlg
            // 
            this.OFDlg.FileName = "openFileDialog1";
            // 
            // OpenFileBtn
            // 
            this.OpenFileBtn.Location = new System.Drawing.Point(1169, 24);
            this.OpenFileBtn.Name = "OpenFileBtn";
            this.OpenFileBtn.Size = new System.Drawing.Size(176, 44);
            this.OpenFileBtn.TabIndex = 2;
            this.OpenFileBtn.Text = "打开文件(&O)";
            this.OpenFileBtn.UseVisualStyleBackColor = true;
            // 
            // TagsCLB
            // 
            this.TagsCLB.Dock = System.Windows.Forms.DockStyle.Top;
            this.TagsCLB.FormattingEnabled = true;
            this.TagsCLB.HorizontalScrollbar = true;
            this.TagsCLB.Location = new System.Drawing.Point(3, 34);
            this.TagsCLB.Name = "TagsCLB";
            this.TagsCLB.Size = new System.Drawing.Size(840, 466);
            this.TagsCLB.TabIndex = 3;
            // 
            // AddNewTagBtn
            // 
            this.AddNewTagBtn.BackgroundImage = NortaBex.Properties.Resources.InsertData;
            this.AddNewTagBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AddNewTagBtn.Location = new System.Drawing.Point(790, 518);
            this.AddNewTagBtn.Name = "AddNewTagBtn";
            this.AddNewTagBtn.Size = new System.Drawing.Size(45, 44);
            this.AddNewTagBtn.TabIndex = 4;
            this.AddNewTagBtn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 527);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 27);
            this.label1.TabIndex = 5;
            this.label1.Text = "标签(限100字):";
            // 
            // TagTbx
            // 
            this.TagTbx.Location = new System.Drawing.Point(219, 521);
            this.TagTbx.MaxLength = 100;
            this.TagTbx.Name = "TagTbx";
            this.TagTbx.Size = new System.Drawing.Size(565, 38);
            this.TagTbx.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SortUpBtn);
            this.groupBox1.Controls.Add(this.SortDownBtn);
            this.groupBox1.Controls.Add(this.SetPersonnelTagsBtn);
            this.groupBox1.Controls.Add(this.ScreenPersonnelCbx);
            this.groupBox1.Controls.Add(this.IDCardNumberLbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.SetIDCardETBtn);
            this.groupBox1.Controls.Add(this.IDCardNumberTbx);
            this.groupBox1.Location = new System.Drawing.Point(12, 101);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(499, 572);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "人员信息";
            // 
            // SetPersonnelTagsBtn
            // 
            this.SetPersonnelTagsBtn.BackgroundImage = NortaBex.Properties.Resources.tags;
            this.SetPersonnelTagsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SetPersonnelTagsBtn.Location = new System.Drawing.Point(442, 518);
            this.SetPersonnelTagsBtn.Name = "SetPersonnelTagsBtn";
            this.SetPersonnelTagsBtn.Size = new System.Drawing.Size(50, 44);
            this.SetPersonnelTagsBtn.TabIndex = 14;
            this.ttp.SetToolTip(this.SetPersonnelTagsBtn, "通过打开的Excel文件更新人员信息：身份证和姓名");
            this.SetPersonnelTagsBtn.UseVisualStyleBackColor = true;
            // 
            // ScreenPersonnelCbx
            // 
            this.ScreenPersonnelCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScreenPersonnelCbx.DropDownWidth = 600;
            this.ScreenPersonnelCbx.FormattingEnabled = true;
            this.ScreenPersonnelCbx.Location = new System.Drawing.Point(10, 34);
            this.ScreenPersonnelCbx.Name = "ScreenPersonnelCbx";
            this.ScreenPersonnelCbx.Size = new System.Drawing.Size(370, 35);
            this.ScreenPersonnelCbx.TabIndex = 13;
            // 
            // IDCardNumberLbx
            // 
            this.IDCardNumberLbx.FormattingEnabled = true;
            this.IDCardNumberLbx.HorizontalScrollbar = true;
            this.IDCardNumberLbx.ItemHeight = 27;
            this.IDCardNumberLbx.Location = new System.Drawing.Point(10, 80);
            this.IDCardNumberLbx.Name = "IDCardNumberLbx";
            this.IDCardNumberLbx.Size = new System.Drawing.Size(482, 382);
            this.IDCardNumberLbx.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 486);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(404, 27);
            this.label4.TabIndex = 11;
            this.label4.Text = "筛选或添加新的人员身份证信息:";
            // 
            // SetIDCardETBtn
            // 
            this.SetIDCardETBtn.BackgroundImage = NortaBex.Properties.Resources.file_staff_one;
            this.SetIDCardETBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SetIDCardETBtn.Location = new System.Drawing.Point(386, 518);
            this.SetIDCardETBtn.Name = "SetIDCardETBtn";
            this.SetIDCardETBtn.Size = new System.Drawing.Size(50, 44);
            this.SetIDCardETBtn.TabIndex = 12;
            this.ttp.SetToolTip(this.SetIDCardETBtn, "通过打开的Excel文件更新人员信息：身份证和姓名");
            this.SetIDCardETBtn.UseVisualStyleBackColor = true;
            this.SetIDCardETBtn.Click += new System.EventHandler(this.SetIDCardETBtn_Click);
            // 
            // IDCardNumberTbx
            // 
            this.IDCardNumberTbx.Location = new System.Drawing.Point(10, 521);
            this.IDCardNumberTbx.Name = "IDCardNumberTbx";
            this.IDCardNumberTbx.Size = new System.Drawing.Size(370, 38);
            this.IDCardNumberTbx.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TagTbx);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.TagsCLB);
            this.groupBox2.Controls.Add(this.AddNewTagBtn);
            this.groupBox2.Location = new System.Drawing.Point(517, 101);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(846, 572);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选择标签";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.SelectReportTbx);
            this.groupBox3.Location = new System.Drawing.Point(15, 679);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1351, 177);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "标签原因或详情";
            // 
            // SelectReportTbx
            // 
            this.SelectReportTbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectReportTbx.Location = new System.Drawing.Point(3, 34);
            this.SelectReportTbx.Multiline = true;
            this.SelectReportTbx.Name = "SelectReportTbx";
            this.SelectReportTbx.Size = new System.Drawing.Size(1345, 140);
            this.SelectReportTbx.TabIndex = 0;
            this.ttp.SetToolTip(this.SelectReportTbx, "显示为什么在该人员身上添加当前标签的缘由，写明详情并添加实例");
            // 
            // RelevanceIDcardNumWithTagBtn
            // 
            this.RelevanceIDcardNumWithTagBtn.Location = new System.Drawing.Point(1126, 862);
            this.RelevanceIDcardNumWithTagBtn.Name = "RelevanceIDcardNumWithTagBtn";
            this.RelevanceIDcardNumWithTagBtn.Size = new System.Drawing.Size(237, 54);
            this.RelevanceIDcardNumWithTagBtn.TabIndex = 13;
            this.RelevanceIDcardNumWithTagBtn.Text = "关联信息(&E)";
            this.RelevanceIDcardNumWithTagBtn.UseVisualStyleBackColor = true;
            this.RelevanceIDcardNumWithTagBtn.Click += new System.EventHandler(this.RelevanceIDcardNumWithTagBtn_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.OpenFileBtn);
            this.groupBox4.Controls.Add(this.SourceFilePathNameCbx);
            this.groupBox4.Controls.Add(this.DataSourceFileLbl);
            this.groupBox4.Location = new System.Drawing.Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1351, 78);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "数据源";
            // 
            // ReportBtn
            // 
            this.ReportBtn.Location = new System.Drawing.Point(15, 862);
            this.ReportBtn.Name = "ReportBtn";
            this.ReportBtn.Size = new System.Drawing.Size(237, 54);
            this.ReportBtn.TabIndex = 15;
            this.ReportBtn.Text = "生成报告(&P)";
            this.ReportBtn.UseVisualStyleBackColor = true;
            // 
            // ttp
            // 
            this.ttp.IsBalloon = true;
            // 
            // SortUpBtn
            // 
            this.SortUpBtn.BackgroundImage = NortaBex.Properties.Resources.sort_amount_up;
            this.SortUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SortUpBtn.Location = new System.Drawing.Point(443, 28);
            this.SortUpBtn.Name = "SortUpBtn";
            this.SortUpBtn.Size = new System.Drawing.Size(50, 44);
            this.SortUpBtn.TabIndex = 16;
            this.ttp.SetToolTip(this.SortUpBtn, "显示全部人员，并按标签数量升序排序");
            this.SortUpBtn.UseVisualStyleBackColor = true;
            // 
            // SortDownBtn
            // 
            this.SortDownBtn.BackgroundImage = NortaBex.Properties.Resources.sort_amount_down;
            this.SortDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SortDownBtn.Location = new System.Drawing.Point(387, 28);
            this.SortDownBtn.Name = "SortDownBtn";
            this.SortDownBtn.Size = new System.Drawing.Size(50, 44);
            this.SortDownBtn.TabIndex = 15;
            this.ttp.SetToolTip(this.SortDownBtn, "显示全部人员，并按标签数量降序排序");
            this.SortDownBtn.UseVisualStyleBackColor = true;
            // 
            // PersonanTagsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1372, 923);
            this.Controls.Add(this.ReportBtn);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.RelevanceIDcardNumWithTagBtn);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddTagFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员画像";
            this.Load += new System.EventHandler(this.AddTagFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox TagTbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button AddNewTagBtn;
        private System.Windows.Forms.CheckedListBox TagsCLB;
        private System.Windows.Forms.Button OpenFileBtn;
        private System.Windows.Forms.ComboBox SourceFilePathNameCbx;
        private System.Windows.Forms.Label DataSourceFileLbl;
        private System.Windows.Forms.OpenFileDialog OFDlg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button SetIDCardETBtn;
        private System.Windows.Forms.TextBox IDCardNumberTbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox SelectReportTbx;
        private System.Windows.Forms.Button RelevanceIDcardNumWithTagBtn;
        private System.Windows.Forms.ListBox IDCardNumberLbx;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox ScreenPersonnelCbx;
        private System.Windows.Forms.Button ReportBtn;
        private System.Windows.Forms.Button SetPersonnelTagsBtn;
        private System.Windows.Forms.ToolTip ttp;
        private System.Windows.Forms.Button SortUpBtn;
        private System.Windows.Forms.Button SortDownBtn;
    }
}
