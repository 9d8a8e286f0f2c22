/*
 * Builds a dialog that writes a date/time sequence through CellDataFormatManager in one of five
 * modes: fixed steps of days, hours or minutes, or chosen days of the month or of the week. Load
 * fills both combo boxes and switches the pickers to a format that shows seconds. Setting the
 * style index there raises SelectedIndexChanged, which relabels the interval box and fills or
 * clears the checked list for that mode. On click, the same style index selects which manager
 * method receives the picker values, the interval or checkbox array, and the format index. Any
 * exception inside a branch ends in one generic error message.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Microsoft.VisualBasic;
using System.Data.SQLite;
using NortaBex.Properties;
using System.Management;


namespace NortaBex
{
    public class DateSerialFrm : System.Windows.Forms.Form
    {
        #region
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base class always
            // gets its own Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ParamSettingGrp = new System.Windows.Forms.GroupBox();
            this.DateFormatCbx = new System.Windows.Forms.ComboBox();
            this.DateFormatLbl = new System.Windows.Forms.Label();
            this.SelectIntervalClb = new System.Windows.Forms.CheckedListBox();
            this.IntervalDataTbx = new System.Windows.Forms.TextBox();
            this.IntervalDTLbl = new System.Windows.Forms.Label();
            this.SelectStyleCbx = new System.Windows.Forms.ComboBox();
            this.SelectStyleLbl = new System.Windows.Forms.Label();
            this.EndDateDtp = new System.Windows.Forms.DateTimePicker();
            this.EndDateLbl = new System.Windows.Forms.Label();
            this.StartDateDtp = new System.Windows.Forms.DateTimePicker();
            this.StartDateLbl = new System.Windows.Forms.Label();
            this.CreateSerialNoBtn = new System.Windows.Forms.Button();
            this.ParamSettingGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // ParamSettingGrp
            // 
            this.ParamSettingGrp.Controls.Add(this.DateFormatCbx);
            this.ParamSettingGrp.Controls.Add(this.DateFormatLbl);
            this.ParamSettingGrp.Controls.Add(this.SelectIntervalClb);
            this.ParamSettingGrp.Controls.Add(this.IntervalDataTbx);
            this.ParamSettingGrp.Controls.Add(this.IntervalDTLbl);
            this.ParamSettingGrp.Controls.Add(this.SelectStyleCbx);
            this.ParamSettingGrp.Controls.Add(this.SelectStyleLbl);
            this.ParamSettingGrp.Controls.Add(this.EndDateDtp);
            this.ParamSettingGrp.Controls.Add(this.EndDateLbl);
            this.ParamSettingGrp.Controls.Add(this.StartDateDtp);
            this.ParamSettingGrp.Controls.Add(this.StartDateLbl);
            this.ParamSettingGrp.Dock = System.Windows.Forms.DockStyle.Top;
            this.ParamSettingGrp.Location = new System.Drawing.Point(0, 0);
            this.ParamSettingGrp.Name = "ParamSettingGrp";
            this.ParamSettingGrp.Size = new System.Drawing.Size(626, 239);
            this.ParamSettingGrp.TabIndex = 0;
            this.ParamSettingGrp.TabStop = false;
            this.ParamSettingGrp.Text = "参数设置";
            // 
            // DateFormatCbx
            // 
            this.DateFormatCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DateFormatCbx.FormattingEnabled = true;
            this.DateFormatCbx.Location = new System.Drawing.Point(107, 81);
            this.DateFormatCbx.Name = "DateFormatCbx";
            this.DateFormatCbx.Size = new System.Drawing.Size(507, 26);
            this.DateFormatCbx.TabIndex = 10;
            // 
            // DateFormatLbl
            // 
            this.DateFormatLbl.AutoSize = true;
            this.DateFormatLbl.Location = new System.Drawing.Point(9, 85);
            this.DateFormatLbl.Name = "DateFormatLbl";
            this.DateFormatLbl.Size = new System.Drawing.Size(89, 18);
            this.DateFormatLbl.TabIndex = 9;
            this.DateFormatLbl.Text = "显示格式:";
            // 
            // SelectIntervalClb
            // 
            this.SelectIntervalClb.FormattingEnabled = true;
            this.SelectIntervalClb.Location = new System.Drawing.Point(12, 113);
            this.SelectIntervalClb.MultiColumn = true;
            this.SelectIntervalClb.Name = "SelectIntervalClb";
            this.SelectIntervalClb.Size = new System.Drawing.Size(602, 119);
            this.SelectIntervalClb.TabIndex = 8;
            // 
            // IntervalDataTbx
            // 
            this.IntervalDataTbx.Location = new System.Drawing.Point(414, 50);
            this.IntervalDataTbx.Name = "IntervalDataTbx";
            this.IntervalDataTbx.Size = new System.Drawing.Size(200, 28);
            this.IntervalDataTbx.TabIndex = 7;
            // 
            // IntervalDTLbl
            // 
            this.IntervalDTLbl.AutoSize = true;
            this.IntervalDTLbl.Location = new System.Drawing.Point(316, 56);
            this.IntervalDTLbl.Name = "IntervalDTLbl";
            this.IntervalDTLbl.Size = new System.Drawing.Size(89, 18);
            this.IntervalDTLbl.TabIndex = 6;
            this.IntervalDTLbl.Text = "间隔(时):";
            // 
            // SelectStyleCbx
            // 
            this.SelectStyleCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectStyleCbx.DropDownWidth = 500;
            this.SelectStyleCbx.FormattingEnabled = true;
            this.SelectStyleCbx.Location = new System.Drawing.Point(107, 51);
            this.SelectStyleCbx.Name = "SelectStyleCbx";
            this.SelectStyleCbx.Size = new System.Drawing.Size(200, 26);
            this.SelectStyleCbx.TabIndex = 5;
            this.SelectStyleCbx.SelectedIndexChanged += new System.EventHandler(this.SelectStyleCbx_SelectedIndexChanged);
            // 
            // SelectStyleLbl
            // 
            this.SelectStyleLbl.AutoSize = true;
            this.SelectStyleLbl.Location = new System.Drawing.Point(9, 55);
            this.SelectStyleLbl.Name = "SelectStyleLbl";
            this.SelectStyleLbl.Size = new System.Drawing.Size(89, 18);
            this.SelectStyleLbl.TabIndex = 4;
            this.SelectStyleLbl.Text = "间隔类型:";
            // 
            // EndDateDtp
            // 
            this.EndDateDtp.Location = new System.Drawing.Point(414, 19);
            this.EndDateDtp.Name = "EndDateDtp";
            this.EndDateDtp.Size = new System.Drawing.Size(200, 28);
            this.EndDateDtp.TabIndex = 3;
            // 
            // EndDateLbl
            // 
            this.EndDateLbl.AutoSize = true;
            this.EndDateLbl.Location = new System.Drawing.Point(316, 24);
            this.EndDateLbl.Name = "EndDateLbl";
            this.EndDateLbl.Size = new System.Drawing.Size(89, 18);
            this.EndDateLbl.TabIndex = 2;
            this.EndDateLbl.Text = "结束时间:";
            // 
            // StartDateDtp
            // 
            this.StartDateDtp.Location = new System.Drawing.Point(107, 19);
            this.StartDateDtp.Name = "StartDateDtp";
            this.StartDateDtp.Size = new System.Drawing.Size(200, 28);
            this.StartDateDtp.TabIndex = 1;
            // 
            // StartDateLbl
            // 
            this.StartDateLbl.AutoSize = true;
            this.StartDateLbl.Location = new System.Drawing.Point(9, 24);
            this.StartDateLbl.Name = "StartDateLbl";
            this.StartDateLbl.Size = new System.Drawing.Size(89, 18);
            this.StartDateLbl.TabIndex = 0;
            this.StartDateLbl.Text = "开始时间:";
            // 
            // CreateSerialNoBtn
            // 
            this.CreateSerialNoBtn.Location = new System.Drawing.Point(451, 245);
            this.CreateSerialNoBtn.Name = "CreateSerialNoBtn";
            this.CreateSerialNoBtn.Size = new System.Drawing.Size(163, 45);
            this.CreateSerialNoBtn.TabIndex = 1;
            this.CreateSerialNoBtn.Text = "生成序列(&C)";
            this.CreateSerialNoBtn.UseVisualStyleBackColor = true;
            this.CreateSerialNoBtn.Click += new System.EventHandler(this.CreateSerialNoBtn_Click);
            // 
            // DateSerialFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 298);
            this.Controls.Add(this.CreateSerialNoBtn);
            this.Controls.Add(this.ParamSettingGrp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateSerialFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成时间序列";
            this.Load += new System.EventHandler(this.DateSerialFrm_Load);
            this.ParamSettingGrp.ResumeLayout(false);
            this.ParamSettingGrp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion ;

        public DateSerialFrm()
        {
            // InitializeComponent creates the controls and wires Load, SelectedIndexChanged and
            // Click; the combo boxes stay empty until Load runs.
            InitializeComponent();
        }

        private System.Windows.Forms.GroupBox ParamSettingGrp;
        private System.Windows.Forms.CheckedListBox SelectIntervalClb;
        private System.Windows.Forms.TextBox IntervalDataTbx;
        private System.Windows.Forms.Label IntervalDTLbl;
        private System.Windows.Forms.ComboBox SelectStyleCbx;
        private System.Windows.Forms.Label SelectStyleLbl;
        private System.Windows.Forms.DateTimePicker EndDateDtp;
        private System.Windows.Forms.Label EndDateLbl;
        private System.Windows.Forms.DateTimePicker StartDateDtp;
        private System.Windows.Forms.Label StartDateLbl;
        private System.Windows.Forms.Button CreateSerialNoBtn;

        /// <summary>
        /// Combo items are filled here rather than in the designer, so their order is the contract:
        /// the style index selects a case in both switch statements below, and the format index is
        /// passed on unchanged as nFormatStyle.
        /// </summary>
        private void DateSerialFrm_Load(object sender, EventArgs e)
        {
            SelectStyleCbx.Items.Add("以天为间隔单位循环生成时间序列");
            SelectStyleCbx.Items.Add("以小时为间隔单位循环生成时间序列");
            SelectStyleCbx.Items.Add("以分钟为间隔单位循环生成时间序列");
            SelectStyleCbx.Items.Add("选择每个月的具体的日期生成时间序列");
            SelectStyleCbx.Items.Add("选择每个星期的具体的日期生成时间序列");
            // Moving from no selection (-1) to 0 raises SelectedIndexChanged, so the interval
            // label is switched to days and the checked list is cleared before the form first
            // shows.
            SelectStyleCbx.SelectedIndex = 0;
            DateFormatCbx.Items.Add("2025年4月15日 20时05分");
            DateFormatCbx.Items.Add("2025-4-15 20:05");
            DateFormatCbx.Items.Add("2025年4月15日");
            DateFormatCbx.Items.Add("2025-4-15");
            DateFormatCbx.Items.Add("4/15");
            DateFormatCbx.Items.Add("20:05");
            DateFormatCbx.Items.Add("2025年4月15日 星期二 20时05分");
            DateFormatCbx.Items.Add("2025年4月15日 星期二");
            DateFormatCbx.Items.Add("星期二");
            DateFormatCbx.SelectedIndex = 0;
            // The custom format carries hours, minutes and seconds, so the picker values hold a
            // time of day; the hour and minute modes step from that time.
            StartDateDtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            StartDateDtp.Format = DateTimePickerFormat.Custom;
            StartDateDtp.ShowUpDown = false;
            EndDateDtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            EndDateDtp.Format = DateTimePickerFormat.Custom;
            EndDateDtp.ShowUpDown = false;
        }

        private System.Windows.Forms.ComboBox DateFormatCbx;
        private System.Windows.Forms.Label DateFormatLbl;

        private void SelectStyleCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 (no selection) falls to the default case and leaves every control
            // unchanged.
            int index = SelectStyleCbx.SelectedIndex;
            switch (index)
            {
                case 0:
                    {
                        IntervalDTLbl.Text = "间隔(天):";
                        IntervalDTLbl.Enabled = true;
                        IntervalDataTbx.Enabled = true;
                        // Modes 0 to 2 clear the checked list but leave it enabled; the click
                        // handler does not read it in these modes.
                        SelectIntervalClb.Items.Clear();
                        SelectIntervalClb.Enabled = true;
                        break;
                    }
                case 1:
                    {
                        IntervalDTLbl.Text = "间隔(时):";
                        IntervalDTLbl.Enabled = true;
                        IntervalDataTbx.Enabled = true;
                        SelectIntervalClb.Items.Clear();
                        SelectIntervalClb.Enabled = true;
                        break;
                    }
                case 2:
                    {
                        IntervalDTLbl.Text = "间隔(分):";
                        IntervalDTLbl.Enabled = true;
                        IntervalDataTbx.Enabled = true;
                        SelectIntervalClb.Items.Clear();
                        SelectIntervalClb.Enabled = true;
                        break;
                    }
                case 3:
                    {
                        // In modes 3 and 4 the interval box is disabled but its text is kept; the
                        // click handler does not read it in these modes.
                        IntervalDTLbl.Text = "未使用";
                        IntervalDTLbl.Enabled = false;
                        IntervalDataTbx.Enabled = false;

                        SelectIntervalClb.Items.Clear();
                        // Items sit at positions 0 to 30, so position n stands for day n+1; the
                        // click handler sends positions, not day numbers.
                        for (int n = 1; n <= 31; n++)
                        {
                            SelectIntervalClb.Items.Add(string.Format("{0}日", n));
                        }
                        SelectIntervalClb.Enabled = true;
                        break;
                    }
                case 4:
                    {
                        IntervalDTLbl.Text = "未使用";
                        IntervalDTLbl.Enabled = false;
                        IntervalDataTbx.Enabled = false;

                        SelectIntervalClb.Items.Clear();
                        // Positions 0 to 6 run from Sunday to Saturday, the same order as the
                        // System.DayOfWeek values.
                        string[] strWeekDays = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", };
                        for (int n = 0; n < strWeekDays.Length; n++)
                        {
                            SelectIntervalClb.Items.Add(strWeekDays[n]);
                        }
                        SelectIntervalClb.Enabled = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        private void CreateSerialNoBtn_Click(object sender, EventArgs e)
        {
            // The branches match the order of the style items added in Load; a style index of -1
            // reaches the default case and nothing is written.
            int index = SelectStyleCbx.SelectedIndex;
            switch (index)
            {
                case 0:
                    {
                        try
                        {
                            // The order of the start and end values is not checked in this
                            // handler.
                            DateTime startTime = StartDateDtp.Value;
                            DateTime endTime = EndDateDtp.Value;
                            // Convert.ToInt32 throws FormatException on blank or non-numeric text
                            // and OverflowException past the int range; both exceptions land in
                            // the catch below.
                            int intervalDays = Convert.ToInt32(IntervalDataTbx.Text.Trim());
                            // The value is the position in DateFormatCbx, 0 to 8.
                            int nFormatStyle = DateFormatCbx.SelectedIndex;
                            CellDataFormatManager.CreateDTSpanDaysSerialNo(startTime, endTime, intervalDays, nFormatStyle);
                        }
                        catch (Exception)
                        {
                            // This catch also covers exceptions from the manager call, so a
                            // failure while writing the sequence shows the same input-format
                            // message.
                            MessageBox.Show("输入参数格式存在问题，处理过程中止",NortaBex.Properties.Resources.Caption,MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
                        break;
                    }
                case 1:
                    {
                        try
                        {
                            DateTime startTime = StartDateDtp.Value;
                            DateTime endTime = EndDateDtp.Value;
                            // The interval is converted the same way as in the day branch, here as
                            // a count of hours.
                            int intervalHours = Convert.ToInt32(IntervalDataTbx.Text.Trim());
                            int nFormatStyle = DateFormatCbx.SelectedIndex;
                            CellDataFormatManager.CreateDTSpanHoursSerialNo(startTime, endTime, intervalHours, nFormatStyle);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("输入参数格式存在问题，处理过程中止", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                case 2:
                    {
                        try
                        {
                            DateTime startTime = StartDateDtp.Value;
                            DateTime endTime = EndDateDtp.Value;
                            // The interval is converted the same way, here as a count of minutes.
                            int intervalMinutes = Convert.ToInt32(IntervalDataTbx.Text.Trim());
                            int nFormatStyle = DateFormatCbx.SelectedIndex;
                            CellDataFormatManager.CreateDTSpanMinutesSerialNo(startTime, endTime, intervalMinutes, nFormatStyle);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("输入参数格式存在问题，处理过程中止", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                case 3:
                    {
                        try
                        {
                            DateTime startTime = StartDateDtp.Value;
                            DateTime endTime = EndDateDtp.Value;
                            int nFormatStyle = DateFormatCbx.SelectedIndex;

                            // The array has one slot per list item (31 here). A checked item
                            // stores its own position as text, and an unchecked one stores "-1".
                            // For example, checking the 1st and 3rd gives "0", "-1", "2", "-1" and
                            // so on.
                            string[] useIntervalData = new string[SelectIntervalClb.Items.Count];
                            for (int n = 0; n < SelectIntervalClb.Items.Count; n++)
                            {
                                if (SelectIntervalClb.GetItemChecked(n) == true)
                                {
                                    useIntervalData[n] = Convert.ToString(n);
                                }
                                else
                                {
                                    useIntervalData[n] = "-1";
                                }
                            }
                            // If nothing is checked, every slot is "-1" and the array is still
                            // passed on.
                            CellDataFormatManager.CreateDTSelectedDaysSerialNo(startTime, endTime, useIntervalData, nFormatStyle);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("输入参数格式存在问题，处理过程中止", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                case 4:
                    {
                        try
                        {
                            DateTime startTime = StartDateDtp.Value;
                            DateTime endTime = EndDateDtp.Value;
                            int nFormatStyle = DateFormatCbx.SelectedIndex;

                            // There are seven slots, one per weekday. Checking only Monday puts
                            // "1" at position 1 and "-1" in the other six slots.
                            string[] useIntervalData = new string[SelectIntervalClb.Items.Count];
                            for (int n = 0; n < SelectIntervalClb.Items.Count; n++)
                            {
                                if (SelectIntervalClb.GetItemChecked(n) == true)
                                {
                                    useIntervalData[n] = Convert.ToString(n);
                                }
                                else
                                {
                                    useIntervalData[n] = "-1";
                                }
                            }
                            // The picker values and format index go to the weekday variant with
                            // the same array layout as the month-day branch.
                            CellDataFormatManager.CreateDTSelectedWeekDaysSerialNo(startTime, endTime, useIntervalData, nFormatStyle);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("输入参数格式存在问题，处理过程中止", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
    }
}
