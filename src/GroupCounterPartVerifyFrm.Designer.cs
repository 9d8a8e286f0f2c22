using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    partial class GroupCounterPartVerifyFrm : Form
    {
        private const int nMaxProgress = 100;
        private System.Drawing.Color ErrorIDCodeBGColor = Color.Red;

        #region 内嵌类及结构
        private class GroupCounterPartVerifyParam
        {
            public Excel.Worksheet ws;

            public string GroupIndicateColumnName;

            public string StyleIndicateColumnName;

            public string GroupHeadManIndicateValue;

            public int nStartRowNo;

            public int nEndRowNo;

            public GroupCounterPartVerifyParam()
            {
                ws = null;
                GroupIndicateColumnName = "";
                StyleIndicateColumnName = "";
                GroupHeadManIndicateValue = "";
                nStartRowNo = 0;
                nEndRowNo = 0;
            }
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// 从组合框文本中经分割返回数字标识
        /// </summary>
        /// <param name="strComboBoxText"></param>
        /// <returns></returns>
        private int SplitGetNo(string strComboBoxText)
        {
            return int.Parse(strComboBoxText.Substring(0, strComboBoxText.IndexOf(':')).Trim());
        }

        /// <summary>
        /// 从组合框文本中经分割返回名称
        /// </summary>
        /// <param name="strComboBoxText"></param>
        /// <returns></returns>
        private string SplitGetName(string strComboBoxText)
        {
            return strComboBoxText.Substring(strComboBoxText.IndexOf(':') + 1, strComboBoxText.Length - strComboBoxText.IndexOf(':') - 1).Trim();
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

            SourceWbCbx.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// 窗体加载时的初始化方法
        /// </summary>
        private void GroupCounterPartVerifyFrm_Load(object sender, EventArgs e)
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

            SourceWsCbx.SelectedIndex = 0;
            // 代码设置选中项不会引发SelectionChangeCommitted，在此载入首个工作表的行和列
            SourceWsCbx_SelectionChangeCommitted(SourceWsCbx, EventArgs.Empty);
        }

        /// <summary>
        /// 用户选择工作表时的处理方法
        /// </summary>
        private void SourceWsCbx_SelectionChangeCommitted(object sender, EventArgs e)
        {
            foreach (ETManager em in Globals.ThisAddIn.etm)
            {
                if (em.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" +
                    Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];

                    int nNo = 0;
                    em.titleRowDict.TryGetValue(ws.Index, out nNo);
                    nNo++;
                    SourceDataStartRowTbx.Text = nNo.ToString();

                    SourceDataEndRowTbx.Text = (ws.UsedRange.Row + ws.UsedRange.Rows.Count - 1).ToString();

                    string[] arrTitles;
                    em.titlesDict.TryGetValue(ws.Index, out arrTitles);

                    GroupIndicateColumnCbx.Items.Clear();
                    StyleIndicateColumnCbx.Items.Clear();
                    //工作簿打开后新增的工作表没有记录标题，列表保持为空
                    if (arrTitles == null)
                        continue;
                    for (int i = 0; i < arrTitles.Length; i++)
                    {
                        GroupIndicateColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + arrTitles[i]);
                        StyleIndicateColumnCbx.Items.Add(ETManager.GetColumnNameByNum(i + 1, "") + "-" + arrTitles[i]);
                    }

                    GroupIndicateColumnCbx.SelectedIndex = 0;
                    StyleIndicateColumnCbx.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 选择组内分类标志列后的处理方法——获取有哪些组内分类标志值
        /// </summary>
        private void StyleIndicateColumnCbx_SelectionChangeCommitted(object sender, EventArgs e)
        {
            foreach (ETManager em in Globals.ThisAddIn.etm)
            {
                if (em.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" +
                    Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];
                    Excel.Range rng;
                    string strTempColumnName = "$" + StyleIndicateColumnCbx.Text.Substring(0, StyleIndicateColumnCbx.Text.IndexOf('-'));

                    GroupHeadManIndicateValueCbx.Items.Clear();
                    int nStartRow = 0;
                    if (!int.TryParse(SourceDataStartRowTbx.Text.Trim(), out nStartRow))
                    {
                        MessageBox.Show("数据起始行序号设置不正确，请修改正确后重新开始。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    int nEndRow = 0;
                    if (!int.TryParse(SourceDataEndRowTbx.Text.Trim(), out nEndRow))
                    {
                        MessageBox.Show("数据结束行序号设置不正确，请修改正确后重新开始。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    for (int i = nStartRow; i <= nEndRow; i++)
                    {
                        rng = ws.get_Range(strTempColumnName + i);
                        if (rng.Value != null && rng.Value.ToString().Trim().Length > 0)
                        {
                            if (-1 == GroupHeadManIndicateValueCbx.Items.IndexOf(Convert.ToString(rng.Value)) &&
                                0 > GroupHeadManIndicateValueCbx.FindStringExact(Convert.ToString(rng.Value)))
                            {
                                GroupHeadManIndicateValueCbx.Items.Add(Convert.ToString(rng.Value));
                            }
                        }
                    }

                    //所选列在数据行中没有值时列表为空
                    if (GroupHeadManIndicateValueCbx.Items.Count > 0)
                        GroupHeadManIndicateValueCbx.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 验证数据起始行
        /// </summary>
        private void SourceDataStartRowTbx_Validating(object sender, CancelEventArgs e)
        {
            string strTest = SourceDataStartRowTbx.Text.Trim();
            foreach (char ch in strTest)
            {
                if (ch < '0' || ch > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            try
            {
                if (Convert.ToInt32(strTest) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch(Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 验证数据终止行
        /// </summary>
        private void SourceDataEndRowTbx_Validating(object sender, CancelEventArgs e)
        {
            string strTest = SourceDataEndRowTbx.Text.Trim();
            foreach (char ch in strTest)
            {
                if (ch < '0' || ch > '9')
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号只能接受数字，如1表示第行列", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            try
            {
                if (Convert.ToInt32(strTest) == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Excel表格行序号不能小于1。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 后台处理
        /// </summary>
        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GroupCounterPartVerifyParam pa = null;
            if (e.Argument != null)
            {
                pa = e.Argument as GroupCounterPartVerifyParam;
            }
            else
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            BGWorker.ReportProgress(0, "参数收集完成");

            if (pa == null)
            {
                MessageBox.Show("参数错误，处理线程退出！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            BGWorker.ReportProgress(0, "参数转换完成");

            Excel.Range rng;
            string strTempRgeName = "";
            double dProgress = (double)50 / (pa.nEndRowNo - pa.nStartRowNo);

            strTempRgeName = pa.GroupIndicateColumnName + pa.nStartRowNo + ":" + pa.GroupIndicateColumnName + pa.nEndRowNo;
            rng = pa.ws.get_Range(strTempRgeName);
            //单行区域的Value2是值本身，放在[1, 1]处，与多行区域首行的位置相同
            object[,] arrGrpColumnValues = ETManager.GetRangeValues(rng);

            strTempRgeName = pa.StyleIndicateColumnName + pa.nStartRowNo + ":" + pa.StyleIndicateColumnName + pa.nEndRowNo;
            rng = pa.ws.get_Range(strTempRgeName);
            object[,] arrStyleColumnValues = ETManager.GetRangeValues(rng);

            Dictionary<string, int> dicGrpNameAndAppearTimes = new Dictionary<string, int>();

            int nRowInArray, nGroupAppearTimes;
            string strMessage;
            for (int i = pa.nStartRowNo; i <= pa.nEndRowNo; i++)
            {
                if (BGWorker.CancellationPending)
                {
                    BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                    e.Cancel = true;
                    return;
                }

                //i表示当前工作表的行序号
                nRowInArray = i - pa.nStartRowNo + 1;
                if (arrGrpColumnValues[nRowInArray, 1] == null || arrGrpColumnValues[nRowInArray, 1].ToString().Trim().Length == 0)
                {
                    strMessage = "已跳过第" + nRowInArray + "组数据(" + Convert.ToString(arrGrpColumnValues[nRowInArray, 1]).Trim() + ")的初检";
                    BGWorker.ReportProgress((int)((i - pa.nStartRowNo) * dProgress + nMaxProgress), strMessage);
                    continue;
                }

                if (dicGrpNameAndAppearTimes.TryGetValue(arrGrpColumnValues[nRowInArray, 1].ToString().Trim(), out nGroupAppearTimes))
                {
                    strMessage = "已完成第" + nRowInArray + "组数据(" + arrGrpColumnValues[nRowInArray, 1].ToString().Trim() + ")的初检";
                    BGWorker.ReportProgress((int)((i - pa.nStartRowNo) * dProgress), strMessage);
                }
                else
                {
                    nGroupAppearTimes = 0;
                    for (int j = i; j <= pa.nEndRowNo; j++)
                    {
                        if (arrStyleColumnValues[j - pa.nStartRowNo + 1, 1] != null &&
                            arrStyleColumnValues[j - pa.nStartRowNo + 1, 1].ToString().Trim().Length > 0 && 
                            arrGrpColumnValues[nRowInArray, 1].ToString().Trim() == Convert.ToString(arrGrpColumnValues[j - pa.nStartRowNo + 1, 1]).Trim() &&
                            arrStyleColumnValues[j - pa.nStartRowNo + 1, 1].ToString().Trim() == pa.GroupHeadManIndicateValue)
                        {
                            nGroupAppearTimes++;
                        }
                    }

                    dicGrpNameAndAppearTimes.Add(arrGrpColumnValues[nRowInArray, 1].ToString().Trim(), nGroupAppearTimes);
                    strMessage = "已完成第" + nRowInArray + "组数据(" + arrGrpColumnValues[nRowInArray, 1].ToString().Trim() + ")的初检";
                    BGWorker.ReportProgress((int)((i - pa.nStartRowNo) * dProgress), strMessage);
                }
            }

            dProgress = (double)50 / dicGrpNameAndAppearTimes.Count;
            nGroupAppearTimes = 0;   //复用变量nGroupAppearTimes作为计数器
            foreach (KeyValuePair<string, int> de in dicGrpNameAndAppearTimes)
            {
                if (BGWorker.CancellationPending)
                {
                    BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                    e.Cancel = true;
                    return;
                }


                nGroupAppearTimes++;
                if (de.Value == 1)
                {
                    strMessage = "第" + nGroupAppearTimes + "组数据(" + de.Key + ")的复检完成，未发现异常";
                    BGWorker.ReportProgress((int)(nGroupAppearTimes * dProgress + (nMaxProgress + nMaxProgress / 2)), strMessage);
                }
                else if (de.Value == 0)
                {
                    strMessage = "第" + nGroupAppearTimes + "组数据(" + de.Key + ")的复检完成，未检测到任何组长信息！！！！！";
                    BGWorker.ReportProgress((int)(nGroupAppearTimes * dProgress + (nMaxProgress + nMaxProgress / 2)), strMessage);
                }
                else if (de.Value > 1)
                {
                    strMessage = "第" + nGroupAppearTimes + "组数据(" + de.Key + ")的复检完成，检测到" + de.Value + "名组长信息！！！！！";
                    BGWorker.ReportProgress((int)(nGroupAppearTimes * dProgress + (nMaxProgress + nMaxProgress / 2)), strMessage);
                }

                if (de.Value != 1)
                {
                    for (int j = pa.nStartRowNo; j <= pa.nEndRowNo; j++)
                    {
                        if (BGWorker.CancellationPending)
                        {
                            BGWorker.ReportProgress(nMaxProgress, "正在取消循环检测...");
                            e.Cancel = true;
                            return;
                        }

                        if (arrGrpColumnValues[j - pa.nStartRowNo + 1, 1] == null || arrGrpColumnValues[j - pa.nStartRowNo + 1, 1].ToString().Trim().Length == 0)
                        {
                            strTempRgeName = pa.GroupIndicateColumnName + j;
                            rng = pa.ws.get_Range(strTempRgeName);
                            rng.Cells.Interior.Color = ColorTranslator.ToOle(ErrorIDCodeBGColor);
                            strMessage = "修改第" + nGroupAppearTimes + "组数据(" + de.Key + ")所在单元格底色。";
                            BGWorker.ReportProgress((int)(nGroupAppearTimes * dProgress + (nMaxProgress + nMaxProgress / 2)), strMessage);
                        }
                        else if (arrGrpColumnValues[j - pa.nStartRowNo + 1, 1].ToString().Trim() == de.Key.Trim())
                        {
                            strTempRgeName = pa.GroupIndicateColumnName + j;
                            rng = pa.ws.get_Range(strTempRgeName);
                            rng.Cells.Interior.Color = ColorTranslator.ToOle(ErrorIDCodeBGColor);
                            strMessage = "修改第" + nGroupAppearTimes + "组数据(" + de.Key + ")所在单元格底色。";
                            BGWorker.ReportProgress((int)(nGroupAppearTimes * dProgress + (nMaxProgress + nMaxProgress / 2)), strMessage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 后台线程进度条处理
        /// </summary>
        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= nMaxProgress)
            {
                ProgressInfoLbl.BeginInvoke((MethodInvoker)delegate()
                {
                    ProgressInfoLbl.Text = e.UserState.ToString();
                });

                BackgroundWorkPgb.BeginInvoke((MethodInvoker)delegate()
                {
                    BackgroundWorkPgb.Value = e.ProgressPercentage;
                });
            }
            else
            {
                if (e.ProgressPercentage > nMaxProgress && e.ProgressPercentage <= nMaxProgress + nMaxProgress)
                {
                    ProgressInfoLbl.BeginInvoke((MethodInvoker)delegate()
                    {
                        ProgressInfoLbl.Text = "正在复核初检结果...";
                    });

                    BackgroundWorkPgb.BeginInvoke((MethodInvoker)delegate()
                    {
                        BackgroundWorkPgb.Value = e.ProgressPercentage - nMaxProgress;
                    });

                    DealInfoShowTbx.BeginInvoke((MethodInvoker)delegate()
                    {
                        DealInfoShowTbx.Text = DealInfoShowTbx.Text + e.UserState.ToString() + "\r\n";
                    });
                }
            }
        }

        /// <summary>
        /// 后台线程成功结束后的处理工作
        /// </summary>
        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ProgressInfoLbl.BeginInvoke((MethodInvoker)delegate()
                {
                    ProgressInfoLbl.Text = "检测出错";
                });
                MessageBox.Show("检测出错：" + e.Error.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (e.Cancelled)
            {
                ProgressInfoLbl.BeginInvoke((MethodInvoker)delegate()
                {
                    ProgressInfoLbl.Text = "后台线程已取消";
                });
            }
            else
            {
                ProgressInfoLbl.BeginInvoke((MethodInvoker)delegate()
                {
                    ProgressInfoLbl.Text = "检测已完成";
                });
            }

            BackgroundWorkPgb.BeginInvoke((MethodInvoker)delegate()
            {
                BackgroundWorkPgb.Value = nMaxProgress;
            });
        }

        /// <summary>
        /// 当窗体关闭时
        /// </summary>
        private void GroupCounterPartVerifyFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BGWorker.IsBusy)
            {
                BGWorker.CancelAsync();
                MessageBox.Show("请等待后台线程取消成功。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 开始进行处理
        /// </summary>
        private void StartVerifyBtn_Click(object sender, EventArgs e)
        {
            //后台线程运行中再次启动会引发异常
            if (BGWorker.IsBusy)
            {
                MessageBox.Show("验证正在后台进行，请等待其完成后再试。", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            GroupCounterPartVerifyParam pa = new GroupCounterPartVerifyParam();
            foreach (ETManager em in Globals.ThisAddIn.etm)
            {
                if (em.workbookID == Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Path + "\\" +
                    Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Name)
                {
                    pa.ws = (Excel.Worksheet)Globals.ThisAddIn.Application.Workbooks[SplitGetNo(SourceWbCbx.Text.Trim())].Worksheets[SplitGetNo(SourceWsCbx.Text.Trim())];
                }
            }

            if (GroupIndicateColumnCbx.SelectedIndex < 0 || StyleIndicateColumnCbx.SelectedIndex < 0)
            {
                MessageBox.Show("请先选择组标志列和组内分类列！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            pa.GroupIndicateColumnName = GroupIndicateColumnCbx.Text.Substring(0, GroupIndicateColumnCbx.Text.IndexOf('-')).Trim();
            pa.StyleIndicateColumnName = StyleIndicateColumnCbx.Text.Substring(0, StyleIndicateColumnCbx.Text.IndexOf('-')).Trim();
            pa.GroupHeadManIndicateValue = GroupHeadManIndicateValueCbx.Text.Trim();
            try
            {
                pa.nStartRowNo = Convert.ToInt32(SourceDataStartRowTbx.Text.Trim());
                pa.nEndRowNo = Convert.ToInt32(SourceDataEndRowTbx.Text.Trim());
            }
            catch (Exception)
            {
                MessageBox.Show("起始行或终止行无法转换为数字，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (pa.nStartRowNo > pa.nEndRowNo)
            {
                MessageBox.Show("起始行不能大于终止行，请检查修改！", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            BGWorker.RunWorkerAsync(pa);
        }

        /// <summary>
        /// 用户选择异常标记单元格的显示色
        /// </summary>
        private void SelectedExceptionColorBtn_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == ErrorIDCodeCDlg.ShowDialog())
            {
                ErrorIDCodeBGColor = ErrorIDCodeCDlg.Color;
                SelectedExceptionColorBtn.BackColor = ErrorIDCodeBGColor;
            }
        }

        #region 窗体设计器生成的代码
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ProgressInfoLbl = new System.Windows.Forms.Label();
            this.BackgroundWorkPgb = new System.Windows.Forms.ProgressBar();
            this.SourceDataStartRowTbx = new System.Windows.Forms.TextBox();
            this.SourceDataEndRowTbx = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.GroupHeadManIndicateValueCbx = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.StyleIndicateColumnCbx = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.GroupIndicateColumnCbx = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SourceWsCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SourceWbCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DealInfoShowTbx = new System.Windows.Forms.TextBox();
            this.StartVerifyBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BGWorker = new System.ComponentModel.BackgroundWorker();
            this.SelectedExceptionColorBtn = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.ErrorIDCodeCDlg = new System.Windows.Forms.ColorDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SelectedExceptionColorBtn);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ProgressInfoLbl);
            this.groupBox1.Controls.Add(this.BackgroundWorkPgb);
            this.groupBox1.Controls.Add(this.SourceDataStartRowTbx);
            this.groupBox1.Controls.Add(this.SourceDataEndRowTbx);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.GroupHeadManIndicateValueCbx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.StyleIndicateColumnCbx);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.GroupIndicateColumnCbx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.SourceWsCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SourceWbCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 334);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // ProgressInfoLbl
            // 
            this.ProgressInfoLbl.Location = new System.Drawing.Point(5, 273);
            this.ProgressInfoLbl.Name = "ProgressInfoLbl";
            this.ProgressInfoLbl.Size = new System.Drawing.Size(365, 23);
            this.ProgressInfoLbl.TabIndex = 40;
            this.ProgressInfoLbl.Text = "处理进度显示";
            // 
            // BackgroundWorkPgb
            // 
            this.BackgroundWorkPgb.Location = new System.Drawing.Point(5, 299);
            this.BackgroundWorkPgb.Name = "BackgroundWorkPgb";
            this.BackgroundWorkPgb.Size = new System.Drawing.Size(366, 23);
            this.BackgroundWorkPgb.TabIndex = 39;
            // 
            // SourceDataStartRowTbx
            // 
            this.SourceDataStartRowTbx.Location = new System.Drawing.Point(110, 174);
            this.SourceDataStartRowTbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceDataStartRowTbx.Name = "SourceDataStartRowTbx";
            this.SourceDataStartRowTbx.Size = new System.Drawing.Size(264, 28);
            this.SourceDataStartRowTbx.TabIndex = 38;
            this.SourceDataStartRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.SourceDataStartRowTbx_Validating);
            // 
            // SourceDataEndRowTbx
            // 
            this.SourceDataEndRowTbx.Location = new System.Drawing.Point(111, 204);
            this.SourceDataEndRowTbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceDataEndRowTbx.Name = "SourceDataEndRowTbx";
            this.SourceDataEndRowTbx.Size = new System.Drawing.Size(264, 28);
            this.SourceDataEndRowTbx.TabIndex = 37;
            this.SourceDataEndRowTbx.Validating += new System.ComponentModel.CancelEventHandler(this.SourceDataEndRowTbx_Validating);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 209);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 18);
            this.label12.TabIndex = 36;
            this.label12.Text = "数据终止行：";
            // 
            // GroupHeadManIndicateValueCbx
            // 
            this.GroupHeadManIndicateValueCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupHeadManIndicateValueCbx.FormattingEnabled = true;
            this.GroupHeadManIndicateValueCbx.Location = new System.Drawing.Point(110, 145);
            this.GroupHeadManIndicateValueCbx.Margin = new System.Windows.Forms.Padding(2);
            this.GroupHeadManIndicateValueCbx.Name = "GroupHeadManIndicateValueCbx";
            this.GroupHeadManIndicateValueCbx.Size = new System.Drawing.Size(264, 26);
            this.GroupHeadManIndicateValueCbx.TabIndex = 35;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 149);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 18);
            this.label6.TabIndex = 34;
            this.label6.Text = "组长标志值：";
            // 
            // StyleIndicateColumnCbx
            // 
            this.StyleIndicateColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleIndicateColumnCbx.FormattingEnabled = true;
            this.StyleIndicateColumnCbx.Location = new System.Drawing.Point(111, 115);
            this.StyleIndicateColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.StyleIndicateColumnCbx.Name = "StyleIndicateColumnCbx";
            this.StyleIndicateColumnCbx.Size = new System.Drawing.Size(264, 26);
            this.StyleIndicateColumnCbx.TabIndex = 33;
            this.StyleIndicateColumnCbx.SelectionChangeCommitted += new System.EventHandler(this.StyleIndicateColumnCbx_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 119);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 18);
            this.label5.TabIndex = 32;
            this.label5.Text = "组内分类列：";
            // 
            // GroupIndicateColumnCbx
            // 
            this.GroupIndicateColumnCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupIndicateColumnCbx.FormattingEnabled = true;
            this.GroupIndicateColumnCbx.Location = new System.Drawing.Point(110, 85);
            this.GroupIndicateColumnCbx.Margin = new System.Windows.Forms.Padding(2);
            this.GroupIndicateColumnCbx.Name = "GroupIndicateColumnCbx";
            this.GroupIndicateColumnCbx.Size = new System.Drawing.Size(264, 26);
            this.GroupIndicateColumnCbx.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 89);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 18);
            this.label4.TabIndex = 30;
            this.label4.Text = "选择组标志：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 179);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 18);
            this.label3.TabIndex = 29;
            this.label3.Text = "数据起始行：";
            // 
            // SourceWsCbx
            // 
            this.SourceWsCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWsCbx.FormattingEnabled = true;
            this.SourceWsCbx.Location = new System.Drawing.Point(111, 55);
            this.SourceWsCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceWsCbx.Name = "SourceWsCbx";
            this.SourceWsCbx.Size = new System.Drawing.Size(264, 26);
            this.SourceWsCbx.TabIndex = 28;
            this.SourceWsCbx.SelectionChangeCommitted += new System.EventHandler(this.SourceWsCbx_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 18);
            this.label2.TabIndex = 27;
            this.label2.Text = "选择源表格：";
            // 
            // SourceWbCbx
            // 
            this.SourceWbCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceWbCbx.FormattingEnabled = true;
            this.SourceWbCbx.Location = new System.Drawing.Point(110, 25);
            this.SourceWbCbx.Margin = new System.Windows.Forms.Padding(2);
            this.SourceWbCbx.Name = "SourceWbCbx";
            this.SourceWbCbx.Size = new System.Drawing.Size(264, 26);
            this.SourceWbCbx.TabIndex = 26;
            this.SourceWbCbx.SelectedIndexChanged += new System.EventHandler(this.SourceWbCbx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 25;
            this.label1.Text = "选择源文件:";
            // 
            // DealInfoShowTbx
            // 
            this.DealInfoShowTbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DealInfoShowTbx.Location = new System.Drawing.Point(3, 24);
            this.DealInfoShowTbx.Multiline = true;
            this.DealInfoShowTbx.Name = "DealInfoShowTbx";
            this.DealInfoShowTbx.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DealInfoShowTbx.Size = new System.Drawing.Size(377, 269);
            this.DealInfoShowTbx.TabIndex = 41;
            // 
            // StartVerifyBtn
            // 
            this.StartVerifyBtn.Location = new System.Drawing.Point(405, 314);
            this.StartVerifyBtn.Name = "StartVerifyBtn";
            this.StartVerifyBtn.Size = new System.Drawing.Size(380, 35);
            this.StartVerifyBtn.TabIndex = 1;
            this.StartVerifyBtn.Text = "启动验证(&V)";
            this.StartVerifyBtn.UseVisualStyleBackColor = true;
            this.StartVerifyBtn.Click += new System.EventHandler(this.StartVerifyBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DealInfoShowTbx);
            this.groupBox2.Location = new System.Drawing.Point(401, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(383, 296);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "校验日志";
            // 
            // BGWorker
            // 
            this.BGWorker.WorkerReportsProgress = true;
            this.BGWorker.WorkerSupportsCancellation = true;
            this.BGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWorker_DoWork);
            this.BGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWorker_ProgressChanged);
            this.BGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);
            // 
            // SelectedExceptionColorBtn
            // 
            this.SelectedExceptionColorBtn.BackColor = System.Drawing.Color.Red;
            this.SelectedExceptionColorBtn.Location = new System.Drawing.Point(227, 236);
            this.SelectedExceptionColorBtn.Name = "SelectedExceptionColorBtn";
            this.SelectedExceptionColorBtn.Size = new System.Drawing.Size(147, 32);
            this.SelectedExceptionColorBtn.TabIndex = 42;
            this.SelectedExceptionColorBtn.UseVisualStyleBackColor = false;
            this.SelectedExceptionColorBtn.Click += new System.EventHandler(this.SelectedExceptionColorBtn_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 243);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(215, 18);
            this.label7.TabIndex = 41;
            this.label7.Text = "选择验证异常单元格底色:";
            // 
            // ErrorIDCodeCDlg
            // 
            this.ErrorIDCodeCDlg.Color = System.Drawing.Color.Red;
            // 
            // GroupCounterPartVerifyFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(797, 353);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.StartVerifyBtn);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupCounterPartVerifyFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "验证组员与组长一一对应关系";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupCounterPartVerifyFrm_FormClosing);
            this.Load += new System.EventHandler(this.GroupCounterPartVerifyFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox SourceDataStartRowTbx;
        private System.Windows.Forms.TextBox SourceDataEndRowTbx;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox GroupHeadManIndicateValueCbx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox StyleIndicateColumnCbx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox GroupIndicateColumnCbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox SourceWsCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SourceWbCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ProgressInfoLbl;
        private System.Windows.Forms.ProgressBar BackgroundWorkPgb;
        private System.Windows.Forms.TextBox DealInfoShowTbx;
        private System.Windows.Forms.Button StartVerifyBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.ComponentModel.BackgroundWorker BGWorker;
        private System.Windows.Forms.Button SelectedExceptionColorBtn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColorDialog ErrorIDCodeCDlg;
    }
}
