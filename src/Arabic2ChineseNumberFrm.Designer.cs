namespace NortaBex
{
    partial class Arabic2ChineseNumberFrm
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
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.RoundingRbt = new System.Windows.Forms.RadioButton();
            this.DiscardRbt = new System.Windows.Forms.RadioButton();
            this.ConvertBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(583, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "如果小数位超出两位，采取以下方式处理：";
            // 
            // RoundingRbt
            // 
            this.RoundingRbt.AutoSize = true;
            this.RoundingRbt.Location = new System.Drawing.Point(198, 72);
            this.RoundingRbt.Name = "RoundingRbt";
            this.RoundingRbt.Size = new System.Drawing.Size(170, 34);
            this.RoundingRbt.TabIndex = 1;
            this.RoundingRbt.TabStop = true;
            this.RoundingRbt.Text = "四舍五入";
            this.RoundingRbt.UseVisualStyleBackColor = true;
            // 
            // DiscardRbt
            // 
            this.DiscardRbt.AutoSize = true;
            this.DiscardRbt.Location = new System.Drawing.Point(18, 72);
            this.DiscardRbt.Name = "DiscardRbt";
            this.DiscardRbt.Size = new System.Drawing.Size(170, 34);
            this.DiscardRbt.TabIndex = 2;
            this.DiscardRbt.TabStop = true;
            this.DiscardRbt.Text = "直接丢弃";
            this.DiscardRbt.UseVisualStyleBackColor = true;
            // 
            // ConvertBtn
            // 
            this.ConvertBtn.Location = new System.Drawing.Point(607, 143);
            this.ConvertBtn.Name = "ConvertBtn";
            this.ConvertBtn.Size = new System.Drawing.Size(187, 67);
            this.ConvertBtn.TabIndex = 3;
            this.ConvertBtn.Text = "转换(&C)";
            this.ConvertBtn.UseVisualStyleBackColor = true;
            this.ConvertBtn.Click += new System.EventHandler(this.ConvertBtn_Click);
            // 
            // Arabic2ChineseNumberFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(15F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(808, 223);
            this.Controls.Add(this.ConvertBtn);
            this.Controls.Add(this.DiscardRbt);
            this.Controls.Add(this.RoundingRbt);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Arabic2ChineseNumberFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "阿拉伯数字转中文大写";
            this.Load += new System.EventHandler(this.Arabic2ChineseNumberFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton RoundingRbt;
        private System.Windows.Forms.RadioButton DiscardRbt;
        private System.Windows.Forms.Button ConvertBtn;
    }
}
