/*
 * Handles the clicks of the ribbon laid out in Ribbon1's designer part. Most handlers open a form
 * owned by the active Excel window, a few rewrite the selected cells in place, and the rest call
 * static methods of CellDataFormatManager. Two features stay active across selections by
 * subscribing to Application.SheetSelectionChange. The position indicator keeps its sheet in
 * lastWS and its filled range in lastCross, and must have lastWS set before it draws anything.
 * Continuous merge or unmerge is driven by the continueMerge and continueUnMerge flags. Each
 * feature detaches its handler when it is switched off.
 */
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Drawing;
namespace NortaBex
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Sheet that holds the current indicator drawings. ShowIndicator draws nothing while it is
        /// null, and RemoveIndicator cleans only this sheet, so it is switched to a new sheet only
        /// after the old one has been cleaned.
        /// </summary>
        Worksheet lastWS = null;
        // The range whose row and column the cross fill last painted on lastWS; null when none.
        Range lastCross = null;
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {

        }

        /// <summary>
        /// The About dialog is shown with ShowDialog, so unlike the modeless forms below, this
        /// handler does not return until the dialog is closed.
        /// </summary>
        private void SysAboutBtn_Click(object sender, RibbonControlEventArgs e)
        {
            AboutForm f = new AboutForm();
            // WinWrap is built from the active Excel window's handle and passed as the owner
            // window, so the dialog belongs to that Excel window.
            f.ShowDialog(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// The registration form is also shown modally and owned by the active Excel window.
        /// </summary>
        private void SysRegeditBtn_Click(object sender, RibbonControlEventArgs e)
        {
            RegisterFrm f = new RegisterFrm();
            f.ShowDialog(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// Each modeless form handler creates a new instance on every click and shows it with Show,
        /// so clicking twice opens two independent copies.
        /// </summary>
        private void DivideGroupBtn_Click(object sender, RibbonControlEventArgs e)
        {
            GroupMergeFrm f = new GroupMergeFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void CancelGroupBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CancelMergeFrm f = new CancelMergeFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }
        

        private void RowArchiveBtn_Click(object sender, RibbonControlEventArgs e)
        {
            RowArchivesFrm r =new RowArchivesFrm();
            r.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void GroupArchiveBtn_Click(object sender, RibbonControlEventArgs e)
        {
            GroupArchiveFrm f = new GroupArchiveFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// Opens the in-table combine form; the cross-table button below opens CombineTableFrm
        /// instead.
        /// </summary>
        private void CombineGroupInSourceFileBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CombineGroupDataFrm frmg = new CombineGroupDataFrm();
            frmg.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void AddCharToSelectedDataBtn_Click(object sender, RibbonControlEventArgs e)
        {
            AddStrToSelectedRangeFrm f = new AddStrToSelectedRangeFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void ReplaceTextBtn_Click(object sender, RibbonControlEventArgs e)
        {
            ReplaceTextFrm f = new ReplaceTextFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void DataSecretBtn_Click(object sender, RibbonControlEventArgs e)
        {
            SecretDealFrm f = new SecretDealFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }
        private void CombineTablesDataBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CombineTableFrm f = new CombineTableFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// The ID number check, birth date, sex and age items each open their own form rather than
        /// sharing one.
        /// </summary>
        private void IDCardVerifyBtn_Click(object sender, RibbonControlEventArgs e)
        {
            IDCardVerifyFrm f = new IDCardVerifyFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void AddrVerifyBtn_Click(object sender, RibbonControlEventArgs e)
        {
            AddressVerifyFrm f = new AddressVerifyFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void GetSexualFromIDNumberBtn_Click(object sender, RibbonControlEventArgs e)
        {
            GetSexualFromIDNumberFrm f = new GetSexualFromIDNumberFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }
        private void IDCardAgeBtn_Click(object sender, RibbonControlEventArgs e)
        {
            GetAgeFromIDNumberFrm f = new GetAgeFromIDNumberFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }
        private void IDCardBirthDayBtn_Click(object sender, RibbonControlEventArgs e)
        {
            GetBirthDayFromIDNumberFrm f = new GetBirthDayFromIDNumberFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void OneToOneBtn_Click(object sender, RibbonControlEventArgs e)
        {
            GroupCounterPartVerifyFrm f = new GroupCounterPartVerifyFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }
        

        /// <summary>
        /// Belongs to the second tab, which the designer creates with Visible = false, so it runs
        /// only after that tab is made visible.
        /// </summary>
        private void AddTagsFromETBtn_Click(object sender, RibbonControlEventArgs e)
        {
            AddTagsFrm frm = new AddTagsFrm();
            frm.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        

        /// <summary>
        /// Password change form for the second tab's system group.
        /// </summary>
        private void PasswordBtn_Click(object sender, RibbonControlEventArgs e)
        {
            ChangePwdFrm frm = new ChangePwdFrm();
            frm.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void AddTitleBtn_Click(object sender, RibbonControlEventArgs e)
        {
            PersonanTagsFrm f = new PersonanTagsFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

       

        private void AddPersonnelFromETBtn_Click(object sender, RibbonControlEventArgs e)
        {
            GetIdCardNumberFromETFrm f = new GetIdCardNumberFromETFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// Trims both ends of each constant value in the selection with string.Trim. This removes
        /// every Unicode white-space character, including tabs and full-width spaces, not only the
        /// ASCII space. For example, "  ab " becomes "ab".
        /// </summary>
        private void TrimAllBtn_Click(object sender, RibbonControlEventArgs e)
        {
            Worksheet ws = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Range r = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            // Whole columns are cut to the used rows and whole rows to the used columns.
            r = ETManager.CutToUsedRange(ws, r);
            string v;
            // If the cut range holds no cells, an error box is shown and no cell is written.
            if (r.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待插入单元格，插入操作才能正常执行。",
                    NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (Range c in r.Cells)
            {
                // Empty cells are skipped, so they stay empty instead of becoming empty strings;
                // formulas are skipped too, since writing back their result would replace them.
                if (c.Value != null && !c.HasFormula)
                {
                    // The value is read through ToString, so a number such as 12 becomes the text
                    // "12" before trimming, and that string is written back.
                    v = c.Value.ToString();
                    // A value whose text is empty is left alone, so no write happens for it.
                    if (v != null && v.Length != 0)
                    {
                        c.Value = v.Trim();
                    }
                }
            }
            // The completion box appears even when no cell actually changed.
            MessageBox.Show("完成选中单元两侧空格的清理",
                        NortaBex.Properties.Resources.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Draws the indicator for rg on lastWS. With CrossEnable set, it fills the entire rows and
        /// columns of rg in the configured colour. With ArrowEnable set, it draws two arrows from
        /// the sheet's left and top edges to the top-left cell of rg. Both settings are read on
        /// every call, so a change made in the settings form applies at the next selection change.
        /// </summary>
        internal void ShowIndicator( Range rg)
        {
           
            // lastWS is the sheet where the indicator was turned on or the selection last changed;
            // it is null while the indicator is off, and then nothing is drawn.
            if (lastWS == null) 
            {
                return;
            }
            if (ETAssistant.Default.CrossEnable)
            {
                // Resets only the rows and columns of the previous cross, so the fills the user set
                // elsewhere on the sheet stay.
                if (lastCross != null)
                {
                    lastCross.EntireRow.Interior.ColorIndex = 0;
                    lastCross.EntireColumn.Interior.ColorIndex = 0;
                }
                // The stored colour is an ARGB int. Excel takes an OLE colour number, which is
                // built from its R, G and B alone, so a saved alpha never reaches Excel.
                rg.EntireRow.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(Color.FromArgb(ETAssistant.Default.CrossMainColor).R,
                Color.FromArgb(ETAssistant.Default.CrossMainColor).G,
                Color.FromArgb(ETAssistant.Default.CrossMainColor).B));
                // Uses the same colour as the row fill. All columns of rg are filled, so a
                // selection spanning B:D colours all three columns.
                rg.EntireColumn.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(Color.FromArgb(ETAssistant.Default.CrossMainColor).R,
                Color.FromArgb(ETAssistant.Default.CrossMainColor).G,
                Color.FromArgb(ETAssistant.Default.CrossMainColor).B));
                // The whole of rg is kept, so a multi-cell selection is cleared in full on the
                // next call or in RemoveIndicator.
                lastCross = rg;
            }
            if (ETAssistant.Default.ArrowEnable)
            {
                Microsoft.Office.Interop.Excel.Shape arrowY = null;            
                try
                {
                    // Removes the previous pair by name first, so at most one pair of indicator
                    // arrows stays on the sheet. The names must match the ones set below. The
                    // shapes are listed before any is deleted, so a deletion skips none.
                    foreach (Shape s in lastWS.Shapes.Cast<Shape>().ToList())
                    {
                        if (s.Name == "PointCellPosX" || s.Name == "PointCellPosY")
                        {
                            s.Delete();
                        }
                    }
                    PointF cellPoint = PointF.Empty;
                    // Size and position come only from the top-left cell of rg (rg.Row,
                    // rg.Column), so with a multi-cell selection the arrows point at its first
                    // cell. Excel reports these measures in points.
                    float cellHeight = (float)lastWS.Cells[rg.Row, rg.Column].Height;
                    float cellWidth = (float)lastWS.Cells[rg.Row, rg.Column].Width;
                    cellPoint.Y = (float)lastWS.Cells[rg.Row, rg.Column].Top;
                    cellPoint.X = (float)lastWS.Cells[rg.Row, rg.Column].Left;
                    // The horizontal line runs from x 0 to the cell's left side, at the cell's
                    // vertical middle. For a cell with Top 30, Left 100, Height 15 and Width 50,
                    // it goes from (0, 37.5) to (100, 37.5). The vertical line then goes from
                    // (125, 0) down to (125, 30).
                    Microsoft.Office.Interop.Excel.Shape arrowX = lastWS.Shapes.AddLine(0, cellPoint.Y + cellHeight / 2, cellPoint.X, cellPoint.Y + cellHeight / 2);
                    arrowY = lastWS.Shapes.AddLine(cellPoint.X + cellWidth / 2, 0, cellPoint.X + cellWidth / 2, cellPoint.Y);
                    // The arrowhead is set on the end point, which is the end touching the cell,
                    // because each line starts at the sheet edge.
                    arrowX.Line.EndArrowheadStyle = Microsoft.Office.Core.MsoArrowheadStyle.msoArrowheadTriangle;
                    arrowX.Line.EndArrowheadLength = Microsoft.Office.Core.MsoArrowheadLength.msoArrowheadLengthMedium;
                    arrowX.Line.EndArrowheadWidth = Microsoft.Office.Core.MsoArrowheadWidth.msoArrowheadWidthMedium;
                    // Colour and weight come from ETAssistant.Default, the same settings object as
                    // the cross colour, and are applied to both lines alike.
                    arrowX.Line.ForeColor.RGB = ETAssistant.Default.ArrowMainColor;
                    arrowX.Line.Weight = ETAssistant.Default.ArrowWidth;
                    // These names are how the next call and RemoveIndicator find the arrows. If
                    // one is renamed here, both lookups must change with it.
                    arrowX.Name = "PointCellPosX";
                    arrowY.Line.EndArrowheadStyle = Microsoft.Office.Core.MsoArrowheadStyle.msoArrowheadTriangle;
                    arrowY.Line.EndArrowheadLength = Microsoft.Office.Core.MsoArrowheadLength.msoArrowheadLengthMedium;
                    arrowY.Line.EndArrowheadWidth = Microsoft.Office.Core.MsoArrowheadWidth.msoArrowheadWidthMedium;
                    arrowY.Line.ForeColor.RGB = ETAssistant.Default.ArrowMainColor;
                    arrowY.Line.Weight = ETAssistant.Default.ArrowWidth;
                    arrowY.Name = "PointCellPosY";
                }
                catch (Exception ex)
                {
                    // Any failure while deleting or drawing arrows is discarded, so the click or
                    // selection change that triggered the draw carries on.
                    ex.Data.Clear();
                }
            }
        }

        /// <summary>
        /// 视觉辅助 → 启用: while checked, the indicator follows every selection change; unchecking
        /// removes the arrows and the cross fill from lastWS.
        /// </summary>
        private void PointPosTBtn_Click(object sender, RibbonControlEventArgs e)
        {
            // For a toggle button, Checked already holds the new state when Click fires.
            if (PointPosTBtn.Checked)
            {
                // lastWS must be set before ShowIndicator runs, since ShowIndicator returns at
                // once while lastWS is null.
                lastWS = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
                // Draws for the current selection right away instead of waiting for the next
                // selection change.
                ShowIndicator(Globals.ThisAddIn.Application.Selection as Range);
                // Attached after the first draw. Turning the toggle off detaches it again, so each
                // on/off pair adds and removes it once.
                Globals.ThisAddIn.Application.SheetSelectionChange += Indicator_SheetSelectionChange;
            }
            else
            {
                // Detached first, so later selection changes stop redrawing once the indicator is
                // off.
                Globals.ThisAddIn.Application.SheetSelectionChange -= Indicator_SheetSelectionChange;
                RemoveIndicator();
                // Cleared only after RemoveIndicator, which needs lastWS to know which sheet to
                // clean.
                lastWS = null;
            }
        }

        /// <summary>
        /// Removes the arrows and the cross fill from lastWS.
        /// </summary>
        private void RemoveIndicator()
        {
            // With no sheet recorded, nothing is removed and lastCross is left as it is.
            if (lastWS != null)
            {
                // Uses the same two names that ShowIndicator gives the arrows.
                foreach (Shape s in lastWS.Shapes.Cast<Shape>().ToList())
                {
                    if (s.Name == "PointCellPosX" || s.Name == "PointCellPosY")
                    {
                        s.Delete();
                    }
                }
                if (lastCross != null)
                {
                    lastCross.EntireRow.Interior.ColorIndex = 0;
                    lastCross.EntireColumn.Interior.ColorIndex = 0;
                    // Set to null so a later ShowIndicator does not reset rows and columns on the
                    // sheet just cleaned.
                    lastCross = null;
                }
            }
        }

        /// <summary>
        /// Runs on each selection change on any sheet while the toggle is on. Sh is the sheet where
        /// the change happened and Target is the new selection.
        /// </summary>
        private void Indicator_SheetSelectionChange(object Sh, Range Target)
        {
            // The sheet the selection has left keeps no indicator.
            if (lastWS != (Worksheet)Sh) RemoveIndicator();
            // Recorded before drawing, because ShowIndicator places the arrows on lastWS rather
            // than on Target's sheet.
            lastWS = (Worksheet)Sh;
            ShowIndicator(Target);
        }

        #region 连续合并、连续取消合并
        /// <summary>
        /// True while continuous merge is on. SetContinueOperator keeps at most one of the two
        /// flags true.
        /// </summary>
        private bool continueMerge = false;
        private bool continueUnMerge = false;

        private void MergeCellsBtn_Click(object sender, RibbonControlEventArgs e)
        {
            // Flips merge and always turns unmerge off. For example, with unmerge on, a click here
            // calls SetContinueOperator(true, false), switching straight from unmerge to merge.
            SetContinueOperator(!continueMerge, false);
        }

        private void UnMergeCellsBtn_Click(object sender, RibbonControlEventArgs e)
        {
            // Flips unmerge and always turns merge off, mirroring MergeCellsBtn_Click.
            SetContinueOperator(false, !continueUnMerge);
        }

        /// <summary>
        /// Turns the continuous merge or unmerge mode on or off; the two modes exclude each other.
        /// </summary>
        private void SetContinueOperator(bool merge, bool unMerge)
        {
            // The handler is always detached first, so repeated calls never leave it attached
            // twice, and it stays detached when both modes end up off.
            Globals.ThisAddIn.Application.SheetSelectionChange -= ContinueOperator_SheetSelectionChange;
            continueMerge = merge;
            continueUnMerge = unMerge;
            // Each label names the action the next click will take: the close text while the mode
            // is on, the open text while it is off.
            MergeCellsBtn.Label = merge ? "关闭连续合并" : "开启连续合并";
            UnMergeCellsBtn.Label = unMerge ? "关闭连续取消合并" : "开启连续取消合并";
            // Re-attached only when one of the two modes is on.
            if (merge || unMerge)
            {
                Globals.ThisAddIn.Application.SheetSelectionChange += ContinueOperator_SheetSelectionChange;
            }
        }

        /// <summary>
        /// Acts on each new selection as soon as it changes, so every range the user selects is
        /// merged or unmerged without another click. continueMerge is tested first, though
        /// SetContinueOperator never sets both flags.
        /// </summary>
        private void ContinueOperator_SheetSelectionChange(object Sh, Range Target)
        {
            if (continueMerge)
            {
                ETManager.RangeMerge(Target);
            }
            else if (continueUnMerge)
            {
                ETManager.RangeUnMerge(Target);
            }
        }
        #endregion

        /// <summary>
        /// Opens the indicator settings form. Its values take effect on the next ShowIndicator
        /// call, which reads ETAssistant.Default each time.
        /// </summary>
        private void CellIndicatorSetParamBtn_Click(object sender, RibbonControlEventArgs e)
        {
            PCPSettingFrm frm = new PCPSettingFrm();
            frm.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// Same steps as TrimAllBtn_Click, but with TrimStart, so only leading white space goes: "
        /// ab " becomes "ab ".
        /// </summary>
        private void ClearLeftSpaceBtn_Click(object sender, RibbonControlEventArgs e)
        {
            Worksheet ws = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Range r = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            // Whole columns are cut to the used rows and whole rows to the used columns.
            r = ETManager.CutToUsedRange(ws, r);
            string v;
            if (r.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待插入单元格，插入操作才能正常执行。",
                    NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (Range c in r.Cells)
            {
                if (c.Value != null && !c.HasFormula)
                {
                    v = c.Value.ToString();
                    if (v != null && v.Length != 0)
                    {
                        c.Value = v.TrimStart();
                    }
                }
            }
            MessageBox.Show("完成选中单元左侧空格的清理",
                        NortaBex.Properties.Resources.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same steps again with TrimEnd, so only trailing white space goes: "  ab " becomes "
        /// ab".
        /// </summary>
        private void ClearRightSpaceBtn_Click(object sender, RibbonControlEventArgs e)
        {
            Worksheet ws = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Range r = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            // Whole columns are cut to the used rows and whole rows to the used columns.
            r = ETManager.CutToUsedRange(ws, r);
            string v;
            if (r.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待插入单元格，插入操作才能正常执行。",
                    NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (Range c in r.Cells)
            {
                if (c.Value != null && !c.HasFormula)
                {
                    v = c.Value.ToString();
                    if (v != null && v.Length != 0)
                    {
                        c.Value = v.TrimEnd();
                    }
                }
            }
            MessageBox.Show("完成选中单元右侧空格的清理",
                        NortaBex.Properties.Resources.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Replace(" ", "") removes every ASCII space anywhere in the text, so "a b c" becomes
        /// "abc". Unlike the trim buttons, it leaves tabs and full-width spaces in place.
        /// </summary>
        private void ClearAllSpaceBtn_Click(object sender, RibbonControlEventArgs e)
        {
            Worksheet ws = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Range r = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            // Whole columns are cut to the used rows and whole rows to the used columns.
            r = ETManager.CutToUsedRange(ws, r);
            string v;
            if (r.Cells.Count == 0)
            {
                MessageBox.Show("您需要首先选中待插入单元格，插入操作才能正常执行。",
                    NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (Range c in r.Cells)
            {
                if (c.Value != null && !c.HasFormula)
                {
                    v = c.Value.ToString();
                    if (v != null && v.Length != 0)
                    {
                        c.Value = v.Replace(" ", "");
                    }
                }
            }
            MessageBox.Show("完成选中单元全部空格的清理",
                        NortaBex.Properties.Resources.Caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The prefix item passes 0 and the suffix item below passes 1 to the same form class.
        /// </summary>
        private void AddLeftBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CompleteTextFrm f = new CompleteTextFrm(0);
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void AddRightBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CompleteTextFrm f = new CompleteTextFrm(1);
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// The Chinese conversion buttons pass nothing, so the cells they act on are found inside
        /// CellDataFormatManager.
        /// </summary>
        private void Arabic2ChineseNumberBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.Arabic2ChineseNumber();
        }

        private void ChineseH2Btn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.ChangeToChineseH2();
        }

        private void ChinesePayBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.ChinesePay();
        }

        private void String2NumberBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.String2Number();
        }

        private void Formula2TextBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.Formula2Text();
        }
        private void Number2StringBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.Formula2Text();
        }

        private void Formula2DoubleBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.String2Number();
        }

        /// <summary>
        /// The number, letter and LM sequence items call static methods directly, while the date
        /// and other-sequence items open forms.
        /// </summary>
        private void NumberSerialNoBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.CreateNumberSerialNo();
        }

        private void ABCSerialNoBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.CreateABCSerialNo();
        }

        private void LMSerialNoBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.CreateLMSerialNo();
        }

        private void UserDefineSerialNoBtn_Click(object sender, RibbonControlEventArgs e)
        {
            UserDefineSerialNoFrm f = new UserDefineSerialNoFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void TimeSerialNoBtn_Click(object sender, RibbonControlEventArgs e)
        {
            DateSerialFrm f = new DateSerialFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void CreateScheduleTableBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CreateScheduleTableFrm f=new CreateScheduleTableFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void CreateAttendanceTableBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CreateAttendanceTableFrm f = new CreateAttendanceTableFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// This item is created hidden in the designer. It prepends "↑" to the text of each
        /// selected cell. Convert.ToString turns an empty cell into "", so that cell becomes just
        /// "↑", and a number 5 becomes the text "↑5".
        /// </summary>
        private void UpArrowBtn_Click(object sender, RibbonControlEventArgs e)
        {
            Range rg = (Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet as Worksheet).Application.Selection as Range;
            if (rg != null)
            {
                // Enumerating a Range yields its cells one at a time.
                foreach (Range r in rg)
                {
                    try
                    {
                        r.Value = "↑" + Convert.ToString(r.Value);
                    }
                    catch(Exception ex)
                    {
                        // A cell that rejects the write is skipped and the loop moves on to the
                        // next cell.
                        ex.Data.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Same as UpArrowBtn_Click but prepends "↓"; this item is also created hidden.
        /// </summary>
        private void DownArrowBtn_Click(object sender, RibbonControlEventArgs e)
        {
            Range rg = (Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet as Worksheet).Application.Selection as Range;
            if (rg != null)
            {
                foreach (Range r in rg)
                {
                    try
                    {
                        r.Value = "↓" + Convert.ToString(r.Value);
                    }
                    catch (Exception ex)
                    {
                        ex.Data.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// The insert-by-condition item passes 0, and the show-replacement-symbol item below passes
        /// 1, to the same form class.
        /// </summary>
        private void ConditionArrowBtn_Click(object sender, RibbonControlEventArgs e)
        {
            AddSymbolByConditionFrm f = new AddSymbolByConditionFrm(0);
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private void ConditionSymbolShowBtn_Click(object sender, RibbonControlEventArgs e)
        {
            AddSymbolByConditionFrm f = new AddSymbolByConditionFrm(1);
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// Its ScreenTip describes a running sum down the selected column, for example 1, 2, 3
        /// becoming 1, 3, 6. The split-sum item below has the opposite description.
        /// </summary>
        private void CombineDataBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.CombineColumnData();
        }

        private void ResolveDataBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataFormatManager.ResolveColumnData();
        }

        /// <summary>
        /// Opens the cell split form for the 数据分解 item of the table menu.
        /// </summary>
        private void ResolveCellDataBtn_Click(object sender, RibbonControlEventArgs e)
        {
            CellDataSplitFrm frm = new CellDataSplitFrm();
            frm.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        /// <summary>
        /// Opens the sameness check form from the logic check section of the validation menu.
        /// </summary>
        private void SameDataValidateBtn_Click(object sender, RibbonControlEventArgs e)
        {
            SameDataValidateFrm f = new SameDataValidateFrm();
            f.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }
    }
}
