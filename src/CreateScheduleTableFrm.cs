/*
 * Builds a dialog that collects the settings for a schedule table: a title, start and end dates,
 * days per column, a task row count, a row height and a column width. The designer pre-fills these
 * with defaults. The button's click handler validates the entries and passes them to
 * DrawTables.DrawScheduleTable, which does the drawing. The form keeps no state between clicks;
 * each click reads the controls afresh.
 */
using System;
using System.Windows.Forms;


namespace NortaBex
{
    public class CreateScheduleTableFrm : System.Windows.Forms.Form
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
            // Managed components are released only when disposing is true; on the finalizer path
            // (false) only the base class cleans up.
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
            this.ParamSettingGbx = new System.Windows.Forms.GroupBox();
            this.ColumnWidthTbx = new System.Windows.Forms.TextBox();
            this.ColumnWidthLbl = new System.Windows.Forms.Label();
            this.DataRowsCountTbx = new System.Windows.Forms.TextBox();
            this.DataRowsCountLbl = new System.Windows.Forms.Label();
            this.RowHeightTbx = new System.Windows.Forms.TextBox();
            this.RowHeightLbl = new System.Windows.Forms.Label();
            this.DaysPerColTbx = new System.Windows.Forms.TextBox();
            this.DaysPerColLbl = new System.Windows.Forms.Label();
            this.RowsCountLbl = new System.Windows.Forms.Label();
            this.TitleTbx = new System.Windows.Forms.TextBox();
            this.TitleLbl = new System.Windows.Forms.Label();
            this.EndDateDtp = new System.Windows.Forms.DateTimePicker();
            this.EndDTLbl = new System.Windows.Forms.Label();
            this.StartDateDtp = new System.Windows.Forms.DateTimePicker();
            this.StartDTLbl = new System.Windows.Forms.Label();
            this.CreateScheduleBtn = new System.Windows.Forms.Button();
            this.ParamSettingGbx.SuspendLayout();
            this.SuspendLayout();
            // 
            // ParamSettingGbx
            // 
            this.ParamSettingGbx.Controls.Add(this.ColumnWidthTbx);
            this.ParamSettingGbx.Controls.Add(this.ColumnWidthLbl);
            this.ParamSettingGbx.Controls.Add(this.DataRowsCountTbx);
            this.ParamSettingGbx.Controls.Add(this.DataRowsCountLbl);
            this.ParamSettingGbx.Controls.Add(this.RowHeightTbx);
            this.ParamSettingGbx.Controls.Add(this.RowHeightLbl);
            this.ParamSettingGbx.Controls.Add(this.DaysPerColTbx);
            this.ParamSettingGbx.Controls.Add(this.DaysPerColLbl);
            this.ParamSettingGbx.Controls.Add(this.RowsCountLbl);
            this.ParamSettingGbx.Controls.Add(this.TitleTbx);
            this.ParamSettingGbx.Controls.Add(this.TitleLbl);
            this.ParamSettingGbx.Controls.Add(this.EndDateDtp);
            this.ParamSettingGbx.Controls.Add(this.EndDTLbl);
            this.ParamSettingGbx.Controls.Add(this.StartDateDtp);
            this.ParamSettingGbx.Controls.Add(this.StartDTLbl);
            this.ParamSettingGbx.Dock = System.Windows.Forms.DockStyle.Top;
            this.ParamSettingGbx.Location = new System.Drawing.Point(0, 0);
            this.ParamSettingGbx.Name = "ParamSettingGbx";
            this.ParamSettingGbx.Size = new System.Drawing.Size(618, 161);
            this.ParamSettingGbx.TabIndex = 0;
            this.ParamSettingGbx.TabStop = false;
            this.ParamSettingGbx.Text = "设置参数";
            // 
            // ColumnWidthTbx
            // 
            this.ColumnWidthTbx.Location = new System.Drawing.Point(408, 119);
            this.ColumnWidthTbx.Name = "ColumnWidthTbx";
            this.ColumnWidthTbx.Size = new System.Drawing.Size(200, 28);
            this.ColumnWidthTbx.TabIndex = 14;
            this.ColumnWidthTbx.Text = "2.25";
            // 
            // ColumnWidthLbl
            // 
            this.ColumnWidthLbl.AutoSize = true;
            this.ColumnWidthLbl.Location = new System.Drawing.Point(313, 123);
            this.ColumnWidthLbl.Name = "ColumnWidthLbl";
            this.ColumnWidthLbl.Size = new System.Drawing.Size(89, 18);
            this.ColumnWidthLbl.TabIndex = 13;
            this.ColumnWidthLbl.Text = "设置列宽:";
            // 
            // DataRowsCountTbx
            // 
            this.DataRowsCountTbx.Location = new System.Drawing.Point(408, 85);
            this.DataRowsCountTbx.Name = "DataRowsCountTbx";
            this.DataRowsCountTbx.Size = new System.Drawing.Size(200, 28);
            this.DataRowsCountTbx.TabIndex = 8;
            this.DataRowsCountTbx.Text = "30";
            // 
            // DataRowsCountLbl
            // 
            this.DataRowsCountLbl.AutoSize = true;
            this.DataRowsCountLbl.Location = new System.Drawing.Point(313, 89);
            this.DataRowsCountLbl.Name = "DataRowsCountLbl";
            this.DataRowsCountLbl.Size = new System.Drawing.Size(89, 18);
            this.DataRowsCountLbl.TabIndex = 7;
            this.DataRowsCountLbl.Text = "任务行数:";
            // 
            // RowHeightTbx
            // 
            this.RowHeightTbx.Location = new System.Drawing.Point(101, 120);
            this.RowHeightTbx.Name = "RowHeightTbx";
            this.RowHeightTbx.Size = new System.Drawing.Size(200, 28);
            this.RowHeightTbx.TabIndex = 12;
            this.RowHeightTbx.Text = "20";
            // 
            // RowHeightLbl
            // 
            this.RowHeightLbl.AutoSize = true;
            this.RowHeightLbl.Location = new System.Drawing.Point(6, 124);
            this.RowHeightLbl.Name = "RowHeightLbl";
            this.RowHeightLbl.Size = new System.Drawing.Size(89, 18);
            this.RowHeightLbl.TabIndex = 11;
            this.RowHeightLbl.Text = "设置行高:";
            // 
            // DaysPerColTbx
            // 
            this.DaysPerColTbx.Location = new System.Drawing.Point(101, 85);
            this.DaysPerColTbx.Name = "DaysPerColTbx";
            this.DaysPerColTbx.Size = new System.Drawing.Size(200, 28);
            this.DaysPerColTbx.TabIndex = 10;
            this.DaysPerColTbx.Text = "5";
            // 
            // DaysPerColLbl
            // 
            this.DaysPerColLbl.AutoSize = true;
            this.DaysPerColLbl.Location = new System.Drawing.Point(6, 89);
            this.DaysPerColLbl.Name = "DaysPerColLbl";
            this.DaysPerColLbl.Size = new System.Drawing.Size(89, 18);
            this.DaysPerColLbl.TabIndex = 9;
            this.DaysPerColLbl.Text = "单列天数:";
            // 
            // RowsCountLbl
            // 
            this.RowsCountLbl.AutoSize = true;
            this.RowsCountLbl.Location = new System.Drawing.Point(12, 88);
            this.RowsCountLbl.Name = "RowsCountLbl";
            this.RowsCountLbl.Size = new System.Drawing.Size(0, 18);
            this.RowsCountLbl.TabIndex = 6;
            // 
            // TitleTbx
            // 
            this.TitleTbx.Location = new System.Drawing.Point(101, 19);
            this.TitleTbx.Name = "TitleTbx";
            this.TitleTbx.Size = new System.Drawing.Size(507, 28);
            this.TitleTbx.TabIndex = 5;
            this.TitleTbx.Text = "**专项工作计划横道图";
            // 
            // TitleLbl
            // 
            this.TitleLbl.AutoSize = true;
            this.TitleLbl.Location = new System.Drawing.Point(6, 24);
            this.TitleLbl.Name = "TitleLbl";
            this.TitleLbl.Size = new System.Drawing.Size(89, 18);
            this.TitleLbl.TabIndex = 4;
            this.TitleLbl.Text = "设置标题:";
            // 
            // EndDateDtp
            // 
            this.EndDateDtp.Location = new System.Drawing.Point(408, 52);
            this.EndDateDtp.Name = "EndDateDtp";
            this.EndDateDtp.Size = new System.Drawing.Size(200, 28);
            this.EndDateDtp.TabIndex = 3;
            // 
            // EndDTLbl
            // 
            this.EndDTLbl.AutoSize = true;
            this.EndDTLbl.Location = new System.Drawing.Point(313, 57);
            this.EndDTLbl.Name = "EndDTLbl";
            this.EndDTLbl.Size = new System.Drawing.Size(89, 18);
            this.EndDTLbl.TabIndex = 2;
            this.EndDTLbl.Text = "结束日期:";
            // 
            // StartDateDtp
            // 
            this.StartDateDtp.Location = new System.Drawing.Point(101, 52);
            this.StartDateDtp.Name = "StartDateDtp";
            this.StartDateDtp.Size = new System.Drawing.Size(200, 28);
            this.StartDateDtp.TabIndex = 1;
            this.StartDateDtp.Value = new System.DateTime(2024, 3, 26, 0, 0, 0, 0);
            // 
            // StartDTLbl
            // 
            this.StartDTLbl.AutoSize = true;
            this.StartDTLbl.Location = new System.Drawing.Point(6, 57);
            this.StartDTLbl.Name = "StartDTLbl";
            this.StartDTLbl.Size = new System.Drawing.Size(89, 18);
            this.StartDTLbl.TabIndex = 0;
            this.StartDTLbl.Text = "开始日期:";
            // 
            // CreateScheduleBtn
            // 
            this.CreateScheduleBtn.Location = new System.Drawing.Point(463, 167);
            this.CreateScheduleBtn.Name = "CreateScheduleBtn";
            this.CreateScheduleBtn.Size = new System.Drawing.Size(145, 45);
            this.CreateScheduleBtn.TabIndex = 1;
            this.CreateScheduleBtn.Text = "创建计划表";
            this.CreateScheduleBtn.UseVisualStyleBackColor = true;
            this.CreateScheduleBtn.Click += new System.EventHandler(this.CreateScheduleBtn_Click);
            // 
            // CreateScheduleTableFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 220);
            this.Controls.Add(this.CreateScheduleBtn);
            this.Controls.Add(this.ParamSettingGbx);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateScheduleTableFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创建工作计划（甘道图、横道图）";
            this.ParamSettingGbx.ResumeLayout(false);
            this.ParamSettingGbx.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        public CreateScheduleTableFrm()
        {
            // InitializeComponent creates every control field and wires the Click handler, so it
            // has to run before any of those fields is touched.
            InitializeComponent();
        }

