namespace NortaBex
{
    partial class CombineGroupDataFrm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DataStartNoTbx = new System.Windows.Forms.TextBox();
            this.DataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.GroupDivisionColumnCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.WorksheetCbx = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.WorkbookPathNameCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SeparatorCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mrRemoveBtn = new System.Windows.Forms.Button();
            this.mrAddBtn = new System.Windows.Forms.Button();
            this.lbSelectColumnsForMerge = new System.Windows.Forms.ListBox();
            this.lbSourceColumnsForMerge = new System.Windows.Forms.ListBox();
            this.RefreshParamBtn = new System.Windows.Forms.Button();
            this.TryCreateFileBtn = new System.Windows.Forms.Button();
            this.BackgroundWorkPgb = new System.Windows.Forms.ProgressBar();
            this.BackgroundWorkInfoLab = new System.Windows.Forms.Label();
            this.BGWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DataStartNoTbx);
            this.groupBox1.Controls.Add(this.DataEndRowTbx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.GroupDivisionColumnCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.WorksheetCbx);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.WorkbookPathNameCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.SeparatorCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 115);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数配置";
            // 
            // DataStartNoTbx
            // 
            this.DataStartNoTbx.Location = new System.Drawing.Point(523, 49);
            this.DataStartNoTbx.Name = "DataStartNoTbx";
            this.DataStartNoTbx.Size = new System.Drawing.Size(82, 28);
            this.DataStartNoTbx.TabIndex = 5;
            // 
            // DataEndRowTbx
            // 
            this.DataEndRowTbx.Location = new System.Drawing.Point(719, 49);
            this.DataEndRowTbx.Name = "DataEndRowTbx";
            this.DataEndRowTbx.Size = new System.Drawing.Size(82, 28);
            this.DataEndRowTbx.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(612, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 18);
            this.label6.Text = "数据终止行:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(414, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 18);
            this.label5.Text = "数据起始行:";
            // 
            // GroupDivisionColumnCbx
            // 
            this.GroupDivisionColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupDivisionColumnCbx.Location = new System.Drawing.Point(115, 49);
            this.GroupDivisionColumnCbx.Name = "GroupDivisionColumnCbx";
            this.GroupDivisionColumnCbx.Size = new System.Drawing.Size(289, 26);
            this.GroupDivisionColumnCbx.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 18);
            this.label4.Text = "分组判别列:";
            // 
            // WorksheetCbx
            // 
            this.WorksheetCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorksheetCbx.Location = new System.Drawing.Point(523, 18);
            this.WorksheetCbx.Name = "WorksheetCbx";
            this.WorksheetCbx.Size = new System.Drawing.Size(278, 26);
            this.WorksheetCbx.TabIndex = 3;
            this.WorksheetCbx.SelectedIndexChanged += new System.EventHandler(this.WorksheetCbx_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(414, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 18);
            this.label3.Text = "选择工作表:";
            // 
            // WorkbookPathNameCbx
            // 
            this.WorkbookPathNameCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorkbookPathNameCbx.DropDownWidth = 700;
            this.WorkbookPathNameCbx.Location = new System.Drawing.Point(115, 18);
            this.WorkbookPathNameCbx.Name = "WorkbookPathNameCbx";
            this.WorkbookPathNameCbx.Size = new System.Drawing.Size(289, 26);
            this.WorkbookPathNameCbx.TabIndex = 2;
            this.WorkbookPathNameCbx.SelectedIndexChanged += new System.EventHandler(this.WorkbookPathNameCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.Text = "选择工作簿:";
            // 
            // SeparatorCbx
            // 
            this.SeparatorCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SeparatorCbx.Items.AddRange(new object[] {
            "、",
            "，",
            "空格符",
            "分行符"});
            this.SeparatorCbx.Location = new System.Drawing.Point(115, 80);
            this.SeparatorCbx.Name = "SeparatorCbx";
            this.SeparatorCbx.Size = new System.Drawing.Size(289, 26);
            this.SeparatorCbx.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 18);
            this.label2.Text = "分隔符:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mrRemoveBtn);
            this.groupBox3.Controls.Add(this.mrAddBtn);
            this.groupBox3.Controls.Add(this.lbSelectColumnsForMerge);
            this.groupBox3.Controls.Add(this.lbSourceColumnsForMerge);
            this.groupBox3.Location = new System.Drawing.Point(8, 127);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(815, 235);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选择组合列";
            // 
            // mrRemoveBtn
            // 
            this.mrRemoveBtn.Location = new System.Drawing.Point(391, 137);
            this.mrRemoveBtn.Name = "mrRemoveBtn";
            this.mrRemoveBtn.Size = new System.Drawing.Size(37, 32);
            this.mrRemoveBtn.TabIndex = 2;
            this.mrRemoveBtn.Text = "<";
            this.mrRemoveBtn.UseVisualStyleBackColor = true;
            this.mrRemoveBtn.Click += new System.EventHandler(this.mrRemoveBtn_Click);
            // 
            // mrAddBtn
            // 
            this.mrAddBtn.Location = new System.Drawing.Point(391, 82);
            this.mrAddBtn.Name = "mrAddBtn";
            this.mrAddBtn.Size = new System.Drawing.Size(37, 32);
            this.mrAddBtn.TabIndex = 1;
            this.mrAddBtn.Text = ">";
            this.mrAddBtn.UseVisualStyleBackColor = true;
            this.mrAddBtn.Click += new System.EventHandler(this.mrAddBtn_Click);
            // 
            // lbSelectColumnsForMerge
            // 
            this.lbSelectColumnsForMerge.ItemHeight = 18;
            this.lbSelectColumnsForMerge.Location = new System.Drawing.Point(437, 25);
            this.lbSelectColumnsForMerge.Name = "lbSelectColumnsForMerge";
            this.lbSelectColumnsForMerge.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSelectColumnsForMerge.Size = new System.Drawing.Size(375, 202);
            this.lbSelectColumnsForMerge.TabIndex = 3;
            // 
            // lbSourceColumnsForMerge
            // 
            this.lbSourceColumnsForMerge.ItemHeight = 18;
            this.lbSourceColumnsForMerge.Location = new System.Drawing.Point(8, 25);
            this.lbSourceColumnsForMerge.Name = "lbSourceColumnsForMerge";
            this.lbSourceColumnsForMerge.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSourceColumnsForMerge.Size = new System.Drawing.Size(375, 202);
            this.lbSourceColumnsForMerge.TabIndex = 0;
            // 
            // RefreshParamBtn
            // 
            this.RefreshParamBtn.Location = new System.Drawing.Point(517, 369);
            this.RefreshParamBtn.Name = "RefreshParamBtn";
            this.RefreshParamBtn.Size = new System.Drawing.Size(151, 36);
            this.RefreshParamBtn.TabIndex = 17;
            this.RefreshParamBtn.Text = "刷新参数(&R)";
            this.RefreshParamBtn.UseVisualStyleBackColor = true;
            this.RefreshParamBtn.Click += new System.EventHandler(this.RefreshParamBtn_Click);
            // 
            // TryCreateFileBtn
            // 
            this.TryCreateFileBtn.Location = new System.Drawing.Point(672, 369);
            this.TryCreateFileBtn.Name = "TryCreateFileBtn";
            this.TryCreateFileBtn.Size = new System.Drawing.Size(151, 36);
            this.TryCreateFileBtn.TabIndex = 18;
            this.TryCreateFileBtn.Text = "开始组合(&C)";
            this.TryCreateFileBtn.UseVisualStyleBackColor = true;
            this.TryCreateFileBtn.Click += new System.EventHandler(this.TryCreateFileBtn_Click);
            // 
            // BackgroundWorkPgb
            // 
            this.BackgroundWorkPgb.Location = new System.Drawing.Point(8, 435);
            this.BackgroundWorkPgb.Name = "BackgroundWorkPgb";
            this.BackgroundWorkPgb.Size = new System.Drawing.Size(815, 23);
            this.BackgroundWorkPgb.TabIndex = 19;
            // 
            // BackgroundWorkInfoLab
            // 
            this.BackgroundWorkInfoLab.Location = new System.Drawing.Point(5, 409);
            this.BackgroundWorkInfoLab.Name = "BackgroundWorkInfoLab";
            this.BackgroundWorkInfoLab.Size = new System.Drawing.Size(815, 23);
            this.BackgroundWorkInfoLab.TabIndex = 20;
            // 
            // BGWorker
            // 
            this.BGWorker.WorkerReportsProgress = true;
            this.BGWorker.WorkerSupportsCancellation = true;
            this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
            this.BGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorker_ProgressChanged);
            this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
            // 
            // CombineGroupDataFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 466);
            this.Controls.Add(this.BackgroundWorkInfoLab);
            this.Controls.Add(this.BackgroundWorkPgb);
            this.Controls.Add(this.TryCreateFileBtn);
            this.Controls.Add(this.RefreshParamBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CombineGroupDataFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表内组合";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CombineGroupDataFrm_FormClosing);
            this.Load += new System.EventHandler(this.CombineGroupDataFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DataStartNoTbx;
        private System.Windows.Forms.TextBox DataEndRowTbx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox GroupDivisionColumnCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox WorksheetCbx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox WorkbookPathNameCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SeparatorCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button mrRemoveBtn;
        private System.Windows.Forms.Button mrAddBtn;
        private System.Windows.Forms.ListBox lbSelectColumnsForMerge;
        private System.Windows.Forms.ListBox lbSourceColumnsForMerge;
        private System.Windows.Forms.Button RefreshParamBtn;
        private System.Windows.Forms.Button TryCreateFileBtn;
        private System.Windows.Forms.ProgressBar BackgroundWorkPgb;
        private System.Windows.Forms.Label BackgroundWorkInfoLab;
        private System.ComponentModel.BackgroundWorker BGWorker;
    }
}
