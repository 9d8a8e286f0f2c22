namespace NortaBex
{
    partial class SameDataValidateFrm
    {
        #region 窗体设计器生成的代码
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ProgressInfoLbl = new System.Windows.Forms.Label();
            this.BackgroundWorkPgb = new System.Windows.Forms.ProgressBar();
            this.SourceDataStartRowTbx = new System.Windows.Forms.TextBox();
            this.SourceDataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.SameValueColumnCbx = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.GroupIndicateColumnCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SourceWsCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SourceWbCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DealInfoShowTbx = new System.Windows.Forms.TextBox();
            this.StartVerifyBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BGWorker = new System.ComponentModel.BackgroundWorker();
            this.SelectedExceptionColorBtn = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.ErrorIDCodeCDlg = new System.Windows.Forms.ColorDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SelectedExceptionColorBtn);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ProgressInfoLbl);
            this.groupBox1.Controls.Add(this.BackgroundWorkPgb);
            this.groupBox1.Controls.Add(this.SourceDataStartRowTbx);
            this.groupBox1.Controls.Add(this.SourceDataEndRowTbx);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.SameValueColumnCbx);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.GroupIndicateColumnCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.SourceWsCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SourceWbCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 334);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // ProgressInfoLbl
            // 
            this.ProgressInfoLbl.Location = new System.Drawing.Point(5, 273);
            this.ProgressInfoLbl.Name = "ProgressInfoLbl";
            this.ProgressInfoLbl.Size = new System.Drawing.Size(365, 23);
            this.ProgressInfoLbl.TabIndex = 40;
            this.ProgressInfoLbl.Text = "处理进度显示";
            // 
            // BackgroundWorkPgb
            // 
            this.BackgroundWorkPgb.Location = new System.Drawing.Point(5, 299);
            this.BackgroundWorkPgb.Name = "BackgroundWorkPgb";
            this.BackgroundWorkPgb.Size = new System.Drawing.Size(366, 23);
            this.BackgroundWorkPgb.TabIndex = 39;
            // 
            // SourceDataStartRowTbx
            // 
            this.SourceDataStartRowTbx.Location = new System.Drawing.Point(110, 145);
            this.SourceDataStartRowTbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceDataStartRowTbx.Name = "SourceDataStartRowTbx";
            this.SourceDataStartRowTbx.Size = new System.Drawing.Size(264, 28);
            this.SourceDataStartRowTbx.TabIndex = 38;
            // 
            // SourceDataEndRowTbx
            // 
            this.SourceDataEndRowTbx.Location = new System.Drawing.Point(111, 174);
            this.SourceDataEndRowTbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceDataEndRowTbx.Name = "SourceDataEndRowTbx";
            this.SourceDataEndRowTbx.Size = new System.Drawing.Size(264, 28);
            this.SourceDataEndRowTbx.TabIndex = 37;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 179);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 18);
            this.label12.TabIndex = 36;
            this.label12.Text = "数据终止行：";
            // 
            // SameValueColumnCbx
            // 
            this.SameValueColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SameValueColumnCbx.FormattingEnabled = true;
            this.SameValueColumnCbx.Location = new System.Drawing.Point(111, 115);
            this.SameValueColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SameValueColumnCbx.Name = "SameValueColumnCbx";
            this.SameValueColumnCbx.Size = new System.Drawing.Size(264, 26);
            this.SameValueColumnCbx.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 119);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 18);
            this.label5.TabIndex = 32;
            this.label5.Text = "验证列：";
            // 
            // GroupIndicateColumnCbx
            // 
            this.GroupIndicateColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupIndicateColumnCbx.FormattingEnabled = true;
            this.GroupIndicateColumnCbx.Location = new System.Drawing.Point(110, 85);
            this.GroupIndicateColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.GroupIndicateColumnCbx.Name = "GroupIndicateColumnCbx";
            this.GroupIndicateColumnCbx.Size = new System.Drawing.Size(264, 26);
            this.GroupIndicateColumnCbx.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 89);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 18);
            this.label4.TabIndex = 30;
            this.label4.Text = "组判别列：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 149);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 18);
            this.label3.TabIndex = 29;
            this.label3.Text = "数据起始行：";
            // 
            // SourceWsCbx
            // 
            this.SourceWsCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWsCbx.FormattingEnabled = true;
            this.SourceWsCbx.Location = new System.Drawing.Point(111, 55);
            this.SourceWsCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceWsCbx.Name = "SourceWsCbx";
            this.SourceWsCbx.Size = new System.Drawing.Size(264, 26);
            this.SourceWsCbx.TabIndex = 28;
            this.SourceWsCbx.SelectedIndexChanged += new System.EventHandler(this.SourceWsCbx_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 18);
            this.label2.TabIndex = 27;
            this.label2.Text = "选择源表格：";
            // 
            // SourceWbCbx
            // 
            this.SourceWbCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWbCbx.FormattingEnabled = true;
            this.SourceWbCbx.Location = new System.Drawing.Point(110, 25);
            this.SourceWbCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceWbCbx.Name = "SourceWbCbx";
            this.SourceWbCbx.Size = new System.Drawing.Size(264, 26);
            this.SourceWbCbx.TabIndex = 26;
            this.SourceWbCbx.SelectedIndexChanged += new System.EventHandler(this.SourceWbCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 25;
            this.label1.Text = "选择源文件:";
            // 
            // DealInfoShowTbx
            // 
            this.DealInfoShowTbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DealInfoShowTbx.Location = new System.Drawing.Point(3, 24);
            this.DealInfoShowTbx.Multiline = true;
            this.DealInfoShowTbx.Name = "DealInfoShowTbx";
            this.DealInfoShowTbx.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DealInfoShowTbx.Size = new System.Drawing.Size(377, 269);
            this.DealInfoShowTbx.TabIndex = 41;
            // 
            // StartVerifyBtn
            // 
            this.StartVerifyBtn.Location = new System.Drawing.Point(405, 314);
            this.StartVerifyBtn.Name = "StartVerifyBtn";
            this.StartVerifyBtn.Size = new System.Drawing.Size(380, 35);
            this.StartVerifyBtn.TabIndex = 1;
            this.StartVerifyBtn.Text = "启动验证(&V)";
            this.StartVerifyBtn.UseVisualStyleBackColor = true;
            this.StartVerifyBtn.Click += new System.EventHandler(this.StartVerifyBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DealInfoShowTbx);
            this.groupBox2.Location = new System.Drawing.Point(401, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(383, 296);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "校验日志";
            // 
            // BGWorker
            // 
            this.BGWorker.WorkerReportsProgress = true;
            this.BGWorker.WorkerSupportsCancellation = true;
            this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
            this.BGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorker_ProgressChanged);
            this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
            // 
            // SelectedExceptionColorBtn
            // 
            this.SelectedExceptionColorBtn.BackColor = System.Drawing.Color.Red;
            this.SelectedExceptionColorBtn.Location = new System.Drawing.Point(227, 236);
            this.SelectedExceptionColorBtn.Name = "SelectedExceptionColorBtn";
            this.SelectedExceptionColorBtn.Size = new System.Drawing.Size(147, 32);
            this.SelectedExceptionColorBtn.TabIndex = 42;
            this.SelectedExceptionColorBtn.UseVisualStyleBackColor = false;
            this.SelectedExceptionColorBtn.Click += new System.EventHandler(this.SelectedExceptionColorBtn_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 243);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(215, 18);
            this.label7.TabIndex = 41;
            this.label7.Text = "选择验证异常单元格底色:";
            // 
            // ErrorIDCodeCDlg
            // 
            this.ErrorIDCodeCDlg.Color = System.Drawing.Color.Red;
            // 
            // SameDataValidateFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(797, 353);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.StartVerifyBtn);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SameDataValidateFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "同一验证";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SameDataValidateFrm_FormClosing);
            this.Load += new System.EventHandler(this.SameDataValidateFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox SourceDataStartRowTbx;
        private System.Windows.Forms.TextBox SourceDataEndRowTbx;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox SameValueColumnCbx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox GroupIndicateColumnCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox SourceWsCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SourceWbCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ProgressInfoLbl;
        private System.Windows.Forms.ProgressBar BackgroundWorkPgb;
        private System.Windows.Forms.TextBox DealInfoShowTbx;
        private System.Windows.Forms.Button StartVerifyBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.ComponentModel.BackgroundWorker BGWorker;
        private System.Windows.Forms.Button SelectedExceptionColorBtn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColorDialog ErrorIDCodeCDlg;
    }
}
