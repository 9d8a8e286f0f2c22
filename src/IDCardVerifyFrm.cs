/*
 * Checks every cell of the current Excel selection as an ID card number on a BackgroundWorker,
 * removing the fill of valid cells and filling invalid ones with a chosen colour. VerifyBtn_Click
 * validates the settings, packs them with the selection into an IDCardVerifyParam and starts the
 * worker. DoWork calls IDCardVerify.CheckIDCard for each cell and sends two kinds of reports
 * through ReportProgress, told apart by the percentage value. ProgressChanged either moves the
 * label and bar or appends to the log, and RunWorkerCompleted writes the final state. Closing the
 * form while the worker runs requests cancellation and keeps the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaBex
{
    public partial class IDCardVerifyFrm : Form
    {
        /// <summary>
        /// Maximum of the progress bar, and the top of the percentage range that ProgressChanged
        /// shows on the label and bar.
        /// </summary>
        private const int nMaxProgress = 100;
        /// <summary>
        /// Lies outside 0..nMaxProgress, so a report carrying this value is routed to the log text
        /// box instead of the bar.
        /// </summary>
        private const int nListBoxMessageCode = 107;

        #region 私有类
        /// <summary>
        /// Settings handed to the worker as the RunWorkerAsync argument. VerifyBtn_Click overwrites
        /// every constructor default before the run starts.
        /// </summary>
        private class IDCardVerifyParam
        {
            public Microsoft.Office.Interop.Excel.Range rg;
            public DateTime EarlyDate;
            public DateTime LaterDate;
            public bool bCheckIDCard18;
            public bool bCheckIDCard15;
            public IDCardVerifyParam()
            {
                rg = null;
                EarlyDate = System.DateTime.Today;
                LaterDate = System.DateTime.Today;
                bCheckIDCard18 = true;
                bCheckIDCard15 = true;
            }
        }
        #endregion

        #region 窗体事件
        public IDCardVerifyFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DoWork reads the colour for each failing cell, so a colour picked during a run applies
        /// to the cells checked after it.
        /// </summary>
        private void SelectedExceptionColorBtn_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == ErrorIDCodeCDlg.ShowDialog())
            {
                this.ErrorIDCodeBGColor = ErrorIDCodeCDlg.Color;
                SelectedExceptionColorBtn.BackColor = ErrorIDCodeBGColor;
            }
        }

        private void IDCardVerifyFrm_Load(object sender, EventArgs e)
        {
            // Defaults to a birth range from a hundred years ago to today. Because CheckIDCard
            // treats both bounds as exclusive, a birth date on either of those days fails.
            DateTime dtc = System.DateTime.Today;
            DateTime dtmin = dtc.AddYears(-100);
            EarlyDateDtp.Value = dtmin;
            LaterDateDtp.Value = dtc;
            SelectedExceptionColorBtn.BackColor = this.ErrorIDCodeBGColor;
            BackgroundWorkPgb.Maximum = nMaxProgress;          //设置进度条最大值
            IDCard18Cbx.Checked = true;
            IDCard15Cbx.Checked = true;
        }
        private void VerifyBtn_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while a run is still in progress, so a second click is refused
            // before it clears that run's log.
            if (VerifyIDCodeBGWorker.IsBusy)
            {
                MessageBox.Show("身份证验证正在后台进行，请等待其完成后再试。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The log is cleared before the remaining checks, so a run refused below still leaves
            // the log empty.
            DealInfoShowTbx.Text = "";              //清除显示信息
            Microsoft.Office.Interop.Excel.Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range rg = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            IDCardVerifyParam idt = new IDCardVerifyParam();

            // At least one length must be enabled, because with both off every cell would fail
            // with nNumberSizeErrorCode.
            if (!this.IDCard18Cbx.Checked && !this.IDCard15Cbx.Checked)
            {
                MessageBox.Show("您至少需要验证18位和15位身份证号码中的一种，验证操作才能正常执行。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else 
            {
                idt.bCheckIDCard18 = this.IDCard18Cbx.Checked;
                idt.bCheckIDCard15 = this.IDCard15Cbx.Checked;
            }
            if (rg.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待验证的单元格，验证操作才能正常执行。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else 
            {
                idt.rg = rg;
                idt.EarlyDate = this.EarlyDateDtp.Value;
                idt.LaterDate = this.LaterDateDtp.Value;
                // EarlyDate must be strictly earlier than LaterDate, because with equal dates the
                // exclusive bounds in CheckIDCard would reject every birth date.
                if (idt.EarlyDate.CompareTo(idt.LaterDate) >= 0) 
                {
                    MessageBox.Show("出生日期范围的上限应该早于下限，请修改后重试。", NortaBex.Properties.Resources.Caption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }            
            }
            // Choosing Cancel on the confirmation box ends here without starting the worker.
            if (DialogResult.Cancel == MessageBox.Show("身份证验证是一种耗时操作，请检查参数是否设置正确！\r\n" +
                "是否启动后台验证线程？", NortaBex.Properties.Resources.Caption,
             MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                return;
            VerifyIDCodeBGWorker.RunWorkerAsync(idt);                            //后台线程
        }

        /// <summary>
        /// Runs on the worker thread. Excel cells are read and coloured directly, while the form's
        /// controls are updated only through ReportProgress.
        /// </summary>
        private void VerifyIDCodeBGWorker_DoWork(Object sender, DoWorkEventArgs e)
        {
            IDCardVerifyParam idt = null;
            // Returning here ends DoWork without an error or cancellation, so RunWorkerCompleted
            // reports the run as completed.
            if (e.Argument == null)
            {
                MessageBox.Show("无法获取必要的参数，处理线程退出！", NortaBex.Properties.Resources.Caption,
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else 
            {
                idt = (IDCardVerifyParam)e.Argument;
            }
            // ReportProgress with 0 updates the label and resets the bar to zero.
            VerifyIDCodeBGWorker.ReportProgress(0, "参数收集完成");
            if (idt == null) 
            {
                MessageBox.Show("参数错误，处理线程退出！", NortaBex.Properties.Resources.Caption,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            VerifyIDCodeBGWorker.ReportProgress(0, "参数转换完成");

            // This is the share of the bar per cell. With 4 cells dwork is 25, and since idwork++
            // passes its old value, the cells report 0, 25, 50 and 75. RunWorkerCompleted then
            // sets the bar to 100.
            double dwork = 100.0 / (double)idt.rg.Cells.Count;
            int idwork = 0;
            string sret = "";
            // Visits every cell of the selection, blank ones included. Convert.ToString turns a
            // null Value2 into an empty string, which fails with nNumberSizeErrorCode, so the cell
            // gets the error colour.
            foreach (Microsoft.Office.Interop.Excel.Range rc in idt.rg.Cells)
            {
                // Only FormClosing requests cancellation, and it is checked before each cell.
                // Setting e.Cancel makes RunWorkerCompleted see Cancelled.
                if (VerifyIDCodeBGWorker.CancellationPending) //用户申请取消
                {
                    sret = "正在取消循环操作...";
                    VerifyIDCodeBGWorker.ReportProgress(nMaxProgress, sret);          //最大进度时取消
                    e.Cancel = true;
                    return;
                }
                // The dates and length flags come from the parameters captured at start, so
                // changing the form's controls mid-run does not affect this run.
                int ic = IDCardVerify.CheckIDCard(Convert.ToString((object)rc.Value2), idt.EarlyDate, idt.LaterDate, idt.bCheckIDCard18, idt.bCheckIDCard15);
                switch (ic) 
	            {
                    case IDCardVerify.nSuccessCode: 
                        sret = "(Row:" + rc.Row + ", Column:" + ETManager.GetColumnNameByNum(rc.Column) +
                            ")-是合法的身份证号码。";
                        // A valid cell loses any previous fill, including one set by an earlier
                        // run.
                        rc.Cells.Interior.ColorIndex = Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexNone;
                        break;
                    case IDCardVerify.nNumberSizeErrorCode:
                        sret = "(" + rc.Row + ", " + ETManager.GetColumnNameByNum(rc.Column) +
                            ")-不是合法的身份证号码，总位数不是18或15位";
                        rc.Cells.Interior.Color = ColorTranslator.ToOle(ErrorIDCodeBGColor);
                        break;
                    case IDCardVerify.nCharErrorCode:
                        sret = "(" + rc.Row + ", " + ETManager.GetColumnNameByNum(rc.Column) +
                            ")-不是合法的身份证号码，数字字符验证错误";
                        rc.Cells.Interior.Color = ColorTranslator.ToOle(ErrorIDCodeBGColor);
                        break;
                    case IDCardVerify.nProvinceErrorCode:
                        sret = "(" + rc.Row + ", " + ETManager.GetColumnNameByNum(rc.Column) +
                            ")-不是合法的身份证号码，省份验证错误";
                        rc.Cells.Interior.Color = ColorTranslator.ToOle(ErrorIDCodeBGColor);
                        break;
                    case IDCardVerify.nBirthdayErrorCode:
                        sret = "(" + rc.Row + ", " + ETManager.GetColumnNameByNum(rc.Column) +
                            ")-不是合法的身份证号码，出生日期不在指定范围内";
                        rc.Cells.Interior.Color = ColorTranslator.ToOle(ErrorIDCodeBGColor);
                        break;
                    case IDCardVerify.nCheckCodeErrorCode:
                        sret = "(" + rc.Row + ", " + ETManager.GetColumnNameByNum(rc.Column) +
                            ")-不是合法的身份证号码，校验码验证错误";
                        rc.Cells.Interior.Color = ColorTranslator.ToOle(ErrorIDCodeBGColor);
                        break;
                    // Any code not listed above is still treated as a failure and gets the error
                    // colour, converted by ColorTranslator.ToOle into the value Excel expects.
                    default:
                        sret = "(" + rc.Row + ", " + ETManager.GetColumnNameByNum(rc.Column) +
                            ")-不是合法的身份证号码，其它错误类型";
                        rc.Cells.Interior.Color = ColorTranslator.ToOle(ErrorIDCodeBGColor);
                        break;
                }
                // A failed cell is reported twice: once to the log only, and once as progress,
                // which shows it on the label.
                if (ic != IDCardVerify.nSuccessCode)      //只有验证失败则向列表框发送错误消息
                    VerifyIDCodeBGWorker.ReportProgress(nListBoxMessageCode, sret);     //发送消息到列表中
                // The value is truncated after multiplying, so with 3 cells dwork is 33.33 and the
                // cells report 0, 33 and 66.
                VerifyIDCodeBGWorker.ReportProgress((int)((idwork++) * dwork), sret);
            }
        }

        /// <summary>
        /// Routes each report by its percentage: 0..100 updates the label and bar;
        /// nListBoxMessageCode updates only the log.
        /// </summary>
        private void VerifyIDCodeBGWorker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            // Percentages below 0, or from 101 to 106, match neither branch and are dropped.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= nMaxProgress)
            {
                BackgroundWorkInfoLab.Invoke((MethodInvoker)(() => { BackgroundWorkInfoLab.Text = e.UserState.ToString(); }));
                BackgroundWorkPgb.Invoke((MethodInvoker)(() => { BackgroundWorkPgb.Value = e.ProgressPercentage; }));
            }
            else if (e.ProgressPercentage == nListBoxMessageCode)
            {
                // Each message is appended with CRLF, so the multiline box shows one failure per
                // line.
                DealInfoShowTbx.Invoke((MethodInvoker)(() => { DealInfoShowTbx.Text += e.UserState.ToString() + "\r\n"; }));
            }
        }

        private void VerifyIDCodeBGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives in e.Error. Returning here leaves the bar
            // where the last report put it.
            if (e.Error != null)
            {
                BackgroundWorkInfoLab.Invoke((MethodInvoker)(() => { BackgroundWorkInfoLab.Text = "身份证有效性验证操作出错"; }));
                MessageBox.Show("身份证有效性验证操作出错：" + e.Error.Message, NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (e.Cancelled)
            {
                BackgroundWorkInfoLab.Invoke((MethodInvoker)(() => { BackgroundWorkInfoLab.Text = "后台线程已取消"; }));
                DealInfoShowTbx.Invoke((MethodInvoker)(() => { DealInfoShowTbx.Text += "后台线程已取消\r\n"; }));
            }
            else
            {
                BackgroundWorkInfoLab.Invoke((MethodInvoker)(() => { BackgroundWorkInfoLab.Text = "身份证有效性验证操作已完成"; }));
                DealInfoShowTbx.Invoke((MethodInvoker)(() => { DealInfoShowTbx.Text += "身份证有效性验证操作已完成\r\n"; }));
            }
            // Both the cancelled path and the completed path end with a full bar.
            BackgroundWorkPgb.Invoke((MethodInvoker)(() => { BackgroundWorkPgb.Value = nMaxProgress; }));
        }

        private void IDCardVerifyFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker runs, closing only requests cancellation and keeps the form open.
            // DoWork stops at its next per-cell check, after which another close can succeed.
            if (VerifyIDCodeBGWorker.IsBusy)
            {
                VerifyIDCodeBGWorker.CancelAsync();//异步取消
                MessageBox.Show("请等待后台线程取消成功。", NortaBex.Properties.Resources.Caption,
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;                  //不关闭当前窗口
            }
        }
        #endregion
    }
}
