/*
 * Runs the add-in's Excel-side wiring. It subscribes to application events, rebuilds tagged
 * submenus on the Cell, Row and Column right-click bars, and keeps one ETManager per workbook in
 * Globals.ThisAddIn.etm. Each manager is matched by a workbook ID built as Path + "\" + Name. The
 * row-header button parses the selected rows, stores the last row number for the active sheet in
 * that manager's titleRowDict, and has the manager rebuild its titles. ResetMenuSys restores the
 * three built-in bars and strips the tagged popups, and WinWrap lets the forms open owned by
 * Excel's window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using System.Windows.Forms;
using System.Data.SQLite;
using Excel = Microsoft.Office.Interop.Excel;
using NortaBex.Properties;
using System.Text.RegularExpressions;

namespace NortaBex
{
    public static partial class VSTOManager
    {
        #region worksheet event function
        /// <summary>
        /// 注册工作表事件
        /// </summary>
        internal static void AddApplicationEvents(Excel.Application app)
        {
            // Each call adds another subscription, so calling this twice for the same Application
            // would run every handler twice per event.
            app.SheetBeforeRightClick += new Excel.AppEvents_SheetBeforeRightClickEventHandler(Application_SheetBeforeRightClick);
            app.SheetActivate += new Excel.AppEvents_SheetActivateEventHandler(Application_SheetActivate);
            app.WorkbookAfterSave += new Excel.AppEvents_WorkbookAfterSaveEventHandler(Application_WorkbookAfterSave);
        }

        /// <summary>
        /// 右键菜单：单元格、行表头、列表头各加一个带标记的子菜单
        /// </summary>
        private static void SetRightMenu()
        {
            // These three tag strings are the ones ResetMenuSys looks for when it removes the
            // popups, so a tag changed here must also change there.
            AddRightMenu("Cell", "Prirelix_SelectCellGroup_Tag",
                new KeyValuePair<string, Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler>("保密处理", CommandCellSecretTextBtn_Click),
                new KeyValuePair<string, Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler>("替换文本", CommandCellReplaceTextBtn_Click));
            AddRightMenu("Row", "Prirelix_SelectRowGroup_Tag",
                new KeyValuePair<string, Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler>("设置选中行为行标题", SetTitleRowNobtn_Click));
            AddRightMenu("Column", "Prirelix_SelectColumnGroup_Tag",
                new KeyValuePair<string, Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler>("设置选中列为列头", SetTitleColumnNobtn_Click));
        }

        /// <summary>
        /// Each pair gives a button caption (Key) and its click handler (Value), and the buttons
        /// appear in the popup in the order they are passed.
        /// </summary>
        private static void AddRightMenu(string barName, string tag, params KeyValuePair<string, Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler>[] buttons)
        {
            Microsoft.Office.Core.CommandBar bar = Globals.ThisAddIn.Application.CommandBars[barName];
            // Any popup left by an earlier right-click is deleted first, so repeated right-clicks
            // do not stack duplicate submenus.
            foreach (Microsoft.Office.Core.CommandBarControl item in bar.Controls)
            {
                if (item.Tag == tag)
                {
                    item.Delete(Type.Missing);
                }
            }
            // Before is 1, which puts the popup at the top of the bar, and Temporary is true, so
            // Office drops the control when the application closes.
            Microsoft.Office.Core.CommandBarPopup popup = (Microsoft.Office.Core.CommandBarPopup)bar.Controls.Add(
                Microsoft.Office.Core.MsoControlType.msoControlPopup, Type.Missing, Type.Missing, 1, true);
            popup.Caption = Resources.Caption;
            popup.Tag = tag;
            // BeginGroup draws a separator between the popup and the built-in items below it.
            popup.BeginGroup = true;
            foreach (KeyValuePair<string, Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler> b in buttons)
            {
                Microsoft.Office.Core.CommandBarButton button = (Microsoft.Office.Core.CommandBarButton)popup.Controls.Add(
                    Microsoft.Office.Core.MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
                button.Caption = b.Key;
                button.Style = Microsoft.Office.Core.MsoButtonStyle.msoButtonCaption;
                button.Click += b.Value;
            }
        }

        /// <summary>
        /// The submenus are rebuilt on every right-click, so they reappear even after ResetMenuSys
        /// has removed them; Cancel is left unchanged, so Excel still shows its menu.
        /// </summary>
        private static void Application_SheetBeforeRightClick(object Sh, Excel.Range Target, ref bool Cancel)
        {
            SetRightMenu();
        }

        /// <summary>
        /// The ID is built from ActiveWorkbook, not from Sh, and uses the same format as elsewhere;
        /// for example, Path C:\data and Name a.xlsx give C:\data\a.xlsx.
        /// </summary>
        private static void Application_SheetActivate(object Sh)
        {
            bool bFound = false;
            Excel.Workbook wb = Globals.ThisAddIn.Application.ActiveWorkbook;
            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                if (etm.workbookID == wb.Path + @"\" + wb.Name)
                    bFound = true;
            }
            if (!bFound)
            {
                ETManager EM = new ETManager(wb);
                Globals.ThisAddIn.etm.Add(EM);
            }
        }
        #endregion


        #region solrovel sheet event
        private static void Application_WorkbookAfterSave(Excel.Workbook Wb, bool Success)
        {
            if (Success)
            {
            }
        }
        
        public static void CreateTaskWindow()
        {
        }

        /// <summary>
        /// Unlike Application_SheetActivate, this adds a manager without first looking for one with
        /// the same workbookID.
        /// </summary>
        public static void WorkbookOpen_solrovel(Excel.Workbook wb)
        {
            //创建ETManager 对象
            ETManager etm = new ETManager(wb);
            Globals.ThisAddIn.etm.Add(etm);

            #region 设置当前表行标题
            Excel.Worksheet nowSheet = Globals.ThisAddIn.Application.ActiveSheet as Excel.Worksheet;
            int NowSheetRowTitle = 0;
            // The lookup uses Index - 1 while SetTitleRowNobtn_Click stores under Index itself; if
            // the key is absent TryGetValue leaves NowSheetRowTitle at 0.
            etm.titleRowDict.TryGetValue(nowSheet.Index - 1, out NowSheetRowTitle);

            // Sheet indexes are 1-based positions in the workbook, so each entry here is tied to a
            // sheet's position rather than to the sheet object.
            foreach (KeyValuePair<int, string[]> sh_columns in etm.titlesDict)
            {
                if (sh_columns.Key == nowSheet.Index)
                {
                    foreach (string ss in sh_columns.Value)
                    {

                    }
                }
            }
            
            #endregion
        }

        public static void WorkbookNewSheet_solrovel(Excel.Workbook wb, object obj)
        {
            
        }

        /// <summary>
        /// Wrapping is switched on for the whole changed range, including every cell of a
        /// multi-cell paste or fill.
        /// </summary>
        public static void WorkbookSheetChange_solrovel(object obj, Excel.Range range)
        {
            range.WrapText = true;
        }
        #endregion

        /// <summary>
        /// dictSel is keyed first by workbook ID and then by sheet index; if either key is absent,
        /// ss stays an empty string.
        /// </summary>
        internal static void SelectActiveSheetColumns(Dictionary<string, Dictionary<int, string>> dictSel)
        {
            #region 设置选中行的列头, 并选中对应的列
            string ss = "";
            string wbID = Globals.ThisAddIn.Application.ActiveWorkbook.Path + @"\" + Globals.ThisAddIn.Application.ActiveWorkbook.Name;
            var Sheet = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet as Excel.Worksheet;
            foreach (KeyValuePair<string, Dictionary<int, string>> kvdID_value in dictSel)  //不同文档
            {
                if (wbID == kvdID_value.Key)
                {
                    foreach (KeyValuePair<int, string> sh in kvdID_value.Value)  //文档下的不同表
                    {
                        if (Sheet.Index == sh.Key)
                        {
                            ss = sh.Value;
                        }
                    }
                }
            }
            int locate = ss.Length;
            // 设置表头行区域
            Excel.Range range = Sheet.Range["$1:$4,$8:$8"] as Excel.Range;
            MessageBox.Show("r.Address" + range.get_Address(1, 1, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing));
            range.Select();
            #endregion
        }
        /// <summary>
        /// Reset restores each built-in bar, and the tagged controls are then deleted in case they
        /// are still present. The forced collection and wait for finalizers run at the end so the
        /// COM wrappers for the bars and controls are finalized before the method returns.
        /// </summary>
        public static void ResetMenuSys()
        {
            #region 重置单元格菜单
            Microsoft.Office.Core.CommandBar cbar = Globals.ThisAddIn.Application.CommandBars["Cell"];
            cbar.Reset();

            foreach (Microsoft.Office.Core.CommandBarControl item in cbar.Controls)
            {
                if (item.Tag == "Prirelix_SelectCellGroup_Tag")
                {
                    item.Delete(Type.Missing);
                }
            }
            #endregion

            #region 重置行表头菜单，删除自定义菜单
            Microsoft.Office.Core.CommandBar cbrow = Globals.ThisAddIn.Application.CommandBars["Row"];
            cbrow.Reset();

            foreach (Microsoft.Office.Core.CommandBarControl item in cbrow.Controls)
            {
                if (item.Tag == "Prirelix_SelectRowGroup_Tag")
                {
                    item.Delete(Type.Missing);
                }
            }
            #endregion

            #region 重置列表头菜单， 删除自定义菜单
            Microsoft.Office.Core.CommandBar cbcolumn = Globals.ThisAddIn.Application.CommandBars["Column"];
            cbcolumn.Reset();

            foreach (Microsoft.Office.Core.CommandBarControl item in cbcolumn.Controls)
            {
                if (item.Tag == "Prirelix_SelectColumnGroup_Tag")
                {
                    item.Delete(Type.Missing);
                }
            }
            #endregion

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #region 单元格的右键功能按钮
        /// <summary>
        /// The form is shown modeless, with Excel's active window as its owner through WinWrap.
        /// </summary>
        private static void CommandCellSecretTextBtn_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {

            SecretDealFrm frm = new SecretDealFrm();
            frm.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));
        }

        private static void CommandCellReplaceTextBtn_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {

            #region 替换文字
            ReplaceTextFrm frm = new ReplaceTextFrm();
            frm.Show(new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd));

            #endregion
        }
        #endregion

        #region 行表头、列表头的右键功能按钮
        private static void SetTitleColumnNobtn_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {

            #region 设置选中列为列头
            string scol;
            Excel.Range range = Globals.ThisAddIn.Application.Selection as Excel.Range;
            // In A1 style with default absolute references, a selection of columns B to C gives
            // "$B:$C".
            scol = range.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            #endregion

        }

        /// <summary>
        /// The workbook ID includes its path, so an unsaved workbook, whose Path is empty, is
        /// refused before any manager is searched.
        /// </summary>
        private static void SetTitleRowNobtn_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {

            if (Globals.ThisAddIn.Application.ActiveWorkbook.Path == "")
            {
                MessageBox.Show("您需要首先保存该文件，才能设置标题行信息！", "示例表格助手", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string scol = "";

            foreach (ETManager etm in Globals.ThisAddIn.etm)
            {
                if (etm.workbookID == Globals.ThisAddIn.Application.ActiveWorkbook.Path + @"\" +
                        Globals.ThisAddIn.Application.ActiveWorkbook.Name)
                {
                    #region 设置当前选中行为行标题， 并选中对应的列
                    // Whole-row selections give addresses such as "$3:$5", or "$2:$2,$7:$9" for
                    // several areas. A cell range such as "$B$3:$D$5" has a column letter after
                    // the colon, so it yields no match.
                    scol = (Globals.ThisAddIn.Application.Selection as Excel.Range).Rows.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                    Regex regex = new Regex(@"\$(\d+):\$(\d+)");
                    MatchCollection mc = regex.Matches(scol);
                    if (mc.Count == 0)
                    {
                        MessageBox.Show("col.Count == 0");
                    }
                    else
                    {
                        // Only the last area and its last group are used: for "$2:$2,$7:$9" the
                        // last match is "$7:$9", its groups are "7" and "9", and the stored row is
                        // 9.
                        Match match = mc[mc.Count - 1];
                        GroupCollection gc = match.Groups;
                        string str_rowNo = gc[gc.Count - 1].Value;
                            
                        Excel.Worksheet sheet = Globals.ThisAddIn.Application.ActiveSheet as Excel.Worksheet;

                        // Any earlier title row for this sheet index is overwritten, and the
                        // manager then rebuilds its titles from the new row.
                        etm.titleRowDict[sheet.Index] = int.Parse(str_rowNo);
                        etm.ResetTitlesByTitleNoChanged(sheet.Index);
                        // Only the first manager whose ID matches is updated.
                        return;
                    }
                    #endregion
                }
            }

        
        }

        private static void CommandBarbtn_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
        }
        #endregion
    }


    #region 定义窗口类，可以进行对应关系的识别
    /// <summary>
    /// Wraps the integer Hwnd from Excel as an IWin32Window, so WinForms dialogs can take the Excel
    /// window as their owner.
    /// </summary>
    class WinWrap : System.Windows.Forms.IWin32Window
    {
        private IntPtr m_Handle;
        public IntPtr Handle
        {
            get
            {
                return m_Handle;
            }
        }

        public WinWrap(int handle)
        {
            // The int handle is widened into an IntPtr and is read back through Handle.
            m_Handle = new IntPtr(handle);
        }

    }
    #endregion
}
