namespace NortaBex
{
    partial class CancelMergeFrm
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
            this.TryCreateFileBtn = new System.Windows.Forms.Button();
            this.RefreshParamBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DataStartNoTbx = new System.Windows.Forms.TextBox();
            this.DataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.WorksheetCbx = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.WorkbookPathNameCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mrAllRemoveBtn = new System.Windows.Forms.Button();
            this.mrRemoveBtn = new System.Windows.Forms.Button();
            this.mrAllAddBtn = new System.Windows.Forms.Button();
            this.mrAddBtn = new System.Windows.Forms.Button();
            this.lbSelectColumnsForMerge = new System.Windows.Forms.ListBox();
            this.lbSourceColumnsForMerge = new System.Windows.Forms.ListBox();
            this.CancelMergeProgress = new System.Windows.Forms.ProgressBar();
            this.CancelMergeBGWork = new System.ComponentModel.BackgroundWorker();
            this.ProgressInfoLbl = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TryCreateFileBtn
            // 
            this.TryCreateFileBtn.Location = new System.Drawing.Point(671, 337);
            this.TryCreateFileBtn.Margin = new System.Windows.Forms.Padding(2);
            this.TryCreateFileBtn.Name = "TryCreateFileBtn";
            this.TryCreateFileBtn.Size = new System.Drawing.Size(152, 36);
            this.TryCreateFileBtn.TabIndex = 21;
            this.TryCreateFileBtn.Text = "取消合并（&C）";
            this.TryCreateFileBtn.UseVisualStyleBackColor = true;
            this.TryCreateFileBtn.Click += new System.EventHandler(this.TryCreateFileBtn_Click);
            // 
            // RefreshParamBtn
            // 
            this.RefreshParamBtn.Location = new System.Drawing.Point(514, 337);
            this.RefreshParamBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RefreshParamBtn.Name = "RefreshParamBtn";
            this.RefreshParamBtn.Size = new System.Drawing.Size(152, 36);
            this.RefreshParamBtn.TabIndex = 20;
            this.RefreshParamBtn.Text = "刷新参数(&R)";
            this.RefreshParamBtn.UseVisualStyleBackColor = true;
            this.RefreshParamBtn.Click += new System.EventHandler(this.RefreshParamBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.DataStartNoTbx);
            this.groupBox1.Controls.Add(this.DataEndRowTbx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.WorksheetCbx);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.WorkbookPathNameCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(815, 82);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数配置";
            // 
            // DataStartNoTbx
            // 
            this.DataStartNoTbx.Location = new System.Drawing.Point(111, 46);
            this.DataStartNoTbx.Name = "DataStartNoTbx";
            this.DataStartNoTbx.Size = new System.Drawing.Size(288, 28);
            this.DataStartNoTbx.TabIndex = 18;
            this.DataStartNoTbx.Validating += new System.ComponentModel.CancelEventHandler(this.DataStartNoTbx_Validating);
            // 
            // DataEndRowTbx
            // 
            this.DataEndRowTbx.Location = new System.Drawing.Point(519, 46);
            this.DataEndRowTbx.Name = "DataEndRowTbx";
            this.DataEndRowTbx.Size = new System.Drawing.Size(288, 28);
            this.DataEndRowTbx.TabIndex = 18;
            this.DataEndRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.DataEndRowTbx_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(403, 51);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 18);
            this.label6.TabIndex = 14;
            this.label6.Text = "数据终止行：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 51);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "数据起始行:";
            // 
            // WorksheetCbx
            // 
            this.WorksheetCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorksheetCbx.DropDownWidth = 500;
            this.WorksheetCbx.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WorksheetCbx.FormattingEnabled = true;
            this.WorksheetCbx.Location = new System.Drawing.Point(519, 17);
            this.WorksheetCbx.Margin = new System.Windows.Forms.Padding(2);
            this.WorksheetCbx.Name = "WorksheetCbx";
            this.WorksheetCbx.Size = new System.Drawing.Size(288, 26);
            this.WorksheetCbx.TabIndex = 3;
            this.WorksheetCbx.SelectedIndexChanged += new System.EventHandler(this.WorksheetCbx_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(403, 21);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "选择工作表:";
            // 
            // WorkbookPathNameCbx
            // 
            this.WorkbookPathNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorkbookPathNameCbx.DropDownWidth = 700;
            this.WorkbookPathNameCbx.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WorkbookPathNameCbx.FormattingEnabled = true;
            this.WorkbookPathNameCbx.ItemHeight = 18;
            this.WorkbookPathNameCbx.Location = new System.Drawing.Point(111, 17);
            this.WorkbookPathNameCbx.Margin = new System.Windows.Forms.Padding(2);
            this.WorkbookPathNameCbx.Name = "WorkbookPathNameCbx";
            this.WorkbookPathNameCbx.Size = new System.Drawing.Size(288, 26);
            this.WorkbookPathNameCbx.TabIndex = 1;
            this.WorkbookPathNameCbx.SelectedIndexChanged += new System.EventHandler(this.WorkbookPathNameCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 21);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择工作簿:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mrAllRemoveBtn);
            this.groupBox3.Controls.Add(this.mrRemoveBtn);
            this.groupBox3.Controls.Add(this.mrAllAddBtn);
            this.groupBox3.Controls.Add(this.mrAddBtn);
            this.groupBox3.Controls.Add(this.lbSelectColumnsForMerge);
            this.groupBox3.Controls.Add(this.lbSourceColumnsForMerge);
            this.groupBox3.Location = new System.Drawing.Point(8, 94);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(815, 239);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选择待取消合并列";
            // 
            // mrAllRemoveBtn
            // 
            this.mrAllRemoveBtn.Location = new System.Drawing.Point(391, 194);
            this.mrAllRemoveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.mrAllRemoveBtn.Name = "mrAllRemoveBtn";
            this.mrAllRemoveBtn.Size = new System.Drawing.Size(37, 32);
            this.mrAllRemoveBtn.TabIndex = 4;
            this.mrAllRemoveBtn.Text = "<<";
            this.mrAllRemoveBtn.UseVisualStyleBackColor = true;
            this.mrAllRemoveBtn.Click += new System.EventHandler(this.mrAllRemoveBtn_Click);
            // 
            // mrRemoveBtn
            // 
            this.mrRemoveBtn.Location = new System.Drawing.Point(391, 71);
            this.mrRemoveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.mrRemoveBtn.Name = "mrRemoveBtn";
            this.mrRemoveBtn.Size = new System.Drawing.Size(37, 32);
            this.mrRemoveBtn.TabIndex = 2;
            this.mrRemoveBtn.Text = "<";
            this.mrRemoveBtn.UseVisualStyleBackColor = true;
            this.mrRemoveBtn.Click += new System.EventHandler(this.mrRemoveBtn_Click);
            // 
            // mrAllAddBtn
            // 
            this.mrAllAddBtn.Location = new System.Drawing.Point(391, 149);
            this.mrAllAddBtn.Margin = new System.Windows.Forms.Padding(2);
            this.mrAllAddBtn.Name = "mrAllAddBtn";
            this.mrAllAddBtn.Size = new System.Drawing.Size(37, 32);
            this.mrAllAddBtn.TabIndex = 3;
            this.mrAllAddBtn.Text = ">>";
            this.mrAllAddBtn.UseVisualStyleBackColor = true;
            this.mrAllAddBtn.Click += new System.EventHandler(this.mrAllAddBtn_Click);
            // 
            // mrAddBtn
            // 
            this.mrAddBtn.Location = new System.Drawing.Point(391, 27);
            this.mrAddBtn.Margin = new System.Windows.Forms.Padding(2);
            this.mrAddBtn.Name = "mrAddBtn";
            this.mrAddBtn.Size = new System.Drawing.Size(37, 32);
            this.mrAddBtn.TabIndex = 1;
            this.mrAddBtn.Text = ">";
            this.mrAddBtn.UseVisualStyleBackColor = true;
            this.mrAddBtn.Click += new System.EventHandler(this.mrAddBtn_Click);
            // 
            // lbSelectColumnsForMerge
            // 
            this.lbSelectColumnsForMerge.FormattingEnabled = true;
            this.lbSelectColumnsForMerge.ItemHeight = 18;
            this.lbSelectColumnsForMerge.Location = new System.Drawing.Point(439, 25);
            this.lbSelectColumnsForMerge.Margin = new System.Windows.Forms.Padding(2);
            this.lbSelectColumnsForMerge.Name = "lbSelectColumnsForMerge";
            this.lbSelectColumnsForMerge.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSelectColumnsForMerge.Size = new System.Drawing.Size(375, 202);
            this.lbSelectColumnsForMerge.TabIndex = 5;
            this.lbSelectColumnsForMerge.DoubleClick += new System.EventHandler(this.lbSelectColumnsForMerge_DoubleClick);
            // 
            // lbSourceColumnsForMerge
            // 
            this.lbSourceColumnsForMerge.FormattingEnabled = true;
            this.lbSourceColumnsForMerge.ItemHeight = 18;
            this.lbSourceColumnsForMerge.Location = new System.Drawing.Point(6, 25);
            this.lbSourceColumnsForMerge.Margin = new System.Windows.Forms.Padding(2);
            this.lbSourceColumnsForMerge.Name = "lbSourceColumnsForMerge";
            this.lbSourceColumnsForMerge.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSourceColumnsForMerge.Size = new System.Drawing.Size(375, 202);
            this.lbSourceColumnsForMerge.TabIndex = 0;
            this.lbSourceColumnsForMerge.DoubleClick += new System.EventHandler(this.lbSourceColumnsForMerge_DoubleClick);
            // 
            // CancelMergeProgress
            // 
            this.CancelMergeProgress.Location = new System.Drawing.Point(8, 377);
            this.CancelMergeProgress.Margin = new System.Windows.Forms.Padding(2);
            this.CancelMergeProgress.Name = "CancelMergeProgress";
            this.CancelMergeProgress.Size = new System.Drawing.Size(815, 23);
            this.CancelMergeProgress.TabIndex = 22;
            // 
            // CancelMergeBGWork
            // 
            this.CancelMergeBGWork.WorkerReportsProgress = true;
            this.CancelMergeBGWork.WorkerSupportsCancellation = true;
            this.CancelMergeBGWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CancelMergeBGWork_DoWork);
            this.CancelMergeBGWork.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.CancelMergeBGWork_ProgressChanged);
            this.CancelMergeBGWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CancelMergeBGWork_RunWorkerCompleted);
            // 
            // ProgressInfoLbl
            // 
            this.ProgressInfoLbl.Location = new System.Drawing.Point(12, 346);
            this.ProgressInfoLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ProgressInfoLbl.Name = "ProgressInfoLbl";
            this.ProgressInfoLbl.Size = new System.Drawing.Size(483, 21);
            this.ProgressInfoLbl.TabIndex = 23;
            // 
            // CancelMergeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(833, 403);
            this.Controls.Add(this.ProgressInfoLbl);
            this.Controls.Add(this.CancelMergeProgress);
            this.Controls.Add(this.RefreshParamBtn);
            this.Controls.Add(this.TryCreateFileBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CancelMergeFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "取消记录合并";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CancelMergeFrm_FormClosing);
            this.Load += new System.EventHandler(this.CancelMergeFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button TryCreateFileBtn;
        private System.Windows.Forms.Button RefreshParamBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DataStartNoTbx;
        private System.Windows.Forms.TextBox DataEndRowTbx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox WorksheetCbx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox WorkbookPathNameCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button mrAllRemoveBtn;
        private System.Windows.Forms.Button mrRemoveBtn;
        private System.Windows.Forms.Button mrAllAddBtn;
        private System.Windows.Forms.Button mrAddBtn;
        private System.Windows.Forms.ListBox lbSelectColumnsForMerge;
        private System.Windows.Forms.ListBox lbSourceColumnsForMerge;
        private System.Windows.Forms.ProgressBar CancelMergeProgress;
        private System.ComponentModel.BackgroundWorker CancelMergeBGWork;
        private System.Windows.Forms.Label ProgressInfoLbl;
    }
}
