/*
 * Builds a fixed-size dialog with an icon, the product caption followed by a not-registered
 * message, and an OK button that closes it with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// 未注册：说明本软件未注册。软件中没有注册码，也不作任何验证。
    /// </summary>
    public class RegisterFrm : Form
    {
        private PictureBox SoftNotRegeditPbx;
        private Label MessageLbl;
        private Button OKBtn;

        public RegisterFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SoftNotRegeditPbx = new PictureBox();
            this.MessageLbl = new Label();
            this.OKBtn = new Button();
            this.SuspendLayout();

            this.SoftNotRegeditPbx.Image = Properties.Resources.SoftNotRegedit;
            this.SoftNotRegeditPbx.Location = new Point(12, 12);
            this.SoftNotRegeditPbx.Name = "SoftNotRegeditPbx";
            this.SoftNotRegeditPbx.Size = new Size(48, 48);
            this.SoftNotRegeditPbx.SizeMode = PictureBoxSizeMode.Zoom;

            this.MessageLbl.AutoSize = true;
            this.MessageLbl.Location = new Point(72, 24);
            this.MessageLbl.Name = "MessageLbl";
            this.MessageLbl.Text = Properties.Resources.Caption + "未注册。";

            this.OKBtn.DialogResult = DialogResult.OK;
            this.OKBtn.Location = new Point(230, 80);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new Size(90, 30);
            this.OKBtn.Text = "确定";

            this.AcceptButton = this.OKBtn;
            this.ClientSize = new Size(330, 120);
            this.Controls.Add(this.SoftNotRegeditPbx);
            this.Controls.Add(this.MessageLbl);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterFrm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "未注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
