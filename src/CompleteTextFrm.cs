/*
 * Dialog that adds the typed text as a prefix or a suffix to each non-empty cell in the current
 * Excel selection, changing the cells in place. The mode comes from the integer passed to the
 * constructor. Load uses it to pick the label and the window title, and the button handler uses it
 * to decide where the text goes, then reports completion in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NortaBex.Properties;
using Range = Microsoft.Office.Interop.Excel.Range;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;

namespace NortaBex
{
    public class CompleteTextFrm : Form
    {
        private void CompleteTextFrm_Load(object sender, EventArgs e)
        {
            // Values other than 0 and 1 fall through to the suffix wording.
            switch (this.nStyle)
            {
                case 0:
                    this.CompleteStyleLbl.Text = "请输入前缀:";
                    this.Text = "追加前缀";
                    return;

                case 1:
                    this.CompleteStyleLbl.Text = "请输入后缀:";
                    this.Text = "追加后缀";
                    return;
            }
            this.CompleteStyleLbl.Text = "请输入后缀:";
            this.Text = "追加后缀";
        }

        /// <summary>
        /// Mode: 0 means prefix and 1 means suffix; only the int constructor sets it, so the
        /// parameterless constructor leaves it at 0.
        /// </summary>
        private int nStyle;

        private void CompleteTextBtn_Click(object sender, EventArgs e)
        {
            Worksheet activeSheet = Globals.ThisAddIn.Application.ActiveSheet;
            Range range = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            if (range.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待插入单元格，追加操作才能正常执行。",
                    Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            foreach (Range cell in range.Cells)
            {
                // Blank cells are skipped; a numeric value is turned into text by ToString, so the
                // value written back is a string.
                if (!(cell.get_Value(Type.Missing) == null))
                {
                    string strCell = cell.get_Value(Type.Missing).ToString();
                    if (strCell != null && strCell.Length != 0)
                    {
                        // Example with input " ab ": prefix turns "  12" into "ab12", and suffix
                        // turns "x " into "x ab" because only the cell's leading spaces are
                        // trimmed; any other mode leaves the cell unchanged.
                        switch (this.nStyle)
                        {
                            case 0:
                                cell.set_Value(Type.Missing, this.TextTbx.Text.Trim() + strCell.TrimStart());
                                break;

                            case 1:
                                cell.set_Value(Type.Missing, strCell.TrimStart() + this.TextTbx.Text.Trim());
                                break;
                        }
                    }
                }
            }
            MessageBox.Show("完成追加操作", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private System.ComponentModel.IContainer components;

        private Label CompleteStyleLbl;

        private TextBox TextTbx;

        private Button CompleteTextBtn;

        public CompleteTextFrm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CompleteStyleLbl = new Label();
            this.TextTbx = new TextBox();
            this.CompleteTextBtn = new Button();
            base.SuspendLayout();
            this.CompleteStyleLbl.AutoSize = true;
            this.CompleteStyleLbl.Location = new Point(12, 33);
            this.CompleteStyleLbl.Name = "CompleteStyleLbl";
            this.CompleteStyleLbl.Size = new Size(178, 30);
            this.CompleteStyleLbl.TabIndex = 0;
            this.CompleteStyleLbl.Text = "请输入前缀:";
            this.TextTbx.Location = new Point(196, 27);
            this.TextTbx.Name = "TextTbx";
            this.TextTbx.Size = new Size(421, 42);
            this.TextTbx.TabIndex = 1;
            this.CompleteTextBtn.Location = new Point(409, 86);
            this.CompleteTextBtn.Name = "CompleteTextBtn";
            this.CompleteTextBtn.Size = new Size(208, 55);
            this.CompleteTextBtn.TabIndex = 2;
            this.CompleteTextBtn.Text = "补全数据(&C)";
            this.CompleteTextBtn.UseVisualStyleBackColor = true;
            this.CompleteTextBtn.Click += new EventHandler(this.CompleteTextBtn_Click);
            base.AutoScaleDimensions = new SizeF(15f, 30f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(642, 166);
            base.Controls.Add(this.CompleteTextBtn);
            base.Controls.Add(this.TextTbx);
            base.Controls.Add(this.CompleteStyleLbl);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CompleteTextFrm";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CompleteTextFrm";
            base.Load += new EventHandler(this.CompleteTextFrm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public CompleteTextFrm(int nStyle)
        {
            // Stored before InitializeComponent, so the Load handler wired up there sees the
            // chosen mode.
            this.nStyle = nStyle;
            InitializeComponent();
        }
    }
}
