/*
 * Masks a centred run of characters in every non-empty cell of the active Excel selection with one
 * chosen character, writing each result back as text. Loading the form picks the first entry of
 * each combo box, and the mode box decides whether the ratio box or the count box is editable. The
 * button handler checks and parses all inputs, builds the set of excluded characters from the
 * checked list, then rewrites each cell's value. The span is clipped to the value's bounds, and a
 * cell where nothing inside the span changed still gets one character masked.
 */
using System;
using System.Linq;
using Microsoft.Office.Tools.Excel;
using System.Windows.Forms;

namespace NortaBex
{
    public partial class SecretDealFrm : Form
    {
        public SecretDealFrm()
        {
            InitializeComponent();
        }

        private void SecretDealFrm_Load(object sender, EventArgs e)
        {
            SecretCharCbx.SelectedIndex = 0;
            // Choosing the first mode here leads the mode handler to set the starting enabled
            // state: ratio box on, count box off.
            SecretModeCbx.SelectedIndex = 0;
            ScaleCbx.SelectedIndex = 0;
            NumberCbx.SelectedIndex = 0;
        }

        /// <summary>
        /// 保密方式切换按钮值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SecretModeCbx_SelectedValueChanged(object sender, EventArgs e)
        {
            if (SecretModeCbx.SelectedIndex == 0)
            {
                ScaleCbx.Enabled = true;
                NumberCbx.Enabled = false;
            }
            else if (SecretModeCbx.SelectedIndex == 1)
            {
                ScaleCbx.Enabled = false;
                NumberCbx.Enabled = true;
            }
        }

        /// <summary>
        /// 处理按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DealBtn_Click(object sender, EventArgs e)
        {
            // The typed text is read, not the list selection, so any single non-blank character is
            // accepted.
            if (SecretCharCbx.Text.Trim().Length != 1)
            {
                MessageBox.Show("替换字符长度必须为1！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            char secretChar = SecretCharCbx.Text.Trim()[0];

            int secretMode = SecretModeCbx.SelectedIndex;

            string scaleText = ScaleCbx.Text.Trim();

            double scale = 0;

            try
            {
                // Both the ratio and the count are parsed whatever the mode, so bad text in the
                // disabled box still stops the run. For example, "30%" becomes 30 and then 0.3.
                scale = Convert.ToDouble(scaleText.TrimEnd(new char[] { '%' })) / 100;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string numberText = NumberCbx.Text.Trim();

            int number = 0;

            try
            {
                number = Convert.ToInt32(numberText);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Each checked entry adds its first character. The two identical quote entries both
            // yield the same character, which does no harm to the later Contains test.
            char[] excepts = new char[ExclusionCharClb.CheckedItems.Count];
            for (int i = 0; i < ExclusionCharClb.CheckedItems.Count; i++)
            {
                excepts[i] = ExclusionCharClb.CheckedItems[i].ToString()[0];
            }

            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range range = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            string originValue ;
           
            bool isReplaced = false;
            // An empty selection is refused before any cell is touched.
            if (range.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待插入单元格，保密处理操作才能正常执行。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
             
            foreach (Microsoft.Office.Interop.Excel.Range item in range.Cells)
            {
                if (item.Value2 != null)
                {
                    // Numbers and other values are masked through their string form, so the cell
                    // receives text afterwards.
                    originValue = item.Value2.ToString();

                    if (!string.IsNullOrEmpty(originValue))
                    {
                        int startIndex, endIndex;

                        if (secretMode == 0)
                        {
                            // Ratio mode centres the masked span: a 10-character value at 30%
                            // masks (int)3 characters, so startIndex is (10 - 3) / 2 = 3 and
                            // endIndex, the last masked index, is 5.
                            startIndex = (originValue.Length - (int)(originValue.Length * scale)) / 2;
                            endIndex = startIndex + (int)(originValue.Length * scale) - 1;
                        }
                        else
                        {
                            // Count mode centres a fixed length. With length 10 and count 3,
                            // startIndex is 3 and endIndex is 5.
                            startIndex = (originValue.Length - number) / 2;
                            endIndex = startIndex + number - 1;
                        }

                        // Clipping matters when the count exceeds the length. With length 2 and
                        // count 5, start is (2 - 5) / 2 = -1, which becomes 0, and end is 3, which
                        // becomes 1.
                        if (startIndex < 0)
                        {
                            startIndex = 0;
                        }
                        if (endIndex > originValue.Length - 1)
                        {
                            endIndex = originValue.Length - 1;
                        }

                        // Reset for each cell so the fallback below is decided per value.
                        isReplaced = false;

                        char[] chars = originValue.ToArray();
                        for (int i = startIndex; i <= endIndex; i++)
                        {
                            // The array is never null, so an empty array means every character in
                            // the span is masked.
                            if (excepts == null || excepts.Length <= 0)
                            {
                                chars[i] = secretChar;
                                isReplaced = true;
                            }
                            else
                            {
                                char originChar = chars[i];
                                if (!excepts.Contains(originChar))
                                {
                                    chars[i] = secretChar;
                                    isReplaced = true;
                                }
                            }

                        }


                        // Covers spans where every character was excluded or the span was empty.
                        // With length 3 at 30%, no characters are masked, so start is 1 and end is
                        // 0; the loop skips, and index 1 is masked here.
                        if (!isReplaced)
                        {
                            if (endIndex + 1 < originValue.Length)
                            {
                                chars[endIndex + 1] = secretChar;
                            }
                            else
                            {
                                // When the span already ends at the last character, the first
                                // character is masked instead.
                                chars[0] = secretChar;
                            }

                        }

                        item.Value2 = new string(chars);

                    }
                }
            }

            // The message appears once after all cells, including when no cell held a value.
            MessageBox.Show("遮盖完成。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

    }
}
