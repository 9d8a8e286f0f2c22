/*
 * Sets up a centered, fixed-size dialog with the maximize and minimize buttons and the icon
 * hidden; its designer code adds no controls, so the window shows empty.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public class CleanBlankFrm : Form
    {
        private System.ComponentModel.IContainer components;

        public CleanBlankFrm()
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
            this.SuspendLayout();

            this.AutoScaleDimensions = new SizeF(14F, 27F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 356);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CleanBlankFrm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "清理前后空格";

            this.ResumeLayout(false);
        }
    }
}
