/*
 * Builds a small, fixed, screen-centred dialog with a single label and no buttons; it only informs
 * and changes nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// 修改密码：软件不保存、不验证任何密码，因此没有可修改的密码。
    /// </summary>
    public class ChangePwdFrm : Form
    {
        private Label MessageLbl;

        public ChangePwdFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.MessageLbl = new Label();
            this.SuspendLayout();

            this.MessageLbl.AutoSize = true;
            this.MessageLbl.Location = new Point(12, 24);
            this.MessageLbl.Name = "MessageLbl";
            this.MessageLbl.Text = "本软件不保存也不验证密码，没有可修改的密码。";

            this.ClientSize = new Size(380, 70);
            this.Controls.Add(this.MessageLbl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePwdFrm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
