namespace NortaBex
{
    partial class AddStrToSelectedRangeFrm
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
            this.InsertTextBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.InsertPosCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.InsertTextCbx = new System.Windows.Forms.ComboBox();
            this.CompleteInsertChb = new System.Windows.Forms.CheckBox();
            this.SkipNullValueChb = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // InsertTextBtn
            // 
            this.InsertTextBtn.Location = new System.Drawing.Point(521, 177);
            this.InsertTextBtn.Name = "InsertTextBtn";
            this.InsertTextBtn.Size = new System.Drawing.Size(184, 60);
            this.InsertTextBtn.TabIndex = 0;
            this.InsertTextBtn.Text = "插入(&I)";
            this.InsertTextBtn.UseVisualStyleBackColor = true;
            this.InsertTextBtn.Click += new System.EventHandler(this.InsertTextBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "插入位置：";
            // 
            // InsertPosCbx
            // 
            this.InsertPosCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InsertPosCbx.FormattingEnabled = true;
            this.InsertPosCbx.Items.AddRange(new object[] {
            "首部",
            "尾部"});
            this.InsertPosCbx.Location = new System.Drawing.Point(148, 86);
            this.InsertPosCbx.Name = "InsertPosCbx";
            this.InsertPosCbx.Size = new System.Drawing.Size(557, 35);
            this.InsertPosCbx.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 27);
            this.label2.TabIndex = 2;
            this.label2.Text = "插入文本：";
            // 
            // InsertTextCbx
            // 
            this.InsertTextCbx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InsertTextCbx.FormattingEnabled = true;
            this.InsertTextCbx.Items.AddRange(new object[] {
            "分行符",
            "空格符"});
            this.InsertTextCbx.Location = new System.Drawing.Point(148, 35);
            this.InsertTextCbx.Name = "InsertTextCbx";
            this.InsertTextCbx.Size = new System.Drawing.Size(557, 35);
            this.InsertTextCbx.TabIndex = 3;
            // 
            // CompleteInsertChb
            // 
            this.CompleteInsertChb.AutoSize = true;
            this.CompleteInsertChb.Location = new System.Drawing.Point(18, 145);
            this.CompleteInsertChb.Name = "CompleteInsertChb";
            this.CompleteInsertChb.Size = new System.Drawing.Size(179, 31);
            this.CompleteInsertChb.TabIndex = 4;
            this.CompleteInsertChb.Text = "补全式插入";
            this.CompleteInsertChb.UseVisualStyleBackColor = true;
            // 
            // SkipNullValueChb
            // 
            this.SkipNullValueChb.AutoSize = true;
            this.SkipNullValueChb.Checked = true;
            this.SkipNullValueChb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SkipNullValueChb.Location = new System.Drawing.Point(226, 145);
            this.SkipNullValueChb.Name = "SkipNullValueChb";
            this.SkipNullValueChb.Size = new System.Drawing.Size(152, 31);
            this.SkipNullValueChb.TabIndex = 5;
            this.SkipNullValueChb.Text = "跳过空值";
            this.SkipNullValueChb.UseVisualStyleBackColor = true;
            // 
            // AddStrToSelectedRangeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(717, 249);
            this.Controls.Add(this.SkipNullValueChb);
            this.Controls.Add(this.CompleteInsertChb);
            this.Controls.Add(this.InsertTextCbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.InsertPosCbx);
            this.Controls.Add(this.InsertTextBtn);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddStrToSelectedRangeFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文本插入";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button InsertTextBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox InsertPosCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox InsertTextCbx;
        private System.Windows.Forms.CheckBox CompleteInsertChb;
        private System.Windows.Forms.CheckBox SkipNullValueChb;
    }
}
