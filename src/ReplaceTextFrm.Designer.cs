namespace NortaBex
{
    partial class ReplaceTextFrm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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
            this.label1 = new System.Windows.Forms.Label();
            this.FindTextCbx = new System.Windows.Forms.ComboBox();
            this.ReplaceFirstRbn = new System.Windows.Forms.RadioButton();
            this.ReplaceAllRbn = new System.Windows.Forms.RadioButton();
            this.ReplaceTextCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ReplaceTextBtn = new System.Windows.Forms.Button();
            this.ReplaceModeCbx = new System.Windows.Forms.ComboBox();
            this.ReplaceModeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找内容：";
            // 
            // FindTextCbx
            // 
            this.FindTextCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FindTextCbx.FormattingEnabled = true;
            this.FindTextCbx.Items.AddRange(new object[] {
            "空格符",
            "分行符"});
            this.FindTextCbx.Location = new System.Drawing.Point(145, 83);
            this.FindTextCbx.Name = "FindTextCbx";
            this.FindTextCbx.Size = new System.Drawing.Size(632, 35);
            this.FindTextCbx.TabIndex = 1;
            // 
            // ReplaceFirstRbn
            // 
            this.ReplaceFirstRbn.AutoSize = true;
            this.ReplaceFirstRbn.Location = new System.Drawing.Point(187, 203);
            this.ReplaceFirstRbn.Name = "ReplaceFirstRbn";
            this.ReplaceFirstRbn.Size = new System.Drawing.Size(394, 31);
            this.ReplaceFirstRbn.TabIndex = 2;
            this.ReplaceFirstRbn.TabStop = true;
            this.ReplaceFirstRbn.Text = "只替换第一个符合要求的文本";
            this.ReplaceFirstRbn.UseVisualStyleBackColor = true;
            // 
            // ReplaceAllRbn
            // 
            this.ReplaceAllRbn.AutoSize = true;
            this.ReplaceAllRbn.Location = new System.Drawing.Point(17, 203);
            this.ReplaceAllRbn.Name = "ReplaceAllRbn";
            this.ReplaceAllRbn.Size = new System.Drawing.Size(151, 31);
            this.ReplaceAllRbn.TabIndex = 3;
            this.ReplaceAllRbn.TabStop = true;
            this.ReplaceAllRbn.Text = "替换全部";
            this.ReplaceAllRbn.UseVisualStyleBackColor = true;
            // 
            // ReplaceTextCbx
            // 
            this.ReplaceTextCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ReplaceTextCbx.FormattingEnabled = true;
            this.ReplaceTextCbx.Items.AddRange(new object[] {
            "空格符",
            "分行符"});
            this.ReplaceTextCbx.Location = new System.Drawing.Point(145, 142);
            this.ReplaceTextCbx.Name = "ReplaceTextCbx";
            this.ReplaceTextCbx.Size = new System.Drawing.Size(632, 35);
            this.ReplaceTextCbx.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 27);
            this.label2.TabIndex = 4;
            this.label2.Text = "替 换 为：";
            // 
            // ReplaceTextBtn
            // 
            this.ReplaceTextBtn.Location = new System.Drawing.Point(576, 240);
            this.ReplaceTextBtn.Name = "ReplaceTextBtn";
            this.ReplaceTextBtn.Size = new System.Drawing.Size(202, 59);
            this.ReplaceTextBtn.TabIndex = 6;
            this.ReplaceTextBtn.Text = "替换(&R)";
            this.ReplaceTextBtn.UseVisualStyleBackColor = true;
            this.ReplaceTextBtn.Click += new System.EventHandler(this.ReplaceTextBtn_Click);
            // 
            // ReplaceModeCbx
            // 
            this.ReplaceModeCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReplaceModeCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ReplaceModeCbx.FormattingEnabled = true;
            this.ReplaceModeCbx.Items.AddRange(new object[] {
            "普通替换",
            "追加文本（在查找内容后追加替换内容）",
            "插入文本（在查找内容前添加替换内容）"});
            this.ReplaceModeCbx.Location = new System.Drawing.Point(145, 24);
            this.ReplaceModeCbx.Name = "ReplaceModeCbx";
            this.ReplaceModeCbx.Size = new System.Drawing.Size(632, 35);
            this.ReplaceModeCbx.TabIndex = 8;
            // 
            // ReplaceModeLabel
            // 
            this.ReplaceModeLabel.AutoSize = true;
            this.ReplaceModeLabel.Location = new System.Drawing.Point(12, 27);
            this.ReplaceModeLabel.Name = "ReplaceModeLabel";
            this.ReplaceModeLabel.Size = new System.Drawing.Size(147, 27);
            this.ReplaceModeLabel.TabIndex = 7;
            this.ReplaceModeLabel.Text = "替换模式：";
            // 
            // ReplaceTextFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(790, 309);
            this.Controls.Add(this.ReplaceModeCbx);
            this.Controls.Add(this.ReplaceModeLabel);
            this.Controls.Add(this.ReplaceTextBtn);
            this.Controls.Add(this.ReplaceTextCbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ReplaceAllRbn);
            this.Controls.Add(this.ReplaceFirstRbn);
            this.Controls.Add(this.FindTextCbx);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceTextFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文本替换";
            this.Load += new System.EventHandler(this.ReplaceTextFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox FindTextCbx;
        private System.Windows.Forms.RadioButton ReplaceFirstRbn;
        private System.Windows.Forms.RadioButton ReplaceAllRbn;
        private System.Windows.Forms.ComboBox ReplaceTextCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ReplaceTextBtn;
        private System.Windows.Forms.ComboBox ReplaceModeCbx;
        private System.Windows.Forms.Label ReplaceModeLabel;
    }
}
