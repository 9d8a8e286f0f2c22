using System.Drawing;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// 关于：软件的标志、名称、版本、版权与开发者。
    /// </summary>
    public class AboutForm : Form
    {
        private PictureBox LogoPbx;
        private Label CaptionLbl;
        private Label VersionLbl;
        private Label CopyRightLbl;
        private Label SoftwareDeveloperLbl;
        private Button OKBtn;

        public AboutForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK returns DialogResult.OK and is the AcceptButton, so Enter or a click closes the
        /// dialog when shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.LogoPbx = new PictureBox();
            this.CaptionLbl = new Label();
            this.VersionLbl = new Label();
            this.CopyRightLbl = new Label();
            this.SoftwareDeveloperLbl = new Label();
            this.OKBtn = new Button();
            this.SuspendLayout();

            this.LogoPbx.Image = Properties.Resources.Logo;
            this.LogoPbx.Location = new Point(12, 12);
            this.LogoPbx.Name = "LogoPbx";
            this.LogoPbx.Size = new Size(64, 64);
            this.LogoPbx.SizeMode = PictureBoxSizeMode.Zoom;

            this.CaptionLbl.AutoSize = true;
            this.CaptionLbl.Location = new Point(90, 12);
            this.CaptionLbl.Name = "CaptionLbl";
            this.CaptionLbl.Text = Properties.Resources.Caption;

            this.VersionLbl.AutoSize = true;
            this.VersionLbl.Location = new Point(90, 40);
            this.VersionLbl.Name = "VersionLbl";
            this.VersionLbl.Text = Properties.Resources.Version;

            this.CopyRightLbl.AutoSize = true;
            this.CopyRightLbl.Location = new Point(90, 68);
            this.CopyRightLbl.Name = "CopyRightLbl";
            this.CopyRightLbl.Text = Properties.Resources.CopyRight;

            this.SoftwareDeveloperLbl.AutoSize = true;
            this.SoftwareDeveloperLbl.Location = new Point(90, 96);
            this.SoftwareDeveloperLbl.Name = "SoftwareDeveloperLbl";
            this.SoftwareDeveloperLbl.Text = Properties.Resources.SoftwareDeveloper;

            this.OKBtn.DialogResult = DialogResult.OK;
            this.OKBtn.Location = new Point(300, 130);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new Size(90, 30);
            this.OKBtn.Text = "确定";

            this.AcceptButton = this.OKBtn;
            this.ClientSize = new Size(400, 170);
            this.Controls.Add(this.LogoPbx);
            this.Controls.Add(this.CaptionLbl);
            this.Controls.Add(this.VersionLbl);
            this.Controls.Add(this.CopyRightLbl);
            this.Controls.Add(this.SoftwareDeveloperLbl);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
