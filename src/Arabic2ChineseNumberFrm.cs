/*
 * Rewrites the numbers in the current Excel selection as Chinese uppercase money text in place. On
 * Load, the "直接丢弃" option is checked. A click then reads each non-empty cell and parses it to
 * decimal. It reduces the value to two decimal places by cutting or by rounding, according to the
 * radio buttons. The value then goes through Arabic2ChineseNumber.Convert, and the text is written
 * back to the cell. Cells that cannot be parsed, or are out of range, each raise a message box and
 * are left unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using NortaBex.Properties;

namespace NortaBex
{
    /// <summary>
    /// 这是一个专用工具窗口，该窗口将对调用者选中的单元格进行“阿拉伯数字转换中文数字”处理。
    /// </summary>
    public partial class Arabic2ChineseNumberFrm : Form
    {
        /// <summary>
        /// 小数位超出两位时的处理方式
        /// </summary>
        private int nConvertStyle;

        /// <summary>
        /// 窗口构建函数。
        /// </summary>
        public Arabic2ChineseNumberFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 指定一种处理方式构建窗口。
        /// </summary>
        /// <param name="n">处理方式</param>
        public Arabic2ChineseNumberFrm(int n)
        {
            this.nConvertStyle = n;
            InitializeComponent();
        }

        /// <summary>
        /// 将默认的转换方式设置为“直接丢弃”。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Arabic2ChineseNumberFrm_Load(object sender, EventArgs e)
        {
            // Starts with the cutting option so that a choice is set before the first click.
            DiscardRbt.Checked = true;
        }

        private void ConvertBtn_Click(object sender, EventArgs e)
        {
            // 指向当前工作表
            Microsoft.Office.Interop.Excel.Worksheet wsActive = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            // 当前工作表中被选中的单元区域
            Microsoft.Office.Interop.Excel.Range rangeSelected = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            // 检查调用者是否选中了有效的单元格
            if (rangeSelected.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待转换单元格，转换操作才能正常执行。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // 记录转换方案
            bool bDiscard = DiscardRbt.Checked;

            // 保存待转换的字符串
            string sTempConvert = "";
            // 保存转换后的结果
            decimal dec;
            // 对选中单元格的每个单元进行处理
            foreach (Microsoft.Office.Interop.Excel.Range c in rangeSelected.Cells)
            {
                // Empty cells are passed over without a message.
                if (c.get_Value(Type.Missing) != null)
                {
                    // 取出单元格的字符串值
                    sTempConvert = c.get_Value(Type.Missing).ToString();

                    try
                    {
                        // Convert.ToDecimal parses the cell text using the current culture's
                        // number format.
                        dec = Convert.ToDecimal(sTempConvert);
                    }
                    catch (System.FormatException)
                    {
                        MessageBox.Show("检测到部分单元中的数据不能转换为数字，系统将掠过这些单元格继续后面的处理。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("检测到部分单元中的数据超出表示范围，系统将掠过这些单元格继续后面的处理。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // This is true when a nonzero digit lies at hundredths or beyond; for example,
                    // 1.25 gives 12.5. Reducing to two places keeps FloatString from throwing on
                    // longer fractions.
                    if (dec * 10 % 1 != 0)
                    {
                        if (bDiscard)
                        {
                            // Cuts toward zero: 1.239 gives Truncate(123.9) = 123, which becomes
                            // 1.23.
                            dec = System.Math.Truncate(dec * 100) / 100;
                        }
                        else
                        {
                            // Halves round up (四舍五入). For example, 1.245 becomes 1.25, and
                            // 1.239 becomes 1.24.
                            dec = System.Math.Round(dec, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    sTempConvert = Arabic2ChineseNumber.Convert(dec);

                    // The number is replaced by text. Running the conversion again on the same
                    // cell therefore reaches the FormatException message.
                    c.Value2 = sTempConvert == null ? "" : sTempConvert;
                }
            }

            // Shown once after the loop, even when some cells were skipped.
            MessageBox.Show("转换完成。", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
