namespace NortaBex
{
    partial class GetIdCardNumberFromETFrm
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.NameColumnCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DataStartNoTbx = new System.Windows.Forms.TextBox();
            this.DataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.WorksheetCbx = new System.Windows.Forms.ComboBox();
            this.IDCardNumberColumnCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.WorkbookPathNameCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.RefreshDataBtn = new System.Windows.Forms.Button();
            this.InsertDataBtn = new System.Windows.Forms.Button();
            this.BackgroundWorkInfoLab = new System.Windows.Forms.Label();
            this.BackgroundWorkPgb = new System.Windows.Forms.ProgressBar();
            this.BGWorker = new System.ComponentModel.BackgroundWorker();
            this.SourceFilePathNameCbx = new System.Windows.Forms.ComboBox();
            this.DataSourceFileLbl = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SourceFilePathNameCbx);
            this.groupBox1.Controls.Add(this.DataSourceFileLbl);
            this.groupBox1.Controls.Add(this.NameColumnCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.DataStartNoTbx);
            this.groupBox1.Controls.Add(this.DataEndRowTbx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.WorksheetCbx);
            this.groupBox1.Controls.Add(this.IDCardNumberColumnCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.WorkbookPathNameCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(908, 212);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // NameColumnCbx
            // 
            this.NameColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NameColumnCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NameColumnCbx.FormattingEnabled = true;
            this.NameColumnCbx.Location = new System.Drawing.Point(626, 116);
            this.NameColumnCbx.Name = "NameColumnCbx";
            this.NameColumnCbx.Size = new System.Drawing.Size(270, 35);
            this.NameColumnCbx.TabIndex = 30;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(459, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(161, 27);
            this.label4.TabIndex = 29;
            this.label4.Text = "人员姓名列:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(459, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 27);
            this.label3.TabIndex = 3;
            this.label3.Text = "选择工作表:";
            // 
            // DataStartNoTbx
            // 
            this.DataStartNoTbx.Location = new System.Drawing.Point(177, 159);
            this.DataStartNoTbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.DataStartNoTbx.Name = "DataStartNoTbx";
            this.DataStartNoTbx.Size = new System.Drawing.Size(270, 38);
            this.DataStartNoTbx.TabIndex = 26;
            this.DataStartNoTbx.Validating += new System.ComponentModel.CancelEventHandler(this.DataStartNoTbx_Validating);
            // 
            // DataEndRowTbx
            // 
            this.DataEndRowTbx.Location = new System.Drawing.Point(626, 159);
            this.DataEndRowTbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.DataEndRowTbx.Name = "DataEndRowTbx";
            this.DataEndRowTbx.Size = new System.Drawing.Size(270, 38);
            this.DataEndRowTbx.TabIndex = 27;
            this.DataEndRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.DataEndRowTbx_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(459, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(161, 27);
            this.label6.TabIndex = 25;
            this.label6.Text = "数据终止行:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 165);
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
            this.WorksheetCbx.Location = new System.Drawing.Point(626, 71);
            this.WorksheetCbx.Name = "WorksheetCbx";
            this.WorksheetCbx.Size = new System.Drawing.Size(270, 35);
            this.WorksheetCbx.TabIndex = 21;
            this.WorksheetCbx.SelectedIndexChanged += new System.EventHandler(this.WorksheetCbx_SelectedIndexChanged);
            // 
            // IDCardNumberColumnCbx
            // 
            this.IDCardNumberColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IDCardNumberColumnCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IDCardNumberColumnCbx.FormattingEnabled = true;
            this.IDCardNumberColumnCbx.Location = new System.Drawing.Point(177, 116);
            this.IDCardNumberColumnCbx.Name = "IDCardNumberColumnCbx";
            this.IDCardNumberColumnCbx.Size = new System.Drawing.Size(270, 35);
            this.IDCardNumberColumnCbx.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 27);
            this.label2.TabIndex = 23;
            this.label2.Text = "身份证号码:";
            // 
            // WorkbookPathNameCbx
            // 
            this.WorkbookPathNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorkbookPathNameCbx.DropDownWidth = 700;
            this.WorkbookPathNameCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WorkbookPathNameCbx.FormattingEnabled = true;
            this.WorkbookPathNameCbx.ItemHeight = 27;
            this.WorkbookPathNameCbx.Location = new System.Drawing.Point(177, 71);
            this.WorkbookPathNameCbx.Name = "WorkbookPathNameCbx";
            this.WorkbookPathNameCbx.Size = new System.Drawing.Size(270, 35);
            this.WorkbookPathNameCbx.TabIndex = 20;
            this.WorkbookPathNameCbx.SelectedIndexChanged += new System.EventHandler(this.WorkbookPathNameCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 27);
            this.label1.TabIndex = 19;
            this.label1.Text = "选择工作簿:";
            // 
            // RefreshDataBtn
            // 
            this.RefreshDataBtn.Location = new System.Drawing.Point(10, 234);
            this.RefreshDataBtn.Name = "RefreshDataBtn";
            this.RefreshDataBtn.Size = new System.Drawing.Size(204, 41);
            this.RefreshDataBtn.TabIndex = 28;
            this.RefreshDataBtn.Text = "刷新数据(&R)";
            this.RefreshDataBtn.UseVisualStyleBackColor = true;
            this.RefreshDataBtn.Click += new System.EventHandler(this.RefreshDataBtn_Click);
            // 
            // InsertDataBtn
            // 
            this.InsertDataBtn.Location = new System.Drawing.Point(690, 234);
            this.InsertDataBtn.Name = "InsertDataBtn";
            this.InsertDataBtn.Size = new System.Drawing.Size(204, 41);
            this.InsertDataBtn.TabIndex = 31;
            this.InsertDataBtn.Text = "插入数据(&I)";
            this.InsertDataBtn.UseVisualStyleBackColor = true;
            this.InsertDataBtn.Click += new System.EventHandler(this.InsertDataBtn_Click);
            // 
            // BackgroundWorkInfoLab
            // 
            this.BackgroundWorkInfoLab.Location = new System.Drawing.Point(10, 295);
            this.BackgroundWorkInfoLab.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.BackgroundWorkInfoLab.Name = "BackgroundWorkInfoLab";
            this.BackgroundWorkInfoLab.Size = new System.Drawing.Size(884, 34);
            this.BackgroundWorkInfoLab.TabIndex = 33;
            // 
            // BackgroundWorkPgb
            // 
            this.BackgroundWorkPgb.Location = new System.Drawing.Point(10, 337);
            this.BackgroundWorkPgb.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.BackgroundWorkPgb.Name = "BackgroundWorkPgb";
            this.BackgroundWorkPgb.Size = new System.Drawing.Size(884, 34);
            this.BackgroundWorkPgb.TabIndex = 32;
            // 
            // BGWorker
            // 
            this.BGWorker.WorkerReportsProgress = true;
            this.BGWorker.WorkerSupportsCancellation = true;
            this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
            this.BGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorker_ProgressChanged);
            this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
            // 
            // SourceFilePathNameCbx
            // 
            this.SourceFilePathNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceFilePathNameCbx.DropDownWidth = 1100;
            this.SourceFilePathNameCbx.FormattingEnabled = true;
            this.SourceFilePathNameCbx.Location = new System.Drawing.Point(177, 24);
            this.SourceFilePathNameCbx.Name = "SourceFilePathNameCbx";
            this.SourceFilePathNameCbx.Size = new System.Drawing.Size(719, 35);
            this.SourceFilePathNameCbx.TabIndex = 35;
            this.SourceFilePathNameCbx.SelectedValueChanged += new System.EventHandler(this.SourceFilePathNameCbx_SelectedValueChanged);
            // 
            // DataSourceFileLbl
            // 
            this.DataSourceFileLbl.AutoSize = true;
            this.DataSourceFileLbl.Location = new System.Drawing.Point(15, 30);
            this.DataSourceFileLbl.Name = "DataSourceFileLbl";
            this.DataSourceFileLbl.Size = new System.Drawing.Size(161, 27);
            this.DataSourceFileLbl.TabIndex = 34;
            this.DataSourceFileLbl.Text = "选择源文件:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "UserData.dll";
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // GetIdCardNumberFromETFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(908, 282);
            this.Controls.Add(this.BackgroundWorkInfoLab);
            this.Controls.Add(this.BackgroundWorkPgb);
            this.Controls.Add(this.InsertDataBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.RefreshDataBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetIdCardNumberFromETFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量导入人员信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetIdCardNumberFromETFrm_FormClosing);
            this.Load += new System.EventHandler(this.GetIdCardNumberFromETFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DataStartNoTbx;
        private System.Windows.Forms.TextBox DataEndRowTbx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox WorksheetCbx;
        private System.Windows.Forms.ComboBox IDCardNumberColumnCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox WorkbookPathNameCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button RefreshDataBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox NameColumnCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button InsertDataBtn;
        private System.Windows.Forms.Label BackgroundWorkInfoLab;
        private System.Windows.Forms.ProgressBar BackgroundWorkPgb;
        private System.ComponentModel.BackgroundWorker BGWorker;
        private System.Windows.Forms.ComboBox SourceFilePathNameCbx;
        private System.Windows.Forms.Label DataSourceFileLbl;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
