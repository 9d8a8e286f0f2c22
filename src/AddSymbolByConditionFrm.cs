/*
 * Lets the user mark cells of the Excel selection with a high or low symbol by setting a
 * conditional number format on each cell. On load the form fills the symbol-pair list and, from
 * the matching ETManager entry, the list of judge columns for the active sheet. On click, bounds
 * come either from a judge-column cell in each row or from one text box for the whole selection,
 * and GetBoundaryValue splits them around the separator. nFormStyle decides whether the symbol is
 * shown before the number or in place of it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Range = Microsoft.Office.Interop.Excel.Range;
using NortaBex.Properties;

namespace NortaBex
{
	public class AddSymbolByConditionFrm : Form
	{
		/// <summary>
		/// 0 puts the symbol before the number, 1 shows the symbol alone; Load resets any other
		/// value to 0, and the parameterless constructor leaves it at 0.
		/// </summary>
		private int nFormStyle;
		private IContainer components;
		private GroupBox ParamSettingGbx;
		private ComboBox ConditionSelectCbx;
		private Label ConditionSelectLbl;
		private ComboBox HighLowSymbolCbx;
		private Label HighLowSymbolLbl;
		private Button LowColorBtn;
		private Label LowColorLbl;
		private Button HighColorBtn;
		private Label HighColorLbl;
		private TextBox SeparatorSymbolTbx;
		private Label SeparatorSymbolLbl;
		private TextBox RangeTbx;
		private Label RangeLbl;
		private ComboBox SelectColumnCbx;
		private Label SelectColumnLbl;
		private Button InsertSymbolBtn;
		private ColorDialog colorDlg;
		public AddSymbolByConditionFrm()
		{
			InitializeComponent();
		}
		public AddSymbolByConditionFrm(int nStyle)
		{
			nFormStyle = nStyle;
			InitializeComponent();
		}
		private void AddSymbolByConditionFrm_Load(object sender, EventArgs e)
		{
			ConditionSelectCbx.Items.Add("选择超限判断列对每一行单独判断");
			ConditionSelectCbx.Items.Add("对整列超限判断标准统一设定");
            ConditionSelectCbx.SelectedIndex = 0;
			HighLowSymbolCbx.Items.Add("↑-↓");
			HighLowSymbolCbx.Items.Add("↗-↘");
			HighLowSymbolCbx.Items.Add("↖-↙");
			HighLowSymbolCbx.Items.Add("✔-✘");
			HighLowSymbolCbx.Items.Add("√-×");
			HighLowSymbolCbx.Items.Add("⇈-⇊");
			HighLowSymbolCbx.Items.Add("☝-☟");
			HighLowSymbolCbx.Items.Add("△-▽");
			HighLowSymbolCbx.Items.Add("▲-▼");
			HighLowSymbolCbx.SelectedIndex = 0;
			// An entry is matched by the active workbook's path and name joined with a backslash,
			// so a workbook that has never been saved matches no entry and the column list stays
			// empty.
			foreach (ETManager etm in Globals.ThisAddIn.etm)
			{
				if (etm.workbookID == Globals.ThisAddIn.Application.ActiveWorkbook.Path + "\\" + Globals.ThisAddIn.Application.ActiveWorkbook.Name)
				{
					Worksheet worksheet = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet as Worksheet;
					// A sheet added after the workbook was opened has no titles: the column list stays empty.
					if (!etm.titlesDict.TryGetValue(worksheet.Index, out var titles))
					{
						continue;
					}
					SelectColumnCbx.Items.Clear();
					for (int i = 0; i < titles.Length; i++)
					{
						SelectColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + ":" + titles[i]);
					}
					// Selecting item 0 assumes the sheet has at least one title; an empty titles
					// array makes this assignment throw.
					SelectColumnCbx.SelectedIndex = 0;
				}
			}
			switch (nFormStyle)
			{
				case 0:
					Text = "根据条件插入不同符号";
					InsertSymbolBtn.Text = "插入符号(&I)";
					break;
				case 1:
					Text = "根据条件显示不同符号";
					InsertSymbolBtn.Text = "替换符号(&S)";
					break;
				default:
					Text = "根据条件插入不同符号";
					InsertSymbolBtn.Text = "插入符号(&I)";
					nFormStyle = 0;
					break;
			}
		}
		/// <summary>
		/// Load sets ConditionSelectCbx.SelectedIndex to 0, which also runs this handler, so the
		/// judge column starts enabled and the range box starts disabled.
		/// </summary>
		private void ConditionSelectCbx_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (ConditionSelectCbx.SelectedIndex)
			{
				case 0:
					SelectColumnLbl.Enabled = true;
					SelectColumnCbx.Enabled = true;
					RangeLbl.Enabled = false;
					RangeTbx.Enabled = false;
					return;
				case 1:
					SelectColumnLbl.Enabled = false;
					SelectColumnCbx.Enabled = false;
					RangeLbl.Enabled = true;
					RangeTbx.Enabled = true;
					return;
				default:
					SelectColumnLbl.Enabled = true;
					SelectColumnCbx.Enabled = true;
					RangeLbl.Enabled = false;
					RangeTbx.Enabled = false;
					return;
			}
		}
		/// <summary>
		/// Splits strRange at the first occurrence of strSplit, with the lower bound first. For
		/// example, "10-20" with "-" gives dDownBoundary 10 and dUpBoundary 20. If the separator is
		/// missing, IndexOf returns -1 and Substring throws, so the method returns false with both
		/// bounds 0. With "-" as the separator, a lower bound written with a leading minus leaves
		/// an empty first part and also returns false.
		/// </summary>
		private bool GetBoundaryValue(string strRange, string strSplit, out double dUpBoundary, out double dDownBoundary)
		{
			bool result = true;
			dUpBoundary = dDownBoundary = 0.0;
			try
			{
				dDownBoundary = Convert.ToDouble(strRange.Substring(0, strRange.IndexOf(strSplit)));
				dUpBoundary = Convert.ToDouble(strRange.Substring(strRange.IndexOf(strSplit) + strSplit.Length, strRange.Length - strRange.IndexOf(strSplit) - strSplit.Length));
			}
			catch (Exception ex)
			{
				ex.Data.Clear();
				result = false;
			}
			return result;
		}
		private void InsertSymbolBtn_Click(object sender, EventArgs e)
		{
			Worksheet worksheet = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet as Worksheet;
			Range range = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet.Application.Selection as Range;
			if (range == null || range.Cells.Count == 0)
			{
				MessageBox.Show("请首先选择待处理区域", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The symbol text must be exactly high symbol, one separator character, then low
			// symbol, because index 0 and index 2 are taken below.
			if (HighLowSymbolCbx.Text.Trim().Length != 3)
			{
				MessageBox.Show("高低符号下拉列表框中输入或选中的文字长度只能为3", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			switch (ConditionSelectCbx.SelectedIndex)
			{
				case 0:
					{
						int row = range.Row;
						int column = range.Column;
						// The end values are exclusive. A selection starting at row 3 with 4 rows
						// covers rows 3 to 6.
						int nEndRow = range.Row + range.Rows.Count;
						int nEndColumn = range.Column + range.Columns.Count;
						// The column letter is the part before ":", matching the "A:title" items
						// filled in on load, or the whole text when a column letter is typed alone.
						string strJudgeColumn = SelectColumnCbx.Text.Trim().Split(':')[0];
						string strSeparator = SeparatorSymbolTbx.Text.Trim();
						string strHighSymbol = HighLowSymbolCbx.Text.Trim().Substring(0, 1);
						string strLowSymbol = HighLowSymbolCbx.Text.Trim().Substring(2, 1);
						for (int i = row; i < nEndRow; i++)
						{
							for (int j = column; j < nEndColumn; j++)
							{
								try
								{
									// The bound text is read from the judge column in the same row
									// as the cell being formatted. Every selected cell in that row
									// therefore gets the same bounds.
									string strRange = Convert.ToString((worksheet.Cells[i, ETManager.GetColumnNumByName(strJudgeColumn)] as Range).Value);
									if (GetBoundaryValue(strRange, strSeparator, out var dUpBoundary, out var dDownBoundary))
									{
										switch (nFormStyle)
										{
											case 0:
												(worksheet.Cells[i, j] as Range).NumberFormatLocal = "[红色][>" + Convert.ToString(dUpBoundary) + "]" + strHighSymbol + "0;[蓝色][<" + Convert.ToString(dDownBoundary) + "]" + strLowSymbol + "0;0";
												break;
											case 1:
												(worksheet.Cells[i, j] as Range).NumberFormatLocal = "[红色][>" + Convert.ToString(dUpBoundary) + "]" + strHighSymbol + ";[蓝色][<" + Convert.ToString(dDownBoundary) + "]" + strLowSymbol + ";0";
												break;
											default:
												(worksheet.Cells[i, j] as Range).NumberFormatLocal = "[红色][>" + Convert.ToString(dUpBoundary) + "]" + strHighSymbol + "0;[蓝色][<" + Convert.ToString(dDownBoundary) + "]" + strLowSymbol + "0;0";
												break;
										}
									}
								}
								catch (Exception ex)
								{
									ex.Data.Clear();
								}
							}
						}
						return;
					}
				case 1:
					{
						int row = range.Row;
						int column = range.Column;
						int nEndRow = range.Row + range.Rows.Count;
						int nEndColumn = range.Column + range.Columns.Count;
						string strSeparator = SeparatorSymbolTbx.Text.Trim();
						string strHighSymbol = HighLowSymbolCbx.Text.Trim().Substring(0, 1);
						string strLowSymbol = HighLowSymbolCbx.Text.Trim().Substring(2, 1);
						for (int k = row; k < nEndRow; k++)
						{
							for (int l = column; l < nEndColumn; l++)
							{
								try
								{
									// Every cell uses the same RangeTbx text, so the bounds are
									// the same across the whole selection.
									string strRange = RangeTbx.Text.Trim();
									if (GetBoundaryValue(strRange, strSeparator, out var dUpBoundary, out var dDownBoundary))
									{
										switch (nFormStyle)
										{
											case 0:
												(worksheet.Cells[k, l] as Range).NumberFormatLocal = "[红色][>" + Convert.ToString(dUpBoundary) + "]" + strHighSymbol + "0;[蓝色][<" + Convert.ToString(dDownBoundary) + "]" + strLowSymbol + "0;0";
												break;
											case 1:
												(worksheet.Cells[k, l] as Range).NumberFormatLocal = "[红色][>" + Convert.ToString(dUpBoundary) + "]" + strHighSymbol + ";[蓝色][<" + Convert.ToString(dDownBoundary) + "]" + strLowSymbol + ";0";
												break;
											default:
												(worksheet.Cells[k, l] as Range).NumberFormatLocal = "[红色][>" + Convert.ToString(dUpBoundary) + "]" + strHighSymbol + "0;[蓝色][<" + Convert.ToString(dDownBoundary) + "]" + strLowSymbol + "0;0";
												break;
										}
									}
								}
								catch (Exception ex)
								{
									ex.Data.Clear();
								}
							}
						}
						return;
					}
				default:
					SelectColumnLbl.Enabled = true;
					SelectColumnCbx.Enabled = true;
					RangeLbl.Enabled = false;
					RangeTbx.Enabled = false;
					return;
			}
		}
		/// <summary>
		/// The picked color only sets the button's back color; the formats written above keep their
		/// fixed color tags. The notice is shown whether or not a color was picked.
		/// </summary>
		private void HighColorBtn_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK == colorDlg.ShowDialog())
			{
				HighColorBtn.BackColor = colorDlg.Color;
			}
			MessageBox.Show("请注意，更改颜色方案将在下一版本中实现，当前版本修改无效", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		private void LowColorBtn_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK == colorDlg.ShowDialog())
			{
				LowColorBtn.BackColor = colorDlg.Color;
			}
			MessageBox.Show("请注意，更改颜色方案将在下一版本中实现，当前版本修改无效", Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sets the starting values: the range box shows "0-0", the separator is "-", and the high
		/// and low color buttons are red and blue, matching the colors used in the number formats.
		/// The Load and SelectedIndexChanged handlers are attached here, before the lists are
		/// filled on load.
		/// </summary>
		private void InitializeComponent()
		{
			ParamSettingGbx = new System.Windows.Forms.GroupBox();
			ConditionSelectLbl = new System.Windows.Forms.Label();
			ConditionSelectCbx = new System.Windows.Forms.ComboBox();
			SelectColumnCbx = new System.Windows.Forms.ComboBox();
			SelectColumnLbl = new System.Windows.Forms.Label();
			RangeLbl = new System.Windows.Forms.Label();
			RangeTbx = new System.Windows.Forms.TextBox();
			SeparatorSymbolTbx = new System.Windows.Forms.TextBox();
			SeparatorSymbolLbl = new System.Windows.Forms.Label();
			HighColorLbl = new System.Windows.Forms.Label();
			HighColorBtn = new System.Windows.Forms.Button();
			LowColorBtn = new System.Windows.Forms.Button();
			LowColorLbl = new System.Windows.Forms.Label();
			HighLowSymbolCbx = new System.Windows.Forms.ComboBox();
			HighLowSymbolLbl = new System.Windows.Forms.Label();
			InsertSymbolBtn = new System.Windows.Forms.Button();
			colorDlg = new System.Windows.Forms.ColorDialog();
			ParamSettingGbx.SuspendLayout();
			this.SuspendLayout();
			ParamSettingGbx.Controls.Add(HighLowSymbolCbx);
			ParamSettingGbx.Controls.Add(HighLowSymbolLbl);
			ParamSettingGbx.Controls.Add(LowColorBtn);
			ParamSettingGbx.Controls.Add(LowColorLbl);
			ParamSettingGbx.Controls.Add(HighColorBtn);
			ParamSettingGbx.Controls.Add(HighColorLbl);
			ParamSettingGbx.Controls.Add(SeparatorSymbolTbx);
			ParamSettingGbx.Controls.Add(SeparatorSymbolLbl);
			ParamSettingGbx.Controls.Add(RangeTbx);
			ParamSettingGbx.Controls.Add(RangeLbl);
			ParamSettingGbx.Controls.Add(SelectColumnCbx);
			ParamSettingGbx.Controls.Add(SelectColumnLbl);
			ParamSettingGbx.Controls.Add(ConditionSelectCbx);
			ParamSettingGbx.Controls.Add(ConditionSelectLbl);
			ParamSettingGbx.Dock = System.Windows.Forms.DockStyle.Top;
			ParamSettingGbx.Location = new System.Drawing.Point(0, 0);
			ParamSettingGbx.Name = "ParamSettingGbx";
			ParamSettingGbx.Size = new System.Drawing.Size(557, 153);
			ParamSettingGbx.TabIndex = 0;
			ParamSettingGbx.TabStop = false;
			ParamSettingGbx.Text = "参数设置";
			ConditionSelectLbl.AutoSize = true;
			ConditionSelectLbl.Location = new System.Drawing.Point(6, 24);
			ConditionSelectLbl.Name = "ConditionSelectLbl";
			ConditionSelectLbl.Size = new System.Drawing.Size(89, 18);
			ConditionSelectLbl.TabIndex = 0;
			ConditionSelectLbl.Text = "判断类型:";
			ConditionSelectCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ConditionSelectCbx.FormattingEnabled = true;
			ConditionSelectCbx.Location = new System.Drawing.Point(97, 20);
			ConditionSelectCbx.Name = "ConditionSelectCbx";
			ConditionSelectCbx.Size = new System.Drawing.Size(448, 26);
			ConditionSelectCbx.TabIndex = 1;
			ConditionSelectCbx.SelectedIndexChanged += new System.EventHandler(ConditionSelectCbx_SelectedIndexChanged);
			SelectColumnCbx.FormattingEnabled = true;
			SelectColumnCbx.Location = new System.Drawing.Point(97, 51);
			SelectColumnCbx.Name = "SelectColumnCbx";
			SelectColumnCbx.Size = new System.Drawing.Size(176, 26);
			SelectColumnCbx.TabIndex = 3;
			SelectColumnLbl.AutoSize = true;
			SelectColumnLbl.Location = new System.Drawing.Point(6, 55);
			SelectColumnLbl.Name = "SelectColumnLbl";
			SelectColumnLbl.Size = new System.Drawing.Size(89, 18);
			SelectColumnLbl.TabIndex = 2;
			SelectColumnLbl.Text = "判 断 列:";
			RangeLbl.AutoSize = true;
			RangeLbl.Location = new System.Drawing.Point(279, 55);
			RangeLbl.Name = "RangeLbl";
			RangeLbl.Size = new System.Drawing.Size(89, 18);
			RangeLbl.TabIndex = 4;
			RangeLbl.Text = "统一标准:";
			RangeTbx.Location = new System.Drawing.Point(370, 50);
			RangeTbx.Name = "RangeTbx";
			RangeTbx.Size = new System.Drawing.Size(176, 28);
			RangeTbx.TabIndex = 5;
			RangeTbx.Text = "0-0";
			SeparatorSymbolTbx.Location = new System.Drawing.Point(97, 81);
			SeparatorSymbolTbx.Name = "SeparatorSymbolTbx";
			SeparatorSymbolTbx.Size = new System.Drawing.Size(176, 28);
			SeparatorSymbolTbx.TabIndex = 7;
			SeparatorSymbolTbx.Text = "-";
			SeparatorSymbolLbl.AutoSize = true;
			SeparatorSymbolLbl.Location = new System.Drawing.Point(6, 86);
			SeparatorSymbolLbl.Name = "SeparatorSymbolLbl";
			SeparatorSymbolLbl.Size = new System.Drawing.Size(89, 18);
			SeparatorSymbolLbl.TabIndex = 6;
			SeparatorSymbolLbl.Text = "分割符号:";
			HighColorLbl.AutoSize = true;
			HighColorLbl.Location = new System.Drawing.Point(6, 117);
			HighColorLbl.Name = "HighColorLbl";
			HighColorLbl.Size = new System.Drawing.Size(89, 18);
			HighColorLbl.TabIndex = 8;
			HighColorLbl.Text = "高值颜色:";
			HighColorBtn.BackColor = System.Drawing.Color.Red;
			HighColorBtn.Location = new System.Drawing.Point(97, 113);
			HighColorBtn.Name = "HighColorBtn";
			HighColorBtn.Size = new System.Drawing.Size(176, 26);
			HighColorBtn.TabIndex = 9;
			HighColorBtn.UseVisualStyleBackColor = false;
			HighColorBtn.Click += new System.EventHandler(HighColorBtn_Click);
			LowColorBtn.BackColor = System.Drawing.Color.Blue;
			LowColorBtn.Location = new System.Drawing.Point(370, 113);
			LowColorBtn.Name = "LowColorBtn";
			LowColorBtn.Size = new System.Drawing.Size(176, 26);
			LowColorBtn.TabIndex = 11;
			LowColorBtn.UseVisualStyleBackColor = false;
			LowColorBtn.Click += new System.EventHandler(LowColorBtn_Click);
			LowColorLbl.AutoSize = true;
			LowColorLbl.Location = new System.Drawing.Point(281, 117);
			LowColorLbl.Name = "LowColorLbl";
			LowColorLbl.Size = new System.Drawing.Size(89, 18);
			LowColorLbl.TabIndex = 10;
			LowColorLbl.Text = "低值颜色:";
			HighLowSymbolCbx.FormattingEnabled = true;
			HighLowSymbolCbx.Location = new System.Drawing.Point(370, 82);
			HighLowSymbolCbx.Name = "HighLowSymbolCbx";
			HighLowSymbolCbx.Size = new System.Drawing.Size(176, 26);
			HighLowSymbolCbx.TabIndex = 13;
			HighLowSymbolLbl.AutoSize = true;
			HighLowSymbolLbl.Location = new System.Drawing.Point(279, 86);
			HighLowSymbolLbl.Name = "HighLowSymbolLbl";
			HighLowSymbolLbl.Size = new System.Drawing.Size(89, 18);
			HighLowSymbolLbl.TabIndex = 12;
			HighLowSymbolLbl.Text = "高低符号:";
			InsertSymbolBtn.Location = new System.Drawing.Point(416, 159);
			InsertSymbolBtn.Name = "InsertSymbolBtn";
			InsertSymbolBtn.Size = new System.Drawing.Size(132, 45);
			InsertSymbolBtn.TabIndex = 1;
			InsertSymbolBtn.Text = "插入符号(&I)";
			InsertSymbolBtn.UseVisualStyleBackColor = true;
			InsertSymbolBtn.Click += new System.EventHandler(InsertSymbolBtn_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(557, 212);
			base.Controls.Add(InsertSymbolBtn);
			base.Controls.Add(ParamSettingGbx);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AddSymbolByConditionFrm";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "根据条件插入不同符号";
			base.Load += new System.EventHandler(AddSymbolByConditionFrm_Load);
			ParamSettingGbx.ResumeLayout(false);
			ParamSettingGbx.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
