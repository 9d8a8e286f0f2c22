/*
 * A settings dialog that loads the ETAssistant user settings into colour buttons, a width text box
 * and two check boxes, lets the user edit them, and writes them back with Save. The two arrow
 * colours are stored with their red and blue channels exchanged, so Load swaps them back for
 * display and SaveParamBtn_Click swaps them again before storing; the cross colours are kept as
 * plain ARGB. Two private flags mirror the check boxes and are compared with the stored cross
 * setting at save time to decide whether the active worksheet's fills are reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class PCPSettingFrm : Form
    {
        public string strParam;
        /// <summary>
        /// Start true to match the designer's checked state until Load overwrites them from
        /// settings.
        /// </summary>
        private bool bArrowEnable = true;
        private bool bCrossEnable= true;
        public PCPSettingFrm()
        {
            this.InitializeComponent();
        }

        private void ArrowMainColorBtn_Click(object sender, EventArgs e)
        {
            CD.Color = ArrowMainColorBtn.BackColor;
            CD.ShowDialog();
            ArrowMainColorBtn.BackColor = CD.Color;
        }

        /// <summary>
        /// Rejects any non-digit, an empty or overflowing value (the Convert exception is caught)
        /// and zero, so "000" fails too; setting Cancel keeps focus in the box.
        /// </summary>
        private void ArrowWidthTbx_Validating(object sender, CancelEventArgs e)
        {
            string s=ArrowWidthTbx.Text.Trim();

            //验证
            foreach (char ch in s)
            {
                if(ch<'0' || ch>'9') 
                {
                    e.Cancel = true;
                    MessageBox.Show("线宽参数只能接受数字",Properties.Resources.Caption,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                // Reached with digits only, so the value cannot be negative; zero is the only
                // value below 1 to reject.
                if (Convert.ToInt32(s) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("线宽参数不能小于1", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("线宽参数不能转换为数字", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        private void PCPSettingFrm_Load(object sender, EventArgs e)
        {
            {
                Color cl1 = Color.FromArgb(ETAssistant.Default.ArrowMainColor);
                // Swaps red and blue back: a stored colour with R=10, B=200 shows on the button as
                // R=200, B=10.
                ArrowMainColorBtn.BackColor = Color.FromArgb(cl1.A, cl1.B, cl1.G, cl1.R);
            }
            {
                Color cl1 = Color.FromArgb(ETAssistant.Default.ArrowBKColor);
                ArrowBKColorBtn.BackColor = Color.FromArgb(cl1.A,cl1.B,cl1.G,cl1.R);
            }
            ArrowWidthTbx.Text = ETAssistant.Default.ArrowWidth.ToString();
            // Cross colours are read without the channel swap the arrow colours get.
            CrossMainColorBtn.BackColor = Color.FromArgb(ETAssistant.Default.CrossMainColor);
            CrossBKColorBtn.BackColor = Color.FromArgb(ETAssistant.Default.CrossBKColor);
            bArrowEnable = ETAssistant.Default.ArrowEnable;
            bCrossEnable = ETAssistant.Default.CrossEnable;
            ArrowEnableCbx.Checked = bArrowEnable;
            CrossEnableCbx.Checked = bCrossEnable;
        }

        private void SaveParamBtn_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == 
                MessageBox.Show("请注意，由于Excel和WPS表格中仅预置了56种颜色，如果您选择的颜色不在预置颜色当中，软件会自动匹配相近颜色从而导致失真\r\n另外，如果您选择了十字涂色显示，软件会自动清除当前工作表的全部底色，您是否愿意继续？", Properties.Resources.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            // Swaps red and blue again so the stored value round-trips through Load unchanged.
            ETAssistant.Default.ArrowMainColor = Color.FromArgb(ArrowMainColorBtn.BackColor.A, ArrowMainColorBtn.BackColor.B, ArrowMainColorBtn.BackColor.G, ArrowMainColorBtn.BackColor.R).ToArgb();
            ETAssistant.Default.ArrowBKColor = Color.FromArgb(ArrowBKColorBtn.BackColor.A, ArrowBKColorBtn.BackColor.B, ArrowBKColorBtn.BackColor.G, ArrowBKColorBtn.BackColor.R).ToArgb();
            // Relies on ArrowWidthTbx_Validating having accepted the text; anything else would
            // make Convert throw here.
            ETAssistant.Default.ArrowWidth = Convert.ToInt32(ArrowWidthTbx.Text.Trim());
            ETAssistant.Default.CrossMainColor = CrossMainColorBtn.BackColor.ToArgb();
            ETAssistant.Default.CrossBKColor = CrossBKColorBtn.BackColor.ToArgb();
            // A changed highlight setting clears the active sheet's fills, as the warning above says.
            if (bCrossEnable != ETAssistant.Default.CrossEnable)
            {
                ((Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet).Cells.Interior.ColorIndex = 0;//将当前工作表的颜色还原
            }
            ETAssistant.Default.ArrowEnable = bArrowEnable;
            ETAssistant.Default.CrossEnable = bCrossEnable;
            ETAssistant.Default.Save();
            // Each change is persisted by the Save call just above.
            this.Close();
        }

        private void ArrowBKColorBtn_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored; on Cancel CD.Color keeps the value just assigned, so
            // the button's colour stays the same.
            CD.Color = ArrowBKColorBtn.BackColor;
            CD.ShowDialog();
            ArrowBKColorBtn.BackColor = CD.Color;
        }

        private void CrossMainColorBtn_Click(object sender, EventArgs e)
        {
            CD.Color = CrossMainColorBtn.BackColor;
            CD.ShowDialog();
            CrossMainColorBtn.BackColor = CD.Color;
        }

        private void CrossBKColorBtn_Click(object sender, EventArgs e)
        {
            CD.Color = CrossBKColorBtn.BackColor;
            CD.ShowDialog();
            CrossBKColorBtn.BackColor = CD.Color;
        }

        private void ArrowEnableCbx_Click(object sender, EventArgs e)
        {
            // The check box toggles itself on click, then this sets Checked from the flag, keeping
            // the flag and the box in step.
            bArrowEnable= !bArrowEnable;
            ArrowEnableCbx.Checked = bArrowEnable;
        }

        private void CrossEnableCbx_Click(object sender, EventArgs e)
        {
            bCrossEnable = !bCrossEnable;
            // The active sheet's fills are cleared only at save, after the warning there asks for
            // consent.
            CrossEnableCbx.Checked = bCrossEnable;
        }
    }
}
