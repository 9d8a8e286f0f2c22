namespace NortaBex
{
    partial class SecretDealFrm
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
            this.SecretCharCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ScaleCbx = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SecretModeCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.NumberCbx = new System.Windows.Forms.ComboBox();
            this.DealBtn = new System.Windows.Forms.Button();
            this.ExclusionCharClb = new System.Windows.Forms.CheckedListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SecretCharCbx
            // 
            this.SecretCharCbx.FormattingEnabled = true;
            this.SecretCharCbx.Items.AddRange(new object[] {
            "*",
            "#",
            "-",
            "/",
            "\\",
            "$",
            "￥",
            "@",
            "!"});
            this.SecretCharCbx.Location = new System.Drawing.Point(161, 25);
            this.SecretCharCbx.Name = "SecretCharCbx";
            this.SecretCharCbx.Size = new System.Drawing.Size(291, 35);
            this.SecretCharCbx.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "替换字符：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 27);
            this.label2.TabIndex = 3;
            this.label2.Text = "替换比例：";
            // 
            // ScaleCbx
            // 
            this.ScaleCbx.FormattingEnabled = true;
            this.ScaleCbx.Items.AddRange(new object[] {
            "30%",
            "60%"});
            this.ScaleCbx.Location = new System.Drawing.Point(161, 70);
            this.ScaleCbx.Name = "ScaleCbx";
            this.ScaleCbx.Size = new System.Drawing.Size(291, 35);
            this.ScaleCbx.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(465, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 27);
            this.label3.TabIndex = 5;
            this.label3.Text = "替换类型：";
            // 
            // SecretModeCbx
            // 
            this.SecretModeCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecretModeCbx.FormattingEnabled = true;
            this.SecretModeCbx.Items.AddRange(new object[] {
            "按比例替换",
            "按数量替换"});
            this.SecretModeCbx.Location = new System.Drawing.Point(612, 28);
            this.SecretModeCbx.Name = "SecretModeCbx";
            this.SecretModeCbx.Size = new System.Drawing.Size(291, 35);
            this.SecretModeCbx.TabIndex = 4;
            this.SecretModeCbx.SelectedValueChanged += new System.EventHandler(this.SecretModeCbx_SelectedValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(465, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(147, 27);
            this.label4.TabIndex = 7;
            this.label4.Text = "替换数量：";
            // 
            // NumberCbx
            // 
            this.NumberCbx.FormattingEnabled = true;
            this.NumberCbx.Items.AddRange(new object[] {
            "1",
            "3",
            "5",
            "7"});
            this.NumberCbx.Location = new System.Drawing.Point(612, 73);
            this.NumberCbx.Name = "NumberCbx";
            this.NumberCbx.Size = new System.Drawing.Size(291, 35);
            this.NumberCbx.TabIndex = 6;
            // 
            // DealBtn
            // 
            this.DealBtn.Location = new System.Drawing.Point(709, 342);
            this.DealBtn.Name = "DealBtn";
            this.DealBtn.Size = new System.Drawing.Size(194, 52);
            this.DealBtn.TabIndex = 9;
            this.DealBtn.Text = "处理(&D)";
            this.DealBtn.UseVisualStyleBackColor = true;
            this.DealBtn.Click += new System.EventHandler(this.DealBtn_Click);
            // 
            // ExclusionCharClb
            // 
            this.ExclusionCharClb.FormattingEnabled = true;
            this.ExclusionCharClb.Items.AddRange(new object[] {
            "·",
            "-",
            "~",
            "！",
            "@",
            "#",
            "￥",
            "$",
            "%",
            "^",
            "/",
            "\\",
            ";",
            "\"",
            "\""});
            this.ExclusionCharClb.Location = new System.Drawing.Point(17, 183);
            this.ExclusionCharClb.MultiColumn = true;
            this.ExclusionCharClb.Name = "ExclusionCharClb";
            this.ExclusionCharClb.Size = new System.Drawing.Size(888, 136);
            this.ExclusionCharClb.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(687, 27);
            this.label5.TabIndex = 11;
            this.label5.Text = "选择需要排除的字符，即您希望保持在源文本中的字符：";
            // 
            // SecretDealFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(919, 406);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ExclusionCharClb);
            this.Controls.Add(this.DealBtn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.NumberCbx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.SecretModeCbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ScaleCbx);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SecretCharCbx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecretDealFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "保密处理";
            this.Load += new System.EventHandler(this.SecretDealFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox SecretCharCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ScaleCbx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox SecretModeCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox NumberCbx;
        private System.Windows.Forms.Button DealBtn;
        private System.Windows.Forms.CheckedListBox ExclusionCharClb;
        private System.Windows.Forms.Label label5;
    }
}
