namespace NortaBex
{
    partial class CellDataSplitFrm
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
            this.SplitTextBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SeparatorCbx = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // SplitTextBtn
            // 
            this.SplitTextBtn.Location = new System.Drawing.Point(521, 86);
            this.SplitTextBtn.Name = "SplitTextBtn";
            this.SplitTextBtn.Size = new System.Drawing.Size(184, 60);
            this.SplitTextBtn.TabIndex = 0;
            this.SplitTextBtn.Text = "分解(&S)";
            this.SplitTextBtn.UseVisualStyleBackColor = true;
            this.SplitTextBtn.Click += new System.EventHandler(this.SplitTextBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 27);
            this.label2.TabIndex = 2;
            this.label2.Text = "分隔符：";
            // 
            // SeparatorCbx
            // 
            this.SeparatorCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SeparatorCbx.FormattingEnabled = true;
            this.SeparatorCbx.Items.AddRange(new object[] {
            "、",
            "，",
            "空格符",
            "分行符"});
            this.SeparatorCbx.Location = new System.Drawing.Point(148, 35);
            this.SeparatorCbx.Name = "SeparatorCbx";
            this.SeparatorCbx.Size = new System.Drawing.Size(557, 35);
            this.SeparatorCbx.TabIndex = 3;
            // 
            // CellDataSplitFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(717, 158);
            this.Controls.Add(this.SeparatorCbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SplitTextBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CellDataSplitFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据分解";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button SplitTextBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SeparatorCbx;
    }
}
