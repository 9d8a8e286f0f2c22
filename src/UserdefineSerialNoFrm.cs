/*
 * Builds a Windows Forms dialog that collects parameters for one of eight numeric sequences or
 * distributions and passes them to a matching CellDataFormatManager method. On load the sequence
 * list is filled and index 0 is selected, which runs the selection handler. That handler relabels,
 * enables or disables, and clears the four parameter boxes for the chosen sequence. Two check
 * boxes, mirrored in the bEndValue and bEndTime fields, decide whether the terminal value box and
 * the loop count box are read; when a box is unchecked, -1 is passed in its place. The create
 * button parses the boxes the current index uses and calls one generator, showing an error box if
 * any step throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaBex
{
    /// <summary>
    /// The selected index of SerialStyleCbx is the one key shared by both switch statements and the
    /// Load handler, so the order of items added on load must match the case numbers in both
    /// switches.
    /// </summary>
    public class UserDefineSerialNoFrm : Form
    {
        /// <summary>
        /// InitializeComponent creates and wires every control here; the list items and the limit
        /// box texts are filled later, in the Load handler.
        /// </summary>
        public UserDefineSerialNoFrm()
        {
            InitializeComponent();
        }

        // 终止条件相关变量
        private bool bEndValue = false;
        /// <summary>
        /// Starts true, so the loop count limit is on when the form opens; with its box set to "0"
        /// on load, creating without edits passes 0 as the count.
        /// </summary>
        private bool bEndTime = true;

        /// <summary>
        /// Flips the field and writes it back to Checked, so the box, the field and the enabled
        /// state of its text box stay in step; the create handler reads the field, not Checked.
        /// </summary>
        private void EndValueCbx_Click(object sender, EventArgs e)
        {
            bEndValue = !bEndValue;
            EndValueCbx.Checked = bEndValue;
            // Disabling the box only stops editing: its text is kept, but it is not parsed on
            // create while bEndValue is false.
            TerminalValueTbx.Enabled = bEndValue;
        }

        /// <summary>
        /// Same toggle pattern as the value limit, applied to the loop count box and bEndTime.
        /// </summary>
        private void EndTimeCbx_Click(object sender, EventArgs e)
        {
            bEndTime = !bEndTime;
            EndTimeCbx.Checked = bEndTime;
            TerminalTimesTbx.Enabled = bEndTime;
        }

        /// <summary>
        /// Reconfigures the four parameter rows for the chosen index. Each case sets every label
        /// text, enables or disables each label and box, and clears all four boxes, so switching
        /// sequence discards values already typed. The rows enabled for an index match the boxes
        /// the create handler parses for that index.
        /// </summary>
        private void SerialStyleCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index outside 0 to 7, such as -1 when nothing is selected, matches no case and
            // leaves the rows as they were.
            switch (SerialStyleCbx.SelectedIndex)
            {
                // Index 0 uses two starting terms, entered as A1 and A2; rows three and four are
                // disabled.
                case 0:
                    Value1Lbl.Text = "A1项:";
                    Value1Lbl.Enabled = true;
                    Value1Tbx.Enabled = true;
                    Value1Tbx.Text = "";

                    Value2Lbl.Text = "A2项:";
                    Value2Lbl.Enabled = true;
                    Value2Tbx.Enabled = true;
                    Value2Tbx.Text = "";

                    Value3Lbl.Text = "未 使 用:";
                    Value3Tbx.Enabled = false;
                    Value3Lbl.Enabled = false;
                    Value3Tbx.Text = "";

                    Value4Lbl.Text = "未 使 用:";
                    Value4Lbl.Enabled = false;
                    Value4Tbx.Enabled = false;
                    Value4Tbx.Text = "";

                    ParamSettingGBox.Text = "参数设置";
                    break;
                // Index 1 enables three rows. The third is parsed as an integer display mode, and
                // the group box caption states that 1 means fraction display and 2 means decimal
                // display.
                case 1:
                    Value1Lbl.Text = "首项倒数:";
                    Value1Lbl.Enabled = true;
                    Value1Tbx.Enabled = true;
                    Value1Tbx.Text = "";

                    Value2Lbl.Text = "倒 数 差:";
                    Value2Lbl.Enabled = true;
                    Value2Tbx.Enabled = true;
                    Value2Tbx.Text = "";

                    Value3Lbl.Text = "显示模式:";
                    Value3Tbx.Enabled = true;
                    Value3Lbl.Enabled = true;
                    Value3Tbx.Text = "";

                    Value4Lbl.Text = "未 使 用:";
                    Value4Lbl.Enabled = false;
                    Value4Tbx.Enabled = false;
                    Value4Tbx.Text = "";

                    ParamSettingGBox.Text = "参数设置-显示模式1：分数显示，显示模式2：小数显示";
                    break;
                // Index 2 takes a single average value; the other three rows are disabled.
                case 2:
                    Value1Lbl.Text = "平均事件:";
                    Value1Lbl.Enabled = true;
                    Value1Tbx.Enabled = true;
                    Value1Tbx.Text = "";

                    Value2Lbl.Text = "未 使 用:";
                    Value2Lbl.Enabled = false;
                    Value2Tbx.Enabled = false;
                    Value2Tbx.Text = "";

                    Value3Lbl.Text = "未 使 用:";
                    Value3Tbx.Enabled = false;
                    Value3Lbl.Enabled = false;
                    Value3Tbx.Text = "";

                    Value4Lbl.Text = "未 使 用:";
                    Value4Lbl.Enabled = false;
                    Value4Tbx.Enabled = false;
                    Value4Tbx.Text = "";

                    ParamSettingGBox.Text = "参数设置";
                    break;
                // Index 3 takes the first term and the common ratio.
                case 3:
                    Value1Lbl.Text = "首 项 值:";
                    Value1Lbl.Enabled = true;
                    Value1Tbx.Enabled = true;
                    Value1Tbx.Text = "";

                    Value2Lbl.Text = "数列公比:";
                    Value2Lbl.Enabled = true;
                    Value2Tbx.Enabled = true;
                    Value2Tbx.Text = "";

                    Value3Lbl.Text = "未 使 用:";
                    Value3Tbx.Enabled = false;
                    Value3Lbl.Enabled = false;
                    Value3Tbx.Text = "";

                    Value4Lbl.Text = "未 使 用:";
                    Value4Lbl.Enabled = false;
                    Value4Tbx.Enabled = false;
                    Value4Tbx.Text = "";

                    ParamSettingGBox.Text = "参数设置";
                    break;
                // Index 4 takes the first term and the common difference.
                case 4:
                    Value1Lbl.Text = "首 项 值:";
                    Value1Lbl.Enabled = true;
                    Value1Tbx.Enabled = true;
                    Value1Tbx.Text = "";

                    Value2Lbl.Text = "数列公差:";
                    Value2Lbl.Enabled = true;
                    Value2Tbx.Enabled = true;
                    Value2Tbx.Text = "";

                    Value3Lbl.Text = "未 使 用:";
                    Value3Tbx.Enabled = false;
                    Value3Lbl.Enabled = false;
                    Value3Tbx.Text = "";

                    Value4Lbl.Text = "未 使 用:";
                    Value4Lbl.Enabled = false;
                    Value4Tbx.Enabled = false;
                    Value4Tbx.Text = "";

                    ParamSettingGBox.Text = "参数设置";
                    break;
                // Index 5 is the only case that enables all four rows: two term values, each
                // paired with a coefficient.
                case 5:
                    Value1Lbl.Text = "首 项 值:";
                    Value1Lbl.Enabled = true;
                    Value1Tbx.Enabled = true;
                    Value1Tbx.Text = "";

                    Value2Lbl.Text = "首项系数:";
                    Value2Lbl.Enabled = true;
                    Value2Tbx.Enabled = true;
                    Value2Tbx.Text = "";

                    Value3Lbl.Text = "次 项 值:";
                    Value3Tbx.Enabled = true;
                    Value3Lbl.Enabled = true;
                    Value3Tbx.Text = "";

                    Value4Lbl.Text = "次项系数:";
                    Value4Lbl.Enabled = true;
                    Value4Tbx.Enabled = true;
                    Value4Tbx.Text = "";

                    ParamSettingGBox.Text = "参数设置";
                    break;
                // Index 6 disables all four rows, because the create handler passes fixed values
                // for this sequence instead of reading any box.
                case 6:
                    Value1Lbl.Text = "未 使 用:";
                    Value1Lbl.Enabled = false;
                    Value1Tbx.Enabled = false;
                    Value1Tbx.Text = "";

                    Value2Lbl.Text = "未 使 用:";
                    Value2Lbl.Enabled = false;
                    Value2Tbx.Enabled = false;
                    Value2Tbx.Text = "";

                    Value3Lbl.Text = "未 使 用:";
                    Value3Tbx.Enabled = false;
                    Value3Lbl.Enabled = false;
                    Value3Tbx.Text = "";

                    Value4Lbl.Text = "未 使 用:";
                    Value4Lbl.Enabled = false;
                    Value4Tbx.Enabled = false;
                    Value4Tbx.Text = "";

                    ParamSettingGBox.Text = "参数设置";
                    break;
                // Index 7 takes a single per-trial probability.
                case 7:
                    Value1Lbl.Text = "单次概率:";
                    Value1Lbl.Enabled = true;
                    Value1Tbx.Enabled = true;
                    Value1Tbx.Text = "";

                    Value2Lbl.Text = "未 使 用:";
                    Value2Lbl.Enabled = false;
                    Value2Tbx.Enabled = false;
                    Value2Tbx.Text = "";

                    Value3Lbl.Text = "未 使 用:";
                    Value3Tbx.Enabled = false;
                    Value3Lbl.Enabled = false;
                    Value3Tbx.Text = "";

                    Value4Lbl.Text = "未 使 用:";
                    Value4Lbl.Enabled = false;
                    Value4Tbx.Enabled = false;
                    Value4Tbx.Text = "";

                    ParamSettingGBox.Text = "参数设置";
                    break;
            }
        }

        /// <summary>
        /// Parses the inputs for the selected sequence and calls one generator. Every case follows
        /// the same steps: parse the enabled parameter boxes, parse the terminal value only when
        /// bEndValue is set, parse the loop count only when bEndTime is set, substitute -1 for
        /// either limit that is off, then call the generator.
        /// </summary>
        private void CreateSerialNoBtn_Click(object sender, EventArgs e)
        {
            switch (SerialStyleCbx.SelectedIndex)
            {
                // Case numbers must match the item order in the Load handler; index 0 is the first
                // item added there.
                case 0: // 斐波那契数列
                    try
                    {
                        double dValueA1 = Convert.ToDouble(Value1Tbx.Text.Trim());
                        double dValueA2 = Convert.ToDouble(Value2Tbx.Text.Trim());
                        double dValueTerminal;
                        if (bEndValue)
                        {
                            dValueTerminal = Convert.ToDouble(TerminalValueTbx.Text.Trim());
                        }
                        else
                        {
                            // With the value limit off, -1 is passed instead of reading the box,
                            // so whatever text it holds is never parsed.
                            dValueTerminal = -1;
                        }
                        int iTimesTerminal;
                        if (bEndTime)
                        {
                            // Convert.ToInt32 on text rejects decimals, so "2.5" throws
                            // FormatException, and a value above Int32.MaxValue throws
                            // OverflowException; both land in the catch below.
                            iTimesTerminal = Convert.ToInt32(TerminalTimesTbx.Text.Trim());
                        }
                        else
                        {
                            iTimesTerminal = -1;
                        }
                        CellDataFormatManager.CreateFibonacciSequence(dValueA1, dValueA2, dValueTerminal, iTimesTerminal);
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the try block lands here, including one raised inside
                        // the generator call, and it shows the same format message. When parsing
                        // fails, nothing is generated, because the call is the last step in the
                        // block.
                        MessageBox.Show("数据转换出错，请检查输入数据格式是否正确",
                            Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 1: // 调和数列
                    try
                    {
                        double dValueA1 = Convert.ToDouble(Value1Tbx.Text.Trim());
                        double dValueDiff = Convert.ToDouble(Value2Tbx.Text.Trim());
                        // The display mode is parsed as an integer; the caption set by the
                        // selection handler lists 1 for fractions and 2 for decimals.
                        int iDisplayMode = Convert.ToInt32(Value3Tbx.Text.Trim());
                        double dValueTerminal;
                        if (bEndValue)
                        {
                            dValueTerminal = Convert.ToDouble(TerminalValueTbx.Text.Trim());
                        }
                        else
                        {
                            dValueTerminal = -1;
                        }
                        int iTimesTerminal;
                        if (bEndTime)
                        {
                            iTimesTerminal = Convert.ToInt32(TerminalTimesTbx.Text.Trim());
                        }
                        else
                        {
                            iTimesTerminal = -1;
                        }
                        CellDataFormatManager.CreateHarmonicSequence(dValueA1, dValueDiff, iDisplayMode, dValueTerminal, iTimesTerminal);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("数据转换出错，请检查输入数据格式是否正确",
                            Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2: // 泊松分布
                    try
                    {
                        // Only the first box is read, matching the single row the selection
                        // handler enables for index 2.
                        double dValueAlpha = Convert.ToDouble(Value1Tbx.Text.Trim());
                        double dValueTerminal;
                        if (bEndValue)
                        {
                            dValueTerminal = Convert.ToDouble(TerminalValueTbx.Text.Trim());
                        }
                        else
                        {
                            dValueTerminal = -1;
                        }
                        int iTimesTerminal;
                        if (bEndTime)
                        {
                            iTimesTerminal = Convert.ToInt32(TerminalTimesTbx.Text.Trim());
                        }
                        else
                        {
                            iTimesTerminal = -1;
                        }
                        CellDataFormatManager.CreatePoissonDistribution(dValueAlpha, dValueTerminal, iTimesTerminal);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("数据转换出错，请检查输入数据格式是否正确",
                            Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 3: // 等比数列
                    try
                    {
                        double dValue1 = Convert.ToDouble(Value1Tbx.Text.Trim());
                        double dValue2 = Convert.ToDouble(Value2Tbx.Text.Trim());
                        double dTerminalValue;
                        if (bEndValue)
                        {
                            dTerminalValue = Convert.ToDouble(TerminalValueTbx.Text.Trim());
                        }
                        else
                        {
                            dTerminalValue = -1;
                        }
                        int iTerminalTimes;
                        if (bEndTime)
                        {
                            iTerminalTimes = Convert.ToInt32(TerminalTimesTbx.Text.Trim());
                        }
                        else
                        {
                            iTerminalTimes = -1;
                        }
                        CellDataFormatManager.CreateGeometricProgression(dValue1, dValue2, dTerminalValue, iTerminalTimes);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("数据转换出错，请检查输入数据格式是否正确",
                            Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 4: // 等差数列
                    try
                    {
                        double dValue1 = Convert.ToDouble(Value1Tbx.Text.Trim());
                        double dValue2 = Convert.ToDouble(Value2Tbx.Text.Trim());
                        double dTerminalValue;
                        if (bEndValue)
                        {
                            dTerminalValue = Convert.ToDouble(TerminalValueTbx.Text.Trim());
                        }
                        else
                        {
                            dTerminalValue = -1;
                        }
                        int iTerminalTimes;
                        if (bEndTime)
                        {
                            iTerminalTimes = Convert.ToInt32(TerminalTimesTbx.Text.Trim());
                        }
                        else
                        {
                            iTerminalTimes = -1;
                        }
                        CellDataFormatManager.CreateArithmeticProgression(dValue1, dValue2, dTerminalValue, iTerminalTimes);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("数据转换出错，请检查输入数据格式是否正确",
                            Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 5: // 二阶常系数齐次线性递推数列
                    try
                    {
                        double dValue1 = Convert.ToDouble(Value1Tbx.Text.Trim());
                        double dValue2 = Convert.ToDouble(Value2Tbx.Text.Trim());
                        // All four boxes are read here, matching the four rows enabled for index
                        // 5; an empty third or fourth box throws before the call.
                        double dValue3 = Convert.ToDouble(Value3Tbx.Text.Trim());
                        double dValue4 = Convert.ToDouble(Value4Tbx.Text.Trim());
                        double dTerminalValue;
                        if (bEndValue)
                        {
                            dTerminalValue = Convert.ToDouble(TerminalValueTbx.Text.Trim());
                        }
                        else
                        {
                            dTerminalValue = -1;
                        }
                        int iTerminalTimes;
                        if (bEndTime)
                        {
                            iTerminalTimes = Convert.ToInt32(TerminalTimesTbx.Text.Trim());
                        }
                        else
                        {
                            iTerminalTimes = -1;
                        }
                        CellDataFormatManager.CreateRecursiveSequence(dValue1, dValue2, dValue3, dValue4, dTerminalValue, iTerminalTimes);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("数据转换出错，请检查输入数据格式是否正确",
                            Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 6: // 卡塔兰数Cx
                    try
                    {
                        // No parameter boxes are read for this case. The generator receives 1 and
                        // 1 as fixed starting values, which is why the selection handler disables
                        // every row for index 6.
                        double dValue1 = 1;
                        double dValue2 = 1;
                        double dTerminalValue;
                        if (bEndValue)
                        {
                            dTerminalValue = Convert.ToDouble(TerminalValueTbx.Text.Trim());
                        }
                        else
                        {
                            dTerminalValue = -1;
                        }
                        int iTerminalTimes;
                        if (bEndTime)
                        {
                            iTerminalTimes = Convert.ToInt32(TerminalTimesTbx.Text.Trim());
                        }
                        else
                        {
                            iTerminalTimes = -1;
                        }
                        CellDataFormatManager.CreateCatalanNumbers(dValue1, dValue2, dTerminalValue, iTerminalTimes);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("数据转换出错，请检查输入数据格式是否正确",
                            Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 7: // 几何分布
                    try
                    {
                        // Only the probability box is read; the other three rows are disabled for
                        // index 7.
                        double dValue1 = Convert.ToDouble(Value1Tbx.Text.Trim());
                        double dTerminalValue;
                        if (bEndValue)
                        {
                            dTerminalValue = Convert.ToDouble(TerminalValueTbx.Text.Trim());
                        }
                        else
                        {
                            dTerminalValue = -1;
                        }
                        int iTerminalTimes;
                        if (bEndTime)
                        {
                            iTerminalTimes = Convert.ToInt32(TerminalTimesTbx.Text.Trim());
                        }
                        else
                        {
                            iTerminalTimes = -1;
                        }
                        CellDataFormatManager.CreateGeometricDistribution(dValue1, dTerminalValue, iTerminalTimes);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("数据转换出错，请检查输入数据格式是否正确",
                            Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the list in the order the case numbers expect, then selects index 0. That
        /// assignment raises SelectedIndexChanged, which replaces the designer label texts with the
        /// index 0 layout.
        /// </summary>
        private void UserDefineSerialNoFrm_Load(object sender, EventArgs e)
        {
            SerialStyleCbx.Items.Add("斐波那契数列(Fibonacci Sequence)");
            SerialStyleCbx.Items.Add("调和数列(Harmonic Sequence)");
            SerialStyleCbx.Items.Add("泊松分布(Poisson Distribution)");
            SerialStyleCbx.Items.Add("等比数列(几何级数)");
            SerialStyleCbx.Items.Add("等差数列(算数级数)");
            SerialStyleCbx.Items.Add("二阶常系数齐次线性递推数列");
            SerialStyleCbx.Items.Add("卡塔兰数(Catalan Numbers)");
            SerialStyleCbx.Items.Add("几何分布(Geometric distribution)");
            SerialStyleCbx.SelectedIndex = 0;

            // Sets the check boxes and enabled states from the fields, so the form opens matching
            // them: value limit off, loop count limit on.
            EndValueCbx.Checked = bEndValue;
            TerminalValueTbx.Enabled = bEndValue;
            // Both limit boxes start at "0". If the user enables the value limit without editing
            // its box, 0 is passed as the terminal value.
            TerminalValueTbx.Text = "0";

            EndTimeCbx.Checked = bEndTime;
            TerminalTimesTbx.Enabled = bEndTime;
            TerminalTimesTbx.Text = "0";
        } // 窗体加载完毕

        /// <summary>
        /// Container for designer components. Nothing in InitializeComponent assigns it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Releases the components container only when disposing is true and it is set, then lets
        /// the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their layout and wires the events: SelectedIndexChanged on
        /// the list, Click on both check boxes and the button, and Load on the form. Layout is
        /// suspended during setup and resumed at the end, so controls are arranged once. The
        /// parameter group is docked to the top, the limit group sits below it, and the button is
        /// at the bottom right. DropDownList style limits the list to its own items. The selection
        /// handler overwrites the label texts set here when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.ParamSettingGBox = new System.Windows.Forms.GroupBox();
            this.Value4Lbl = new System.Windows.Forms.Label();
            this.Value4Tbx = new System.Windows.Forms.TextBox();
            this.Value3Lbl = new System.Windows.Forms.Label();
            this.Value3Tbx = new System.Windows.Forms.TextBox();
            this.Value2Lbl = new System.Windows.Forms.Label();
            this.Value2Tbx = new System.Windows.Forms.TextBox();
            this.Value1Lbl = new System.Windows.Forms.Label();
            this.Value1Tbx = new System.Windows.Forms.TextBox();
            this.SerialStyleCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TerminalTimesTbx = new System.Windows.Forms.TextBox();
            this.EndTimeCbx = new System.Windows.Forms.CheckBox();
            this.TerminalValueTbx = new System.Windows.Forms.TextBox();
            this.EndValueCbx = new System.Windows.Forms.CheckBox();
            this.CreateSerialNoBtn = new System.Windows.Forms.Button();
            this.ParamSettingGBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ParamSettingGBox
            // 
            this.ParamSettingGBox.Controls.Add(this.Value4Lbl);
            this.ParamSettingGBox.Controls.Add(this.Value4Tbx);
            this.ParamSettingGBox.Controls.Add(this.Value3Lbl);
            this.ParamSettingGBox.Controls.Add(this.Value3Tbx);
            this.ParamSettingGBox.Controls.Add(this.Value2Lbl);
            this.ParamSettingGBox.Controls.Add(this.Value2Tbx);
            this.ParamSettingGBox.Controls.Add(this.Value1Lbl);
            this.ParamSettingGBox.Controls.Add(this.Value1Tbx);
            this.ParamSettingGBox.Controls.Add(this.SerialStyleCbx);
            this.ParamSettingGBox.Controls.Add(this.label1);
            this.ParamSettingGBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ParamSettingGBox.Location = new System.Drawing.Point(0, 0);
            this.ParamSettingGBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.ParamSettingGBox.Name = "ParamSettingGBox";
            this.ParamSettingGBox.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.ParamSettingGBox.Size = new System.Drawing.Size(796, 183);
            this.ParamSettingGBox.TabIndex = 0;
            this.ParamSettingGBox.TabStop = false;
            this.ParamSettingGBox.Text = "参数设置";
            // 
            // Value4Lbl
            // 
            this.Value4Lbl.AutoSize = true;
            this.Value4Lbl.Location = new System.Drawing.Point(400, 134);
            this.Value4Lbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Value4Lbl.Name = "Value4Lbl";
            this.Value4Lbl.Size = new System.Drawing.Size(134, 27);
            this.Value4Lbl.TabIndex = 9;
            this.Value4Lbl.Text = "未曾使用:";
            // 
            // Value4Tbx
            // 
            this.Value4Tbx.Location = new System.Drawing.Point(554, 126);
            this.Value4Tbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Value4Tbx.Name = "Value4Tbx";
            this.Value4Tbx.Size = new System.Drawing.Size(230, 38);
            this.Value4Tbx.TabIndex = 8;
            // 
            // Value3Lbl
            // 
            this.Value3Lbl.AutoSize = true;
            this.Value3Lbl.Location = new System.Drawing.Point(12, 134);
            this.Value3Lbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Value3Lbl.Name = "Value3Lbl";
            this.Value3Lbl.Size = new System.Drawing.Size(134, 27);
            this.Value3Lbl.TabIndex = 7;
            this.Value3Lbl.Text = "未曾使用:";
            // 
            // Value3Tbx
            // 
            this.Value3Tbx.Location = new System.Drawing.Point(156, 126);
            this.Value3Tbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Value3Tbx.Name = "Value3Tbx";
            this.Value3Tbx.Size = new System.Drawing.Size(230, 38);
            this.Value3Tbx.TabIndex = 6;
            // 
            // Value2Lbl
            // 
            this.Value2Lbl.AutoSize = true;
            this.Value2Lbl.Location = new System.Drawing.Point(400, 86);
            this.Value2Lbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Value2Lbl.Name = "Value2Lbl";
            this.Value2Lbl.Size = new System.Drawing.Size(80, 27);
            this.Value2Lbl.TabIndex = 5;
            this.Value2Lbl.Text = "步长:";
            // 
            // Value2Tbx
            // 
            this.Value2Tbx.Location = new System.Drawing.Point(554, 76);
            this.Value2Tbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Value2Tbx.Name = "Value2Tbx";
            this.Value2Tbx.Size = new System.Drawing.Size(230, 38);
            this.Value2Tbx.TabIndex = 4;
            // 
            // Value1Lbl
            // 
            this.Value1Lbl.AutoSize = true;
            this.Value1Lbl.Location = new System.Drawing.Point(12, 86);
            this.Value1Lbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Value1Lbl.Name = "Value1Lbl";
            this.Value1Lbl.Size = new System.Drawing.Size(80, 27);
            this.Value1Lbl.TabIndex = 3;
            this.Value1Lbl.Text = "首项:";
            // 
            // Value1Tbx
            // 
            this.Value1Tbx.Location = new System.Drawing.Point(156, 76);
            this.Value1Tbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Value1Tbx.Name = "Value1Tbx";
            this.Value1Tbx.Size = new System.Drawing.Size(230, 38);
            this.Value1Tbx.TabIndex = 2;
            // 
            // SerialStyleCbx
            // 
            this.SerialStyleCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SerialStyleCbx.FormattingEnabled = true;
            this.SerialStyleCbx.Location = new System.Drawing.Point(156, 32);
            this.SerialStyleCbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.SerialStyleCbx.Name = "SerialStyleCbx";
            this.SerialStyleCbx.Size = new System.Drawing.Size(628, 35);
            this.SerialStyleCbx.TabIndex = 1;
            this.SerialStyleCbx.SelectedIndexChanged += new System.EventHandler(this.SerialStyleCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择序列:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TerminalTimesTbx);
            this.groupBox1.Controls.Add(this.EndTimeCbx);
            this.groupBox1.Controls.Add(this.TerminalValueTbx);
            this.groupBox1.Controls.Add(this.EndValueCbx);
            this.groupBox1.Location = new System.Drawing.Point(0, 195);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.groupBox1.Size = new System.Drawing.Size(796, 150);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "结束方式(同时选中情况下，任一条件达到就退出)";
            // 
            // TerminalTimesTbx
            // 
            this.TerminalTimesTbx.Location = new System.Drawing.Point(548, 86);
            this.TerminalTimesTbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.TerminalTimesTbx.Name = "TerminalTimesTbx";
            this.TerminalTimesTbx.Size = new System.Drawing.Size(236, 38);
            this.TerminalTimesTbx.TabIndex = 11;
            // 
            // EndTimeCbx
            // 
            this.EndTimeCbx.AutoSize = true;
            this.EndTimeCbx.Location = new System.Drawing.Point(23, 94);
            this.EndTimeCbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.EndTimeCbx.Name = "EndTimeCbx";
            this.EndTimeCbx.Size = new System.Drawing.Size(490, 31);
            this.EndTimeCbx.TabIndex = 10;
            this.EndTimeCbx.Text = "当循环次数超过预设值后。循环次数:";
            this.EndTimeCbx.UseVisualStyleBackColor = true;
            this.EndTimeCbx.Click += new System.EventHandler(this.EndTimeCbx_Click);
            // 
            // TerminalValueTbx
            // 
            this.TerminalValueTbx.Location = new System.Drawing.Point(548, 34);
            this.TerminalValueTbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.TerminalValueTbx.Name = "TerminalValueTbx";
            this.TerminalValueTbx.Size = new System.Drawing.Size(236, 38);
            this.TerminalValueTbx.TabIndex = 9;
            // 
            // EndValueCbx
            // 
            this.EndValueCbx.AutoSize = true;
            this.EndValueCbx.Location = new System.Drawing.Point(23, 40);
            this.EndValueCbx.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.EndValueCbx.Name = "EndValueCbx";
            this.EndValueCbx.Size = new System.Drawing.Size(490, 31);
            this.EndValueCbx.TabIndex = 0;
            this.EndValueCbx.Text = "当序列数值超过预设值后。终止数值:";
            this.EndValueCbx.UseVisualStyleBackColor = true;
            this.EndValueCbx.Click += new System.EventHandler(this.EndValueCbx_Click);
            // 
            // CreateSerialNoBtn
            // 
            this.CreateSerialNoBtn.Location = new System.Drawing.Point(549, 354);
            this.CreateSerialNoBtn.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.CreateSerialNoBtn.Name = "CreateSerialNoBtn";
            this.CreateSerialNoBtn.Size = new System.Drawing.Size(236, 58);
            this.CreateSerialNoBtn.TabIndex = 2;
            this.CreateSerialNoBtn.Text = "创建序列(&C)";
            this.CreateSerialNoBtn.UseVisualStyleBackColor = true;
            this.CreateSerialNoBtn.Click += new System.EventHandler(this.CreateSerialNoBtn_Click);
            // 
            // UserDefineSerialNoFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 422);
            this.Controls.Add(this.CreateSerialNoBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ParamSettingGBox);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDefineSerialNoFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成其它领域常见序列";
            this.Load += new System.EventHandler(this.UserDefineSerialNoFrm_Load);
            this.ParamSettingGBox.ResumeLayout(false);
            this.ParamSettingGBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These control fields are assigned in InitializeComponent. The four ValueN label and text
        /// box pairs are the rows that both switch statements address by number.
        /// </summary>
        private System.Windows.Forms.GroupBox ParamSettingGBox;
        private System.Windows.Forms.Label Value3Lbl;
        private System.Windows.Forms.TextBox Value3Tbx;
        private System.Windows.Forms.Label Value2Lbl;
        private System.Windows.Forms.TextBox Value2Tbx;
        private System.Windows.Forms.Label Value1Lbl;
        private System.Windows.Forms.TextBox Value1Tbx;
        private System.Windows.Forms.ComboBox SerialStyleCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TerminalTimesTbx;
        private System.Windows.Forms.CheckBox EndTimeCbx;
        private System.Windows.Forms.TextBox TerminalValueTbx;
        private System.Windows.Forms.CheckBox EndValueCbx;
        private System.Windows.Forms.Button CreateSerialNoBtn;
        private System.Windows.Forms.Label Value4Lbl;
        private System.Windows.Forms.TextBox Value4Tbx;
    }
}
