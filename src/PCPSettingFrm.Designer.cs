namespace NortaBex
{
    partial class PCPSettingFrm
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
            this.ParamGbx = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ArrowWidthTbx = new System.Windows.Forms.TextBox();
            this.CrossEnableCbx = new System.Windows.Forms.CheckBox();
            this.ArrowEnableCbx = new System.Windows.Forms.CheckBox();
            this.CrossBKColorBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.CrossMainColorBtn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.ArrowBKColorBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ArrowMainColorBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SaveParamBtn = new System.Windows.Forms.Button();
            this.CD = new System.Windows.Forms.ColorDialog();
            this.ParamGbx.SuspendLayout();
            this.SuspendLayout();
            // 
            // ParamGbx
            // 
            this.ParamGbx.Controls.Add(this.label5);
            this.ParamGbx.Controls.Add(this.ArrowWidthTbx);
            this.ParamGbx.Controls.Add(this.CrossEnableCbx);
            this.ParamGbx.Controls.Add(this.ArrowEnableCbx);
            this.ParamGbx.Controls.Add(this.CrossBKColorBtn);
            this.ParamGbx.Controls.Add(this.label3);
            this.ParamGbx.Controls.Add(this.CrossMainColorBtn);
            this.ParamGbx.Controls.Add(this.label4);
            this.ParamGbx.Controls.Add(this.ArrowMainColorBtn);
            this.ParamGbx.Controls.Add(this.label1);
            this.ParamGbx.Location = new System.Drawing.Point(12, 12);
            this.ParamGbx.Name = "ParamGbx";
            this.ParamGbx.Size = new System.Drawing.Size(710, 206);
            this.ParamGbx.TabIndex = 0;
            this.ParamGbx.TabStop = false;
            this.ParamGbx.Text = "参数设定";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(350, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 30);
            this.label5.TabIndex = 11;
            this.label5.Text = "指示箭身线宽:";
            // 
            // ArrowWidthTbx
            // 
            this.ArrowWidthTbx.Location = new System.Drawing.Point(565, 33);
            this.ArrowWidthTbx.Name = "ArrowWidthTbx";
            this.ArrowWidthTbx.Size = new System.Drawing.Size(118, 42);
            this.ArrowWidthTbx.TabIndex = 10;
            this.ArrowWidthTbx.Text = "3";
            this.ArrowWidthTbx.Validating += new System.ComponentModel.CancelEventHandler(this.ArrowWidthTbx_Validating);
            // 
            // CrossEnableCbx
            // 
            this.CrossEnableCbx.AutoSize = true;
            this.CrossEnableCbx.Checked = true;
            this.CrossEnableCbx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CrossEnableCbx.Location = new System.Drawing.Point(449, 151);
            this.CrossEnableCbx.Name = "CrossEnableCbx";
            this.CrossEnableCbx.Size = new System.Drawing.Size(231, 34);
            this.CrossEnableCbx.TabIndex = 9;
            this.CrossEnableCbx.Text = "启用十字涂色";
            this.CrossEnableCbx.UseVisualStyleBackColor = true;
            this.CrossEnableCbx.Click += new System.EventHandler(this.CrossEnableCbx_Click);
            // 
            // ArrowEnableCbx
            // 
            this.ArrowEnableCbx.AutoSize = true;
            this.ArrowEnableCbx.Checked = true;
            this.ArrowEnableCbx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ArrowEnableCbx.Location = new System.Drawing.Point(11, 151);
            this.ArrowEnableCbx.Name = "ArrowEnableCbx";
            this.ArrowEnableCbx.Size = new System.Drawing.Size(231, 34);
            this.ArrowEnableCbx.TabIndex = 8;
            this.ArrowEnableCbx.Text = "启用指示箭头";
            this.ArrowEnableCbx.UseVisualStyleBackColor = true;
            this.ArrowEnableCbx.Click += new System.EventHandler(this.ArrowEnableCbx_Click);
            // 
            // CrossBKColorBtn
            // 
            this.CrossBKColorBtn.BackColor = System.Drawing.Color.SandyBrown;
            this.CrossBKColorBtn.Location = new System.Drawing.Point(609, 94);
            this.CrossBKColorBtn.Name = "CrossBKColorBtn";
            this.CrossBKColorBtn.Size = new System.Drawing.Size(71, 32);
            this.CrossBKColorBtn.TabIndex = 7;
            this.CrossBKColorBtn.UseVisualStyleBackColor = false;
            this.CrossBKColorBtn.Visible = false;
            this.CrossBKColorBtn.Click += new System.EventHandler(this.CrossBKColorBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(342, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(268, 30);
            this.label3.TabIndex = 6;
            this.label3.Text = "十字涂色备用颜色:";
            this.label3.Visible = false;
            // 
            // CrossMainColorBtn
            // 
            this.CrossMainColorBtn.BackColor = System.Drawing.Color.Pink;
            this.CrossMainColorBtn.Location = new System.Drawing.Point(245, 94);
            this.CrossMainColorBtn.Name = "CrossMainColorBtn";
            this.CrossMainColorBtn.Size = new System.Drawing.Size(71, 32);
            this.CrossMainColorBtn.TabIndex = 5;
            this.CrossMainColorBtn.UseVisualStyleBackColor = false;
            this.CrossMainColorBtn.Click += new System.EventHandler(this.CrossMainColorBtn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(238, 30);
            this.label4.TabIndex = 4;
            this.label4.Text = "十字涂色主颜色:";
            // 
            // ArrowBKColorBtn
            // 
            this.ArrowBKColorBtn.BackColor = System.Drawing.Color.Yellow;
            this.ArrowBKColorBtn.Location = new System.Drawing.Point(285, 269);
            this.ArrowBKColorBtn.Name = "ArrowBKColorBtn";
            this.ArrowBKColorBtn.Size = new System.Drawing.Size(71, 32);
            this.ArrowBKColorBtn.TabIndex = 3;
            this.ArrowBKColorBtn.UseVisualStyleBackColor = false;
            this.ArrowBKColorBtn.Visible = false;
            this.ArrowBKColorBtn.Click += new System.EventHandler(this.ArrowBKColorBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 269);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(268, 30);
            this.label2.TabIndex = 2;
            this.label2.Text = "指示箭头备用颜色:";
            this.label2.Visible = false;
            // 
            // ArrowMainColorBtn
            // 
            this.ArrowMainColorBtn.BackColor = System.Drawing.Color.GreenYellow;
            this.ArrowMainColorBtn.Location = new System.Drawing.Point(245, 38);
            this.ArrowMainColorBtn.Name = "ArrowMainColorBtn";
            this.ArrowMainColorBtn.Size = new System.Drawing.Size(71, 32);
            this.ArrowMainColorBtn.TabIndex = 1;
            this.ArrowMainColorBtn.UseVisualStyleBackColor = false;
            this.ArrowMainColorBtn.Click += new System.EventHandler(this.ArrowMainColorBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(238, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "指示箭头主颜色:";
            // 
            // SaveParamBtn
            // 
            this.SaveParamBtn.Location = new System.Drawing.Point(517, 234);
            this.SaveParamBtn.Name = "SaveParamBtn";
            this.SaveParamBtn.Size = new System.Drawing.Size(205, 55);
            this.SaveParamBtn.TabIndex = 1;
            this.SaveParamBtn.Text = "保存参数(&S)";
            this.SaveParamBtn.UseVisualStyleBackColor = true;
            this.SaveParamBtn.Click += new System.EventHandler(this.SaveParamBtn_Click);
            // 
            // PCPSettingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(15F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 304);
            this.Controls.Add(this.SaveParamBtn);
            this.Controls.Add(this.ParamGbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ArrowBKColorBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PCPSettingFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "视觉辅助参数设置";
            this.Load += new System.EventHandler(this.PCPSettingFrm_Load);
            this.ParamGbx.ResumeLayout(false);
            this.ParamGbx.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox ParamGbx;
        private System.Windows.Forms.CheckBox CrossEnableCbx;
        private System.Windows.Forms.CheckBox ArrowEnableCbx;
        private System.Windows.Forms.Button CrossBKColorBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button CrossMainColorBtn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button ArrowBKColorBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ArrowMainColorBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button SaveParamBtn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ArrowWidthTbx;
        private System.Windows.Forms.ColorDialog CD;
    }
}