        private System.Windows.Forms.GroupBox ParamSettingGbx;
        private System.Windows.Forms.TextBox TitleTbx;
        private System.Windows.Forms.Label TitleLbl;
        private System.Windows.Forms.DateTimePicker EndDateDtp;
        private System.Windows.Forms.Label EndDTLbl;
        private System.Windows.Forms.DateTimePicker StartDateDtp;
        private System.Windows.Forms.Label StartDTLbl;
        private System.Windows.Forms.Button CreateScheduleBtn;
        private System.Windows.Forms.TextBox DataRowsCountTbx;
        private System.Windows.Forms.Label DataRowsCountLbl;
        private System.Windows.Forms.Label RowsCountLbl;
        private System.Windows.Forms.TextBox ColumnWidthTbx;
        private System.Windows.Forms.Label ColumnWidthLbl;
        private System.Windows.Forms.TextBox RowHeightTbx;
        private System.Windows.Forms.Label RowHeightLbl;
        private System.Windows.Forms.TextBox DaysPerColTbx;
        private System.Windows.Forms.Label DaysPerColLbl;

        private void CreateScheduleBtn_Click(object sender, EventArgs e)
        {
            // Text boxes are parsed at click time; a blank or non-numeric entry is reported and
            // nothing is drawn. Days and row count must be whole numbers ("2.25" parses only for
            // the two double fields), a column holds at least one day, and the start date may not
            // follow the end date.
            int days, rows;
            double height, width;
            if (!int.TryParse(DaysPerColTbx.Text.Trim(), out days) || !int.TryParse(DataRowsCountTbx.Text.Trim(), out rows)
                || !double.TryParse(RowHeightTbx.Text.Trim(), out height) || !double.TryParse(ColumnWidthTbx.Text.Trim(), out width))
            {
                // All four conversions are tried before any range check, and the first failure
                // stops the rest through short-circuit evaluation. double.TryParse follows the
                // current culture's number format, so the decimal separator accepted for height
                // and width depends on the machine's settings.
                MessageBox.Show("单列天数、任务行数、行高或列宽无法转换为数字，请检查修改！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // Days is the only value given a lower bound here; rows, height and width go on
            // exactly as parsed, including zero or negative values.
            if (days < 1)
            {
                MessageBox.Show("单列天数不能小于1。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // Picker values include a time of day, and only a strictly later start is rejected, so
            // equal start and end dates, such as a one-day plan, pass.
            if (StartDateDtp.Value > EndDateDtp.Value)
            {
                MessageBox.Show("开始日期不能晚于结束日期。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // The title is trimmed before it is passed; the arguments go in the order title,
            // start, end, days, rows, height, width.
            DrawTables.DrawScheduleTable(TitleTbx.Text.Trim(), StartDateDtp.Value, EndDateDtp.Value,
                days, rows, height, width);
        }
    }
}
