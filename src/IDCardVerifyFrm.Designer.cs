namespace NortaBex
{
    partial class IDCardVerifyFrm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.VerifyBtn = new System.Windows.Forms.Button();
            this.EarlyDateDtp = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LaterDateDtp = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.IDCard15Cbx = new System.Windows.Forms.CheckBox();
            this.IDCard18Cbx = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DealInfoShowTbx = new System.Windows.Forms.TextBox();
            this.BackgroundWorkPgb = new System.Windows.Forms.ProgressBar();
            this.BackgroundWorkInfoLab = new System.Windows.Forms.Label();
            this.SelectedExceptionColorBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.ErrorIDCodeCDlg = new System.Windows.Forms.ColorDialog();
            this.VerifyIDCodeBGWorker = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // VerifyBtn
            // 
            this.VerifyBtn.Location = new System.Drawing.Point(560, 271);
            this.VerifyBtn.Name = "VerifyBtn";
            this.VerifyBtn.Size = new System.Drawing.Size(137, 35);
            this.VerifyBtn.TabIndex = 0;
            this.VerifyBtn.Text = "开始验证(&V)";
            this.VerifyBtn.UseVisualStyleBackColor = true;
            this.VerifyBtn.Click += new System.EventHandler(this.VerifyBtn_Click);
            // 
            // EarlyDateDtp
            // 
            this.EarlyDateDtp.Location = new System.Drawing.Point(143, 84);
            this.EarlyDateDtp.Name = "EarlyDateDtp";
            this.EarlyDateDtp.Size = new System.Drawing.Size(199, 28);
            this.EarlyDateDtp.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "出生日期上限:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "出生日期下限:";
            // 
            // LaterDateDtp
            // 
            this.LaterDateDtp.Location = new System.Drawing.Point(143, 124);
            this.LaterDateDtp.Name = "LaterDateDtp";
            this.LaterDateDtp.Size = new System.Drawing.Size(199, 28);
            this.LaterDateDtp.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.IDCard15Cbx);
            this.groupBox1.Controls.Add(this.IDCard18Cbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.DealInfoShowTbx);
            this.groupBox1.Controls.Add(this.BackgroundWorkPgb);
            this.groupBox1.Controls.Add(this.BackgroundWorkInfoLab);
            this.groupBox1.Controls.Add(this.SelectedExceptionColorBtn);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.LaterDateDtp);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.EarlyDateDtp);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(700, 265);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // IDCard15Cbx
            // 
            this.IDCard15Cbx.AutoSize = true;
            this.IDCard15Cbx.Location = new System.Drawing.Point(94, 52);
            this.IDCard15Cbx.Name = "IDCard15Cbx";
            this.IDCard15Cbx.Size = new System.Drawing.Size(70, 22);
            this.IDCard15Cbx.TabIndex = 14;
            this.IDCard15Cbx.Text = "15位";
            this.IDCard15Cbx.UseVisualStyleBackColor = true;
            // 
            // IDCard18Cbx
            // 
            this.IDCard18Cbx.AutoSize = true;
            this.IDCard18Cbx.Location = new System.Drawing.Point(15, 52);
            this.IDCard18Cbx.Name = "IDCard18Cbx";
            this.IDCard18Cbx.Size = new System.Drawing.Size(70, 22);
            this.IDCard18Cbx.TabIndex = 13;
            this.IDCard18Cbx.Text = "18位";
            this.IDCard18Cbx.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(251, 18);
            this.label4.TabIndex = 12;
            this.label4.Text = "选择待验证身份证号码的位数:";
            // 
            // DealInfoShowTbx
            // 
            this.DealInfoShowTbx.Dock = System.Windows.Forms.DockStyle.Right;
            this.DealInfoShowTbx.Location = new System.Drawing.Point(348, 24);
            this.DealInfoShowTbx.Multiline = true;
            this.DealInfoShowTbx.Name = "DealInfoShowTbx";
            this.DealInfoShowTbx.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DealInfoShowTbx.Size = new System.Drawing.Size(349, 238);
            this.DealInfoShowTbx.TabIndex = 11;
            // 
            // BackgroundWorkPgb
            // 
            this.BackgroundWorkPgb.Location = new System.Drawing.Point(15, 229);
            this.BackgroundWorkPgb.Name = "BackgroundWorkPgb";
            this.BackgroundWorkPgb.Size = new System.Drawing.Size(324, 23);
            this.BackgroundWorkPgb.TabIndex = 9;
            // 
            // BackgroundWorkInfoLab
            // 
            this.BackgroundWorkInfoLab.AutoSize = true;
            this.BackgroundWorkInfoLab.Location = new System.Drawing.Point(15, 199);
            this.BackgroundWorkInfoLab.Name = "BackgroundWorkInfoLab";
            this.BackgroundWorkInfoLab.Size = new System.Drawing.Size(89, 18);
            this.BackgroundWorkInfoLab.TabIndex = 8;
            this.BackgroundWorkInfoLab.Text = "处理进度:";
            // 
            // SelectedExceptionColorBtn
            // 
            this.SelectedExceptionColorBtn.BackColor = System.Drawing.Color.Red;
            this.SelectedExceptionColorBtn.Location = new System.Drawing.Point(236, 160);
            this.SelectedExceptionColorBtn.Name = "SelectedExceptionColorBtn";
            this.SelectedExceptionColorBtn.Size = new System.Drawing.Size(103, 32);
            this.SelectedExceptionColorBtn.TabIndex = 7;
            this.toolTip1.SetToolTip(this.SelectedExceptionColorBtn, "选择无法通过验证的单元格底色，点击选择颜色。\r\n如果验证通过，单元格底色会默认无填充底色。");
            this.SelectedExceptionColorBtn.UseVisualStyleBackColor = false;
            this.SelectedExceptionColorBtn.Click += new System.EventHandler(this.SelectedExceptionColorBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(215, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "选择验证异常单元格底色:";
            // 
            // VerifyIDCodeBGWorker
            // 
            this.VerifyIDCodeBGWorker.WorkerReportsProgress = true;
            this.VerifyIDCodeBGWorker.WorkerSupportsCancellation = true;
            this.VerifyIDCodeBGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.VerifyIDCodeBGWorker_DoWork);
            this.VerifyIDCodeBGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.VerifyIDCodeBGWorker_ProgressChanged);
            this.VerifyIDCodeBGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.VerifyIDCodeBGWorker_RunWorkerCompleted);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // IDCardVerifyFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 313);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.VerifyBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IDCardVerifyFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "身份证验证";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IDCardVerifyFrm_FormClosing);
            this.Load += new System.EventHandler(this.IDCardVerifyFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button VerifyBtn;
        private System.Windows.Forms.DateTimePicker EarlyDateDtp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker LaterDateDtp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ProgressBar BackgroundWorkPgb;
        private System.Windows.Forms.Label BackgroundWorkInfoLab;
        private System.Windows.Forms.Button SelectedExceptionColorBtn;
        private System.Windows.Forms.Label label3;
        private System.Drawing.Color ErrorIDCodeBGColor = System.Drawing.Color.Red;
        private System.Windows.Forms.ColorDialog ErrorIDCodeCDlg;
        private System.ComponentModel.BackgroundWorker VerifyIDCodeBGWorker;
        private System.Windows.Forms.TextBox DealInfoShowTbx;
        private System.Windows.Forms.CheckBox IDCard15Cbx;
        private System.Windows.Forms.CheckBox IDCard18Cbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
