/*
 * Checks a worksheet chosen from the open Excel workbooks: every row that shares a value in a
 * group column must hold a single value in a checked column. Load fills the workbook list, and
 * each selection cascades into the sheet list and then into the row range and column lists. The
 * start button copies these choices into a parameter object and hands it to a BackgroundWorker.
 * The worker gathers groups row by row, then colors every checked-column cell of any group that
 * has several distinct values. Progress values encode the phase each message belongs to, and the
 * progress handler routes it to the label, the bar or the log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    /// <summary>
    /// 同一验证：同一组的各行在验证列中应为同一个值，有多个值的组把这些单元格填上异常底色并记入日志。
    /// </summary>
    public partial class SameDataValidateFrm : Form
    {
        /// <summary>
        /// This is the progress scale. Values up to it only update the label and bar; values above
        /// it, up to twice it, are also appended to the log.
        /// </summary>
        private const int nMaxProgress = 100;
        /// <summary>
        /// Background color for flagged cells. It starts red to match the button and the color
        /// dialog, and the start button reads it at the beginning of each run.
        /// </summary>
        private System.Drawing.Color ErrorIDCodeBGColor = Color.Red;

        #region 内嵌类及结构
        /// <summary>
        /// Holds choices read from the controls on the UI thread and passed to the worker as its
        /// argument, so the worker never reads controls.
        /// </summary>
        private class SameDataValidateParam
        {
            public Excel.Worksheet ws;

            public string GroupIndicateColumnName;

            public string SameValueColumnName;

            public int nStartRowNo;

            public int nEndRowNo;

            /// <summary>
            /// An OLE color integer from ColorTranslator.ToOle, the form that Interior.Color
            /// accepts.
            /// </summary>
            public int nErrorColor;
        }
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public SameDataValidateFrm()
        {
            InitializeComponent();
        }

        #region 其他方法
        /// <summary>
        /// 从组合框文本中经分割返回数字标识
        /// </summary>
        private int SplitGetNo(string strComboBoxText)
        {
            // Parses the number before the first colon, so "3: Book1.xlsx" gives 3. This is the
            // 1-based Excel collection index the list item was built from.
            return int.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }

        /// <summary>
        /// 初始化启动时工作簿信息获取
        /// </summary>
        private void InitWorkbookInfo()
        {
            SourceWbCbx.Items.Clear();
            for (int i = 1; i <= Globals.ThisAddIn.Application.Workbooks.Count; i++)
            {
                SourceWbCbx.Items.Add(i + ": " + Globals.ThisAddIn.Application.Workbooks[i].Name);
            }

            // Selecting the first item raises SourceWbCbx_SelectedIndexChanged, which fills the
            // sheet list and in turn selects a sheet.
            SourceWbCbx.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// 窗体加载时的初始化方法
        /// </summary>
        private void SameDataValidateFrm_Load(object sender, EventArgs e)
        {
            InitWorkbookInfo();
            SelectedExceptionColorBtn.BackColor = ErrorIDCodeBGColor;
        }

        /// <summary>
        /// 当工作簿选择发生变化时相应的处理方法
        /// </summary>
        private void SourceWbCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SourceWsCbx.Items.Clear();

            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
            for (int i = 1; i <= wb.Worksheets.Count; i++)
            {
                SourceWsCbx.Items.Add(i + ": " + wb.Worksheets[i].Name);
            }

            // Selecting the first sheet raises SourceWsCbx_SelectedIndexChanged, which fills the
            // row boxes and column lists.
            SourceWsCbx.SelectedIndex = 0;
        }

        /// <summary>
        /// 工作表选择发生变化时填入起止行和各列
        /// </summary>
        private void SourceWsCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            Excel.Workbook wb = Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())];
            foreach (ETManager em in Globals.ThisAddIn.etm)
            {
                // Only the ETManager whose workbookID equals the workbook's folder, a backslash
                // and its name supplies header data. If none matches, the row boxes and column
                // lists keep their previous contents.
                if (em.workbookID == wb.Path + "\\" + wb.Name)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];

                    int nNo = 0;
                    // TryGetValue leaves 0 when the sheet has no title-row entry, so data starts
                    // at row 1. A title row of 1 gives a start row of 2.
                    em.titleRowDict.TryGetValue(ws.Index, out nNo);
                    nNo++;
                    SourceDataStartRowTbx.Text = nNo.ToString();

                    // The end row is the row count of the sheet's used range.
                    SourceDataEndRowTbx.Text = ws.UsedRange.Rows.Count.ToString();

                    GroupIndicateColumnCbx.Items.Clear();
                    SameValueColumnCbx.Items.Clear();
                    string[] arrTitles;
                    //打开工作簿之后才添加的工作表没有表头信息
                    if (!em.titlesDict.TryGetValue(ws.Index, out arrTitles))
                    {
                        return;
                    }
                    for (int i = 0; i < arrTitles.Length; i++)
                    {
                        // Each item is the name GetColumnNameByNum returns for the 1-based column,
                        // then a hyphen, then the header. The start button keeps the text before
                        // the first hyphen as the column part of cell addresses.
                        GroupIndicateColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + arrTitles[i]);
                        SameValueColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + arrTitles[i]);
                    }

                    GroupIndicateColumnCbx.SelectedIndex = 0;
                    SameValueColumnCbx.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 开始进行处理
        /// </summary>
        private void StartVerifyBtn_Click(object sender, EventArgs e)
        {
            SameDataValidateParam pa = new SameDataValidateParam();
            pa.ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];
            pa.GroupIndicateColumnName = GroupIndicateColumnCbx.Text.Substring(0, GroupIndicateColumnCbx.Text.IndexOf('-')).Trim();
            pa.SameValueColumnName = SameValueColumnCbx.Text.Substring(0, SameValueColumnCbx.Text.IndexOf('-')).Trim();
            pa.nErrorColor = ColorTranslator.ToOle(ErrorIDCodeBGColor);
            try
            {
                // A failed conversion shows an error and returns before the log is cleared or the
                // worker is started.
                pa.nStartRowNo = Convert.ToInt32(SourceDataStartRowTbx.Text.Trim());
                pa.nEndRowNo = Convert.ToInt32(SourceDataEndRowTbx.Text.Trim());
            }
            catch (Exception)
            {
                MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DealInfoShowTbx.Text = "";
            BGWorker.RunWorkerAsync(pa);
        }

        /// <summary>
        /// 后台处理：0~100的进度只显示在进度条上，100~200的进度同时把消息记入日志
        /// </summary>
        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SameDataValidateParam pa = (SameDataValidateParam)e.Argument;
            BGWorker.ReportProgress(0, "参数收集完成");

            // Rows share the first 50 progress points. For rows 2 to 11 each row adds 5, so row 11
            // reports 50.
            double dProgress = (double)50 / (pa.nEndRowNo - pa.nStartRowNo + 1);

            //各组按首次出现的先后排列，记下每组的行号和验证列中出现过的不同值；组判别列为空的行不参与验证
            List<string> groups = new List<string>();
            Dictionary<string, List<int>> dicGrpRows = new Dictionary<string, List<int>>();
            Dictionary<string, List<string>> dicGrpValues = new Dictionary<string, List<string>>();
            for (int i = pa.nStartRowNo; i <= pa.nEndRowNo; i++)
            {
                // Cancellation is checked once per row. The cancel message is reported at 100, so
                // it goes only to the label.
                if (BGWorker.CancellationPending)
                {
                    BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                    e.Cancel = true;
                    return;
                }

                object group = pa.ws.get_Range(pa.GroupIndicateColumnName + i).Value2;
                // Rows with an empty or blank group cell are skipped and report no progress.
                if (group == null || group.ToString().Trim().Length == 0)
                {
                    continue;
                }
                string strGroup = group.ToString().Trim();
                if (!dicGrpRows.ContainsKey(strGroup))
                {
                    groups.Add(strGroup);
                    dicGrpRows.Add(strGroup, new List<int>());
                    dicGrpValues.Add(strGroup, new List<string>());
                }
                dicGrpRows[strGroup].Add(i);
                object value = pa.ws.get_Range(pa.SameValueColumnName + i).Value2;
                // Values are trimmed and kept once per group, and blank values are not counted. A
                // group with one value plus empty cells therefore passes.
                if (value != null && value.ToString().Trim().Length > 0 && !dicGrpValues[strGroup].Contains(value.ToString().Trim()))
                {
                    dicGrpValues[strGroup].Add(value.ToString().Trim());
                }
                BGWorker.ReportProgress((int)((i - pa.nStartRowNo + 1) * dProgress), "已完成第" + (i - pa.nStartRowNo + 1) + "条记录的初检");
            }

            // Groups share the second 50 points, offset by 150 so the handler logs them. With 4
            // groups each adds 12.5: group 1 reports 162 and the bar shows 62. With no groups the
            // loop does not run.
            dProgress = (double)50 / groups.Count;
            for (int nGroup = 1; nGroup <= groups.Count; nGroup++)
            {
                if (BGWorker.CancellationPending)
                {
                    BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                    e.Cancel = true;
                    return;
                }

                string strGroup = groups[nGroup - 1];
                string strMessage;
                if (dicGrpValues[strGroup].Count > 1)
                {
                    // Every row of the group is colored, including rows whose checked cell is
                    // empty.
                    foreach (int nRow in dicGrpRows[strGroup])
                    {
                        pa.ws.get_Range(pa.SameValueColumnName + nRow).Interior.Color = pa.nErrorColor;
                    }
                    strMessage = "第" + nGroup + "组数据(" + strGroup + ")中发现" + dicGrpValues[strGroup].Count + "个不同的值：" + string.Join("、", dicGrpValues[strGroup]) + "！！！！！";
                }
                else
                {
                    strMessage = "第" + nGroup + "组数据(" + strGroup + ")的验证完成，未发现异常";
                }
                BGWorker.ReportProgress((int)(nGroup * dProgress + (nMaxProgress + nMaxProgress / 2)), strMessage);
            }
        }

        /// <summary>
        /// 后台线程进度条处理
        /// </summary>
        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // In the first range the message goes to the label and the value to the bar. In the
            // second range the label shows a fixed text, the bar gets the value minus 100, and the
            // message is appended as a log line.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= nMaxProgress)
            {
                ProgressInfoLbl.Text = e.UserState.ToString();
                BackgroundWorkPgb.Value = e.ProgressPercentage;
            }
            else if (e.ProgressPercentage > nMaxProgress && e.ProgressPercentage <= nMaxProgress + nMaxProgress)
            {
                ProgressInfoLbl.Text = "正在复核初检结果...";
                BackgroundWorkPgb.Value = e.ProgressPercentage - nMaxProgress;
                DealInfoShowTbx.Text = DealInfoShowTbx.Text + e.UserState.ToString() + "\r\n";
            }
        }

        /// <summary>
        /// 后台线程结束后的处理工作
        /// </summary>
        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the worker threw, its message is shown and the bar keeps its last value.
            if (e.Error != null)
            {
                ProgressInfoLbl.Text = "检测出错：" + e.Error.Message;
                return;
            }
            ProgressInfoLbl.Text = e.Cancelled ? "后台线程已取消" : "检测已完成";
            BackgroundWorkPgb.Value = nMaxProgress;
        }

        /// <summary>
        /// 当窗体关闭时
        /// </summary>
        private void SameDataValidateFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker runs, closing requests cancellation and is refused. The user must
            // close again once the worker has stopped.
            if (BGWorker.IsBusy)
            {
                BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 用户选择异常标记单元格的显示色
        /// </summary>
        private void SelectedExceptionColorBtn_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == ErrorIDCodeCDlg.ShowDialog())
            {
                // The new color applies from the next run on, because the start button reads it
                // when building the parameters.
                ErrorIDCodeBGColor = ErrorIDCodeCDlg.Color;
                SelectedExceptionColorBtn.BackColor = ErrorIDCodeBGColor;
            }
        }
    }
}
