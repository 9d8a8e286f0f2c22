namespace NortaBex
{
    partial class GetAgeFromIDNumberFrm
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
            this.BGWorker = new System.ComponentModel.BackgroundWorker();
            this.ProgressInfoLbl = new System.Windows.Forms.Label();
            this.BackgroundWorkPgb = new System.Windows.Forms.ProgressBar();
            this.SourceDataStartRowTbx = new System.Windows.Forms.TextBox();
            this.SourceDataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.AddAgeColumnCbx = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.IDCardNumberColumnCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SourceWsCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SourceWbCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DealDataBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BGWorker
            // 
            this.BGWorker.WorkerReportsProgress = true;
            this.BGWorker.WorkerSupportsCancellation = true;
            this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
            this.BGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorker_ProgressChanged);
            this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
            // 
            // ProgressInfoLbl
            // 
            this.ProgressInfoLbl.Location = new System.Drawing.Point(11, 127);
            this.ProgressInfoLbl.Name = "ProgressInfoLbl";
            this.ProgressInfoLbl.Size = new System.Drawing.Size(693, 23);
            this.ProgressInfoLbl.TabIndex = 38;
            this.ProgressInfoLbl.Text = "处理进度显示";
            // 
            // BackgroundWorkPgb
            // 
            this.BackgroundWorkPgb.Location = new System.Drawing.Point(11, 153);
            this.BackgroundWorkPgb.Name = "BackgroundWorkPgb";
            this.BackgroundWorkPgb.Size = new System.Drawing.Size(693, 23);
            this.BackgroundWorkPgb.TabIndex = 37;
            // 
            // SourceDataStartRowTbx
            // 
            this.SourceDataStartRowTbx.Location = new System.Drawing.Point(114, 87);
            this.SourceDataStartRowTbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceDataStartRowTbx.Name = "SourceDataStartRowTbx";
            this.SourceDataStartRowTbx.Size = new System.Drawing.Size(233, 28);
            this.SourceDataStartRowTbx.TabIndex = 36;
            this.SourceDataStartRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.SourceDataStartRowTbx_Validating);
            // 
            // SourceDataEndRowTbx
            // 
            this.SourceDataEndRowTbx.Location = new System.Drawing.Point(471, 87);
            this.SourceDataEndRowTbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceDataEndRowTbx.Name = "SourceDataEndRowTbx";
            this.SourceDataEndRowTbx.Size = new System.Drawing.Size(233, 28);
            this.SourceDataEndRowTbx.TabIndex = 35;
            this.SourceDataEndRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.SourceDataEndRowTbx_Validating);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(361, 90);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 18);
            this.label12.TabIndex = 34;
            this.label12.Text = "数据终止行:";
            // 
            // AddAgeColumnCbx
            // 
            this.AddAgeColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AddAgeColumnCbx.FormattingEnabled = true;
            this.AddAgeColumnCbx.Location = new System.Drawing.Point(471, 54);
            this.AddAgeColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.AddAgeColumnCbx.Name = "AddAgeColumnCbx";
            this.AddAgeColumnCbx.Size = new System.Drawing.Size(233, 26);
            this.AddAgeColumnCbx.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(361, 57);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 18);
            this.label5.TabIndex = 32;
            this.label5.Text = "添加年龄列:";
            // 
            // IDCardNumberColumnCbx
            // 
            this.IDCardNumberColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IDCardNumberColumnCbx.FormattingEnabled = true;
            this.IDCardNumberColumnCbx.Location = new System.Drawing.Point(114, 54);
            this.IDCardNumberColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.IDCardNumberColumnCbx.Name = "IDCardNumberColumnCbx";
            this.IDCardNumberColumnCbx.Size = new System.Drawing.Size(233, 26);
            this.IDCardNumberColumnCbx.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 57);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 18);
            this.label4.TabIndex = 30;
            this.label4.Text = "身份证号码:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 90);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 18);
            this.label3.TabIndex = 29;
            this.label3.Text = "数据起始行:";
            // 
            // SourceWsCbx
            // 
            this.SourceWsCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWsCbx.FormattingEnabled = true;
            this.SourceWsCbx.Location = new System.Drawing.Point(471, 21);
            this.SourceWsCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceWsCbx.Name = "SourceWsCbx";
            this.SourceWsCbx.Size = new System.Drawing.Size(233, 26);
            this.SourceWsCbx.TabIndex = 28;
            this.SourceWsCbx.SelectionChangeCommitted += new System.EventHandler(this.SourceWsCbx_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(361, 24);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 18);
            this.label2.TabIndex = 27;
            this.label2.Text = "选择源表格:";
            // 
            // SourceWbCbx
            // 
            this.SourceWbCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWbCbx.FormattingEnabled = true;
            this.SourceWbCbx.Location = new System.Drawing.Point(114, 21);
            this.SourceWbCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceWbCbx.Name = "SourceWbCbx";
            this.SourceWbCbx.Size = new System.Drawing.Size(233, 26);
            this.SourceWbCbx.TabIndex = 26;
            this.SourceWbCbx.SelectedIndexChanged += new System.EventHandler(this.SourceWbCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 25;
            this.label1.Text = "选择源文件:";
            // 
            // DealDataBtn
            // 
            this.DealDataBtn.Location = new System.Drawing.Point(590, 200);
            this.DealDataBtn.Name = "DealDataBtn";
            this.DealDataBtn.Size = new System.Drawing.Size(135, 35);
            this.DealDataBtn.TabIndex = 5;
            this.DealDataBtn.Text = "开始处理(&D)";
            this.DealDataBtn.UseVisualStyleBackColor = true;
            this.DealDataBtn.Click += new System.EventHandler(this.DealDataBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ProgressInfoLbl);
            this.groupBox1.Controls.Add(this.BackgroundWorkPgb);
            this.groupBox1.Controls.Add(this.SourceDataStartRowTbx);
            this.groupBox1.Controls.Add(this.SourceDataEndRowTbx);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.AddAgeColumnCbx);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.IDCardNumberColumnCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.SourceWsCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SourceWbCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(713, 182);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // GetAgeFromIDNumberFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(735, 244);
            this.Controls.Add(this.DealDataBtn);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetAgeFromIDNumberFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "根据身份证号码获取年龄";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetAgeFromIDNumberFrm_FormClosing);
            this.Load += new System.EventHandler(this.GetAgeFromIDNumberFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.ComponentModel.BackgroundWorker BGWorker;
        private System.Windows.Forms.Label ProgressInfoLbl;
        private System.Windows.Forms.ProgressBar BackgroundWorkPgb;
        private System.Windows.Forms.TextBox SourceDataStartRowTbx;
        private System.Windows.Forms.TextBox SourceDataEndRowTbx;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox AddAgeColumnCbx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox IDCardNumberColumnCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox SourceWsCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SourceWbCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button DealDataBtn;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
