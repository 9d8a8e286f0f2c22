/*
 * Collects settings for an attendance sheet and hands them to DrawTables.DrawAttendanceTable when
 * the button is clicked: title, date range, headcount, row height, column width and which weekdays
 * to include. Load fills the mode combo box and selects the first mode. The combo box's change
 * handler keeps the weekday checklist empty and disabled until the second mode is picked. The
 * click handler turns the checklist state into a seven-entry day mask and validates the numbers
 * and dates. On any failure it shows a message box and returns early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NortaBex
{
    public class CreateAttendanceTableFrm : Form
    {
        private void CreateAttendanceTableFrm_Load(object sender, EventArgs e)
        {
            this.DaysPerColCbx.Items.Add("列出每一天");
            this.DaysPerColCbx.Items.Add("选择每星期中的具体天数");
            // Selecting index 0 raises SelectedIndexChanged, so the checklist is also cleared and
            // disabled through that handler.
            this.DaysPerColCbx.SelectedIndex = 0;
            this.SelectDaysOfWeekClb.Enabled = false;
        }

        private void DaysPerColCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 lists every day and clears the weekday boxes; index 1 fills seven boxes,
            // Sunday first, to match the daysOfWeek index in the create handler.
            switch (this.DaysPerColCbx.SelectedIndex)
            {
                case 0:
                    this.SelectDaysOfWeekClb.Items.Clear();
                    this.SelectDaysOfWeekClb.Enabled = false;
                    return;

                case 1:
                    {
                        this.SelectDaysOfWeekClb.Enabled = true;
                        this.SelectDaysOfWeekClb.Items.Clear();
                        string[] weekDayNames = new string[]
                        {
                            "星期日",
                            "星期一",
                            "星期二",
                            "星期三",
                            "星期四",
                            "星期五",
                            "星期六"
                        };
                        for (int i = 0; i < weekDayNames.Length; i++)
                        {
                            this.SelectDaysOfWeekClb.Items.Add(weekDayNames[i]);
                        }
                        return;
                    }
            }
            // Reached only for an index outside 0 and 1, such as -1 when nothing is selected.
            this.SelectDaysOfWeekClb.Enabled = false;
        }

        private void CreateAttendanceTableBtn_Click(object sender, EventArgs e)
        {
            // Day mask indexed Sunday first, with 1 for checked and -1 for unchecked; in
            // list-every-day mode the checklist is empty, so all seven entries stay 0. Example:
            // Monday and Wednesday checked gives {-1, 1, -1, 1, -1, -1, -1}.
            int[] daysOfWeek = new int[7];
            for (int i = 0; i < this.SelectDaysOfWeekClb.Items.Count; i++)
            {
                if (this.SelectDaysOfWeekClb.GetItemChecked(i))
                {
                    daysOfWeek[i] = 1;
                }
                else
                {
                    daysOfWeek[i] = -1;
                }
            }
            // Headcount, row height and column width must parse as numbers, and the start date may
            // not follow the end date; the ranges of the numbers are not checked here.
            int rows;
            double height, width;
            // Parsing follows the current culture's number format.
            if (!int.TryParse(this.DataRowsCountTbx.Text.Trim(), out rows) || !double.TryParse(this.RowHeightTbx.Text.Trim(), out height)
                || !double.TryParse(this.ColumnWidthTbx.Text.Trim(), out width))
            {
                MessageBox.Show("考勤人数、行高或列宽无法转换为数字，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // Compares full DateTime values, so equal dates pass, and a later time of day on the
            // same date also counts as later.
            if (this.StartDateDtp.Value > this.EndDateDtp.Value)
            {
                MessageBox.Show("开始日期不能晚于结束日期。", Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // Reached only after all checks pass; the title is trimmed, and the dates are passed
            // unchanged with their time parts.
            DrawTables.DrawAttendanceTable(this.TitleTbx.Text.Trim(),
                this.StartDateDtp.Value, this.EndDateDtp.Value, daysOfWeek,
                rows, height, width);
        }

        private System.ComponentModel.IContainer components;

        private GroupBox ParamSettingGbx;

        private TextBox ColumnWidthTbx;

        private Label ColumnWidthLbl;

        private TextBox RowHeightTbx;

        private Label RowHeightLbl;

        private Label DaysPerColLbl;

        private TextBox DataRowsCountTbx;

        private Label DataRowsCountLbl;

        private Label RowsCountLbl;

        private TextBox TitleTbx;

        private Label TitleLbl;

        private DateTimePicker EndDateDtp;

        private Label EndDTLbl;

        private DateTimePicker StartDateDtp;

        private Label StartDTLbl;

        private CheckedListBox SelectDaysOfWeekClb;

        /// <summary>
        /// The drop-down list style limits the choice to the two modes added in Load.
        /// </summary>
        private ComboBox DaysPerColCbx;

        private Button CreateAttendanceTableBtn;

        public CreateAttendanceTableFrm()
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
            this.ParamSettingGbx = new GroupBox();
            this.SelectDaysOfWeekClb = new CheckedListBox();
            this.DaysPerColCbx = new ComboBox();
            this.ColumnWidthTbx = new TextBox();
            this.DaysPerColLbl = new Label();
            this.ColumnWidthLbl = new Label();
            this.RowHeightTbx = new TextBox();
            this.RowHeightLbl = new Label();
            this.DataRowsCountTbx = new TextBox();
            this.DataRowsCountLbl = new Label();
            this.RowsCountLbl = new Label();
            this.TitleTbx = new TextBox();
            this.TitleLbl = new Label();
            this.EndDateDtp = new DateTimePicker();
            this.EndDTLbl = new Label();
            this.StartDateDtp = new DateTimePicker();
            this.StartDTLbl = new Label();
            this.CreateAttendanceTableBtn = new Button();
            this.ParamSettingGbx.SuspendLayout();
            base.SuspendLayout();

            this.ParamSettingGbx.Controls.Add(this.SelectDaysOfWeekClb);
            this.ParamSettingGbx.Controls.Add(this.DaysPerColCbx);
            this.ParamSettingGbx.Controls.Add(this.ColumnWidthTbx);
            this.ParamSettingGbx.Controls.Add(this.DaysPerColLbl);
            this.ParamSettingGbx.Controls.Add(this.ColumnWidthLbl);
            this.ParamSettingGbx.Controls.Add(this.RowHeightTbx);
            this.ParamSettingGbx.Controls.Add(this.RowHeightLbl);
            this.ParamSettingGbx.Controls.Add(this.DataRowsCountTbx);
            this.ParamSettingGbx.Controls.Add(this.DataRowsCountLbl);
            this.ParamSettingGbx.Controls.Add(this.RowsCountLbl);
            this.ParamSettingGbx.Controls.Add(this.TitleTbx);
            this.ParamSettingGbx.Controls.Add(this.TitleLbl);
            this.ParamSettingGbx.Controls.Add(this.EndDateDtp);
            this.ParamSettingGbx.Controls.Add(this.EndDTLbl);
            this.ParamSettingGbx.Controls.Add(this.StartDateDtp);
            this.ParamSettingGbx.Controls.Add(this.StartDTLbl);
            this.ParamSettingGbx.Dock = DockStyle.Top;
            this.ParamSettingGbx.Location = new Point(0, 0);
            this.ParamSettingGbx.Name = "ParamSettingGbx";
            this.ParamSettingGbx.Size = new Size(617, 232);
            this.ParamSettingGbx.TabIndex = 1;
            this.ParamSettingGbx.TabStop = false;
            this.ParamSettingGbx.Text = "设置参数";

            this.SelectDaysOfWeekClb.FormattingEnabled = true;
            this.SelectDaysOfWeekClb.Location = new Point(6, 154);
            this.SelectDaysOfWeekClb.MultiColumn = true;
            this.SelectDaysOfWeekClb.Name = "SelectDaysOfWeekClb";
            this.SelectDaysOfWeekClb.Size = new Size(602, 73);
            this.SelectDaysOfWeekClb.TabIndex = 16;
            this.DaysPerColCbx.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DaysPerColCbx.FormattingEnabled = true;
            this.DaysPerColCbx.Location = new Point(101, 87);
            this.DaysPerColCbx.Name = "DaysPerColCbx";
            this.DaysPerColCbx.Size = new Size(200, 26);
            this.DaysPerColCbx.TabIndex = 15;
            this.DaysPerColCbx.SelectedIndexChanged += new EventHandler(this.DaysPerColCbx_SelectedIndexChanged);
            this.ColumnWidthTbx.Location = new Point(408, 118);
            this.ColumnWidthTbx.Name = "ColumnWidthTbx";
            this.ColumnWidthTbx.Size = new Size(200, 28);
            this.ColumnWidthTbx.TabIndex = 14;
            this.ColumnWidthTbx.Text = "2.25";
            this.DaysPerColLbl.AutoSize = true;
            this.DaysPerColLbl.Location = new Point(6, 90);
            this.DaysPerColLbl.Name = "DaysPerColLbl";
            this.DaysPerColLbl.Size = new Size(89, 18);
            this.DaysPerColLbl.TabIndex = 9;
            this.DaysPerColLbl.Text = "考勤类型:";
            this.ColumnWidthLbl.AutoSize = true;
            this.ColumnWidthLbl.Location = new Point(313, 123);
            this.ColumnWidthLbl.Name = "ColumnWidthLbl";
            this.ColumnWidthLbl.Size = new Size(89, 18);
            this.ColumnWidthLbl.TabIndex = 13;
            this.ColumnWidthLbl.Text = "设置列宽:";
            this.RowHeightTbx.Location = new Point(101, 120);
            this.RowHeightTbx.Name = "RowHeightTbx";
            this.RowHeightTbx.Size = new Size(200, 28);
            this.RowHeightTbx.TabIndex = 12;
            this.RowHeightTbx.Text = "20";
            this.RowHeightLbl.AutoSize = true;
            this.RowHeightLbl.Location = new Point(6, 124);
            this.RowHeightLbl.Name = "RowHeightLbl";
            this.RowHeightLbl.Size = new Size(89, 18);
            this.RowHeightLbl.TabIndex = 11;
            this.RowHeightLbl.Text = "设置行高:";
            this.DataRowsCountTbx.Location = new Point(408, 84);
            this.DataRowsCountTbx.Name = "DataRowsCountTbx";
            this.DataRowsCountTbx.Size = new Size(200, 28);
            this.DataRowsCountTbx.TabIndex = 8;
            this.DataRowsCountTbx.Text = "30";
            this.DataRowsCountLbl.AutoSize = true;
            this.DataRowsCountLbl.Location = new Point(313, 88);
            this.DataRowsCountLbl.Name = "DataRowsCountLbl";
            this.DataRowsCountLbl.Size = new Size(89, 18);
            this.DataRowsCountLbl.TabIndex = 7;
            this.DataRowsCountLbl.Text = "考勤人数:";
            this.RowsCountLbl.AutoSize = true;
            this.RowsCountLbl.Location = new Point(12, 88);
            this.RowsCountLbl.Name = "RowsCountLbl";
            this.RowsCountLbl.Size = new Size(0, 18);
            this.RowsCountLbl.TabIndex = 6;
            this.TitleTbx.Location = new Point(101, 19);
            this.TitleTbx.Name = "TitleTbx";
            this.TitleTbx.Size = new Size(507, 28);
            this.TitleTbx.TabIndex = 5;
            this.TitleTbx.Text = "**村夜校国通语培训终中级（1）班考勤表";
            this.TitleLbl.AutoSize = true;
            this.TitleLbl.Location = new Point(6, 24);
            this.TitleLbl.Name = "TitleLbl";
            this.TitleLbl.Size = new Size(89, 18);
            this.TitleLbl.TabIndex = 4;
            this.TitleLbl.Text = "设置标题:";
            this.EndDateDtp.Location = new Point(408, 52);
            this.EndDateDtp.Name = "EndDateDtp";
            this.EndDateDtp.Size = new Size(200, 28);
            this.EndDateDtp.TabIndex = 3;
            this.EndDateDtp.Value = new DateTime(2025, 3, 31, 0, 0, 0, 0);
            this.EndDTLbl.AutoSize = true;
            this.EndDTLbl.Location = new Point(313, 57);
            this.EndDTLbl.Name = "EndDTLbl";
            this.EndDTLbl.Size = new Size(89, 18);
            this.EndDTLbl.TabIndex = 2;
            this.EndDTLbl.Text = "结束日期:";
            this.StartDateDtp.Location = new Point(101, 52);
            this.StartDateDtp.Name = "StartDateDtp";
            this.StartDateDtp.Size = new Size(200, 28);
            this.StartDateDtp.TabIndex = 1;
            this.StartDateDtp.Value = new DateTime(2025, 3, 1, 0, 0, 0, 0);
            this.StartDTLbl.AutoSize = true;
            this.StartDTLbl.Location = new Point(6, 57);
            this.StartDTLbl.Name = "StartDTLbl";
            this.StartDTLbl.Size = new Size(89, 18);
            this.StartDTLbl.TabIndex = 0;
            this.StartDTLbl.Text = "开始日期:";
            this.CreateAttendanceTableBtn.Location = new Point(457, 233);
            this.CreateAttendanceTableBtn.Name = "CreateAttendanceTableBtn";
            this.CreateAttendanceTableBtn.Size = new Size(151, 45);
            this.CreateAttendanceTableBtn.TabIndex = 2;
            this.CreateAttendanceTableBtn.Text = "创建考勤表(&C)";
            this.CreateAttendanceTableBtn.UseVisualStyleBackColor = true;
            this.CreateAttendanceTableBtn.Click += new EventHandler(this.CreateAttendanceTableBtn_Click);

            base.AutoScaleDimensions = new SizeF(9f, 18f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(617, 285);
            base.Controls.Add(this.CreateAttendanceTableBtn);
            base.Controls.Add(this.ParamSettingGbx);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CreateAttendanceTableFrm";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "创建考勤表";
            base.Load += new EventHandler(this.CreateAttendanceTableFrm_Load);
            this.ParamSettingGbx.ResumeLayout(false);
            this.ParamSettingGbx.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
