namespace NortaBex
{
    partial class AddTagsFrm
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SourceFilePathNameCbx = new System.Windows.Forms.ComboBox();
            this.DataSourceFileLbl = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DataStartNoTbx = new System.Windows.Forms.TextBox();
            this.DataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.WorksheetCbx = new System.Windows.Forms.ComboBox();
            this.TagsColumnCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.WorkbookPathNameCbx = new System.Windows.Forms.ComboBox();
            this.BackgroundWorkPgb = new System.Windows.Forms.ProgressBar();
            this.InsertDataBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.RefreshDataBtn = new System.Windows.Forms.Button();
            this.BackgroundWorkInfoLab = new System.Windows.Forms.Label();
            this.BGWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SourceFilePathNameCbx
            // 
            this.SourceFilePathNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceFilePathNameCbx.DropDownWidth = 800;
            this.SourceFilePathNameCbx.FormattingEnabled = true;
            this.SourceFilePathNameCbx.Location = new System.Drawing.Point(177, 28);
            this.SourceFilePathNameCbx.Name = "SourceFilePathNameCbx";
            this.SourceFilePathNameCbx.Size = new System.Drawing.Size(270, 35);
            this.SourceFilePathNameCbx.TabIndex = 35;
            this.SourceFilePathNameCbx.SelectedIndexChanged += new System.EventHandler(this.SourceFilePathNameCbx_SelectedIndexChanged);
            // 
            // DataSourceFileLbl
            // 
            this.DataSourceFileLbl.AutoSize = true;
            this.DataSourceFileLbl.Location = new System.Drawing.Point(15, 34);
            this.DataSourceFileLbl.Name = "DataSourceFileLbl";
            this.DataSourceFileLbl.Size = new System.Drawing.Size(161, 27);
            this.DataSourceFileLbl.TabIndex = 34;
            this.DataSourceFileLbl.Text = "选择源文件:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 27);
            this.label3.TabIndex = 3;
            this.label3.Text = "选择工作表:";
            // 
            // DataStartNoTbx
            // 
            this.DataStartNoTbx.Location = new System.Drawing.Point(177, 114);
            this.DataStartNoTbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.DataStartNoTbx.Name = "DataStartNoTbx";
            this.DataStartNoTbx.Size = new System.Drawing.Size(270, 38);
            this.DataStartNoTbx.TabIndex = 26;
            this.DataStartNoTbx.Validating += new System.ComponentModel.CancelEventHandler(this.DataStartNoTbx_Validating);
            // 
            // DataEndRowTbx
            // 
            this.DataEndRowTbx.Location = new System.Drawing.Point(626, 114);
            this.DataEndRowTbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.DataEndRowTbx.Name = "DataEndRowTbx";
            this.DataEndRowTbx.Size = new System.Drawing.Size(270, 38);
            this.DataEndRowTbx.TabIndex = 27;
            this.DataEndRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.DataEndRowTbx_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(464, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(161, 27);
            this.label6.TabIndex = 25;
            this.label6.Text = "数据终止行:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(161, 27);
            this.label5.TabIndex = 22;
            this.label5.Text = "数据起始行:";
            // 
            // WorksheetCbx
            // 
            this.WorksheetCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorksheetCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WorksheetCbx.FormattingEnabled = true;
            this.WorksheetCbx.Location = new System.Drawing.Point(177, 71);
            this.WorksheetCbx.Name = "WorksheetCbx";
            this.WorksheetCbx.Size = new System.Drawing.Size(270, 35);
            this.WorksheetCbx.TabIndex = 21;
            this.WorksheetCbx.SelectedIndexChanged += new System.EventHandler(this.WorksheetCbx_SelectedIndexChanged);
            // 
            // TagsColumnCbx
            // 
            this.TagsColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TagsColumnCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TagsColumnCbx.FormattingEnabled = true;
            this.TagsColumnCbx.Location = new System.Drawing.Point(626, 71);
            this.TagsColumnCbx.Name = "TagsColumnCbx";
            this.TagsColumnCbx.Size = new System.Drawing.Size(270, 35);
            this.TagsColumnCbx.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(464, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 27);
            this.label2.TabIndex = 23;
            this.label2.Text = "标签信息列:";
            // 
            // WorkbookPathNameCbx
            // 
            this.WorkbookPathNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorkbookPathNameCbx.DropDownWidth = 700;
            this.WorkbookPathNameCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WorkbookPathNameCbx.FormattingEnabled = true;
            this.WorkbookPathNameCbx.ItemHeight = 27;
            this.WorkbookPathNameCbx.Location = new System.Drawing.Point(626, 28);
            this.WorkbookPathNameCbx.Name = "WorkbookPathNameCbx";
            this.WorkbookPathNameCbx.Size = new System.Drawing.Size(270, 35);
            this.WorkbookPathNameCbx.TabIndex = 20;
            this.WorkbookPathNameCbx.SelectedIndexChanged += new System.EventHandler(this.WorkbookPathNameCbx_SelectedIndexChanged);
            // 
            // BackgroundWorkPgb
            // 
            this.BackgroundWorkPgb.Location = new System.Drawing.Point(12, 284);
            this.BackgroundWorkPgb.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.BackgroundWorkPgb.Name = "BackgroundWorkPgb";
            this.BackgroundWorkPgb.Size = new System.Drawing.Size(884, 34);
            this.BackgroundWorkPgb.TabIndex = 37;
            // 
            // InsertDataBtn
            // 
            this.InsertDataBtn.Location = new System.Drawing.Point(692, 177);
            this.InsertDataBtn.Name = "InsertDataBtn";
            this.InsertDataBtn.Size = new System.Drawing.Size(204, 41);
            this.InsertDataBtn.TabIndex = 36;
            this.InsertDataBtn.Text = "插入数据(&I)";
            this.InsertDataBtn.UseVisualStyleBackColor = true;
            this.InsertDataBtn.Click += new System.EventHandler(this.InsertDataBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SourceFilePathNameCbx);
            this.groupBox1.Controls.Add(this.DataSourceFileLbl);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.DataStartNoTbx);
            this.groupBox1.Controls.Add(this.DataEndRowTbx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.WorksheetCbx);
            this.groupBox1.Controls.Add(this.TagsColumnCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.WorkbookPathNameCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(912, 169);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(464, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 27);
            this.label1.TabIndex = 19;
            this.label1.Text = "选择工作簿:";
            // 
            // RefreshDataBtn
            // 
            this.RefreshDataBtn.Location = new System.Drawing.Point(12, 177);
            this.RefreshDataBtn.Name = "RefreshDataBtn";
            this.RefreshDataBtn.Size = new System.Drawing.Size(204, 41);
            this.RefreshDataBtn.TabIndex = 35;
            this.RefreshDataBtn.Text = "刷新数据(&R)";
            this.RefreshDataBtn.UseVisualStyleBackColor = true;
            this.RefreshDataBtn.Click += new System.EventHandler(this.RefreshDataBtn_Click);
            // 
            // BackgroundWorkInfoLab
            // 
            this.BackgroundWorkInfoLab.Location = new System.Drawing.Point(12, 242);
            this.BackgroundWorkInfoLab.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.BackgroundWorkInfoLab.Name = "BackgroundWorkInfoLab";
            this.BackgroundWorkInfoLab.Size = new System.Drawing.Size(884, 34);
            this.BackgroundWorkInfoLab.TabIndex = 38;
            // 
            // BGWorker
            // 
            this.BGWorker.WorkerReportsProgress = true;
            this.BGWorker.WorkerSupportsCancellation = true;
            this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
            this.BGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorker_ProgressChanged);
            this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
            // 
            // AddTagsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 225);
            this.Controls.Add(this.BackgroundWorkPgb);
            this.Controls.Add(this.InsertDataBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.RefreshDataBtn);
            this.Controls.Add(this.BackgroundWorkInfoLab);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddTagsFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量导入标签";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddTagsFrm_FormClosing);
            this.Load += new System.EventHandler(this.AddTagsFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox SourceFilePathNameCbx;
        private System.Windows.Forms.Label DataSourceFileLbl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox DataStartNoTbx;
        private System.Windows.Forms.TextBox DataEndRowTbx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox WorksheetCbx;
        private System.Windows.Forms.ComboBox TagsColumnCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox WorkbookPathNameCbx;
        private System.Windows.Forms.ProgressBar BackgroundWorkPgb;
        private System.Windows.Forms.Button InsertDataBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button RefreshDataBtn;
        private System.Windows.Forms.Label BackgroundWorkInfoLab;
        private System.ComponentModel.BackgroundWorker BGWorker;
    }
}
