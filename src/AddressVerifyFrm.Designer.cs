namespace NortaBex
{
    partial class AddressVerifyFrm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SelectReadProvinceBtn = new System.Windows.Forms.Button();
            this.SelectReadProvinceCbx = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.AddressTvw = new System.Windows.Forms.TreeView();
            this.ParamSetupGbx = new System.Windows.Forms.GroupBox();
            this.FindAddrBtn = new System.Windows.Forms.Button();
            this.FindAddrDataTbx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FindStyleCbx = new System.Windows.Forms.ComboBox();
            this.DealProgressGbx = new System.Windows.Forms.GroupBox();
            this.BackgroundInfoLbl = new System.Windows.Forms.Label();
            this.BackgroundDealPbr = new System.Windows.Forms.ProgressBar();
            this.AllAddrDataTbx = new System.Windows.Forms.TextBox();
            this.WriteToCellBtn = new System.Windows.Forms.Button();
            this.BGWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.ParamSetupGbx.SuspendLayout();
            this.DealProgressGbx.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SelectReadProvinceBtn);
            this.groupBox1.Controls.Add(this.SelectReadProvinceCbx);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.AddressTvw);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(477, 426);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标准五级行政区划信息";
            // 
            // SelectReadProvinceBtn
            // 
            this.SelectReadProvinceBtn.Enabled = false;
            this.SelectReadProvinceBtn.Location = new System.Drawing.Point(350, 21);
            this.SelectReadProvinceBtn.Name = "SelectReadProvinceBtn";
            this.SelectReadProvinceBtn.Size = new System.Drawing.Size(121, 35);
            this.SelectReadProvinceBtn.TabIndex = 3;
            this.SelectReadProvinceBtn.Text = "读取(&R)";
            this.SelectReadProvinceBtn.UseVisualStyleBackColor = true;
            this.SelectReadProvinceBtn.Click += new System.EventHandler(this.SelectReadProvinceBtn_Click);
            // 
            // SelectReadProvinceCbx
            // 
            this.SelectReadProvinceCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectReadProvinceCbx.FormattingEnabled = true;
            this.SelectReadProvinceCbx.Location = new System.Drawing.Point(101, 26);
            this.SelectReadProvinceCbx.Name = "SelectReadProvinceCbx";
            this.SelectReadProvinceCbx.Size = new System.Drawing.Size(243, 26);
            this.SelectReadProvinceCbx.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "筛选省份:";
            // 
            // AddressTvw
            // 
            this.AddressTvw.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AddressTvw.Location = new System.Drawing.Point(3, 62);
            this.AddressTvw.Name = "AddressTvw";
            this.AddressTvw.Size = new System.Drawing.Size(471, 361);
            this.AddressTvw.TabIndex = 0;
            this.AddressTvw.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.AddressTvw_NodeMouseDoubleClick);
            // 
            // ParamSetupGbx
            // 
            this.ParamSetupGbx.Controls.Add(this.FindAddrBtn);
            this.ParamSetupGbx.Controls.Add(this.FindAddrDataTbx);
            this.ParamSetupGbx.Controls.Add(this.label2);
            this.ParamSetupGbx.Controls.Add(this.label1);
            this.ParamSetupGbx.Controls.Add(this.FindStyleCbx);
            this.ParamSetupGbx.Location = new System.Drawing.Point(495, 12);
            this.ParamSetupGbx.Name = "ParamSetupGbx";
            this.ParamSetupGbx.Size = new System.Drawing.Size(420, 129);
            this.ParamSetupGbx.TabIndex = 1;
            this.ParamSetupGbx.TabStop = false;
            this.ParamSetupGbx.Text = "地址筛选";
            // 
            // FindAddrBtn
            // 
            this.FindAddrBtn.Location = new System.Drawing.Point(275, 86);
            this.FindAddrBtn.Name = "FindAddrBtn";
            this.FindAddrBtn.Size = new System.Drawing.Size(139, 35);
            this.FindAddrBtn.TabIndex = 4;
            this.FindAddrBtn.Text = "模糊查询(&F)";
            this.FindAddrBtn.UseVisualStyleBackColor = true;
            this.FindAddrBtn.Click += new System.EventHandler(this.FindAddrBtn_Click);
            // 
            // FindAddrDataTbx
            // 
            this.FindAddrDataTbx.Location = new System.Drawing.Point(137, 52);
            this.FindAddrDataTbx.Name = "FindAddrDataTbx";
            this.FindAddrDataTbx.Size = new System.Drawing.Size(277, 28);
            this.FindAddrDataTbx.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "输入查询数据:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "选择查询类别:";
            // 
            // FindStyleCbx
            // 
            this.FindStyleCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FindStyleCbx.FormattingEnabled = true;
            this.FindStyleCbx.Location = new System.Drawing.Point(137, 21);
            this.FindStyleCbx.Name = "FindStyleCbx";
            this.FindStyleCbx.Size = new System.Drawing.Size(277, 26);
            this.FindStyleCbx.TabIndex = 0;
            // 
            // DealProgressGbx
            // 
            this.DealProgressGbx.Controls.Add(this.BackgroundInfoLbl);
            this.DealProgressGbx.Controls.Add(this.BackgroundDealPbr);
            this.DealProgressGbx.Controls.Add(this.AllAddrDataTbx);
            this.DealProgressGbx.Location = new System.Drawing.Point(495, 147);
            this.DealProgressGbx.Name = "DealProgressGbx";
            this.DealProgressGbx.Size = new System.Drawing.Size(420, 234);
            this.DealProgressGbx.TabIndex = 2;
            this.DealProgressGbx.TabStop = false;
            this.DealProgressGbx.Text = "查询进度及结果";
            // 
            // BackgroundInfoLbl
            // 
            this.BackgroundInfoLbl.Location = new System.Drawing.Point(6, 171);
            this.BackgroundInfoLbl.Name = "BackgroundInfoLbl";
            this.BackgroundInfoLbl.Size = new System.Drawing.Size(408, 18);
            this.BackgroundInfoLbl.TabIndex = 2;
            this.BackgroundInfoLbl.Text = "提示信息";
            // 
            // BackgroundDealPbr
            // 
            this.BackgroundDealPbr.Location = new System.Drawing.Point(6, 198);
            this.BackgroundDealPbr.Name = "BackgroundDealPbr";
            this.BackgroundDealPbr.Size = new System.Drawing.Size(409, 23);
            this.BackgroundDealPbr.TabIndex = 1;
            // 
            // AllAddrDataTbx
            // 
            this.AllAddrDataTbx.Location = new System.Drawing.Point(6, 27);
            this.AllAddrDataTbx.Multiline = true;
            this.AllAddrDataTbx.Name = "AllAddrDataTbx";
            this.AllAddrDataTbx.Size = new System.Drawing.Size(409, 128);
            this.AllAddrDataTbx.TabIndex = 0;
            // 
            // WriteToCellBtn
            // 
            this.WriteToCellBtn.Location = new System.Drawing.Point(751, 397);
            this.WriteToCellBtn.Name = "WriteToCellBtn";
            this.WriteToCellBtn.Size = new System.Drawing.Size(162, 35);
            this.WriteToCellBtn.TabIndex = 5;
            this.WriteToCellBtn.Text = "写入单元格(&W)";
            this.WriteToCellBtn.UseVisualStyleBackColor = true;
            this.WriteToCellBtn.Click += new System.EventHandler(this.WriteToCellBtn_Click);
            // 
            // BGWorker
            // 
            this.BGWorker.WorkerReportsProgress = true;
            this.BGWorker.WorkerSupportsCancellation = true;
            this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
            this.BGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorker_ProgressChanged);
            this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
            // 
            // AddressVerifyFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(925, 444);
            this.Controls.Add(this.WriteToCellBtn);
            this.Controls.Add(this.DealProgressGbx);
            this.Controls.Add(this.ParamSetupGbx);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressVerifyFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "地址信息验证";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddressVerifyFrm_FormClosing);
            this.Load += new System.EventHandler(this.AddressVerifyFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ParamSetupGbx.ResumeLayout(false);
            this.ParamSetupGbx.PerformLayout();
            this.DealProgressGbx.ResumeLayout(false);
            this.DealProgressGbx.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView AddressTvw;
        private System.Windows.Forms.GroupBox ParamSetupGbx;
        private System.Windows.Forms.Button FindAddrBtn;
        private System.Windows.Forms.TextBox FindAddrDataTbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox FindStyleCbx;
        private System.Windows.Forms.GroupBox DealProgressGbx;
        private System.Windows.Forms.Label BackgroundInfoLbl;
        private System.Windows.Forms.ProgressBar BackgroundDealPbr;
        private System.Windows.Forms.TextBox AllAddrDataTbx;
        private System.Windows.Forms.Button WriteToCellBtn;
        private System.ComponentModel.BackgroundWorker BGWorker;
        private System.Windows.Forms.Button SelectReadProvinceBtn;
        private System.Windows.Forms.ComboBox SelectReadProvinceCbx;
        private System.Windows.Forms.Label label3;
    }
}
