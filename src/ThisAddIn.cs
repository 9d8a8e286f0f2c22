/*
 * Prepares the Excel add-in: at startup it records the add-in's install folder and attaches
 * VSTOManager handlers to application, workbook-open, new-sheet and sheet-change events. At
 * shutdown it calls VSTOManager.ResetMenuSys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class ThisAddIn
    {
        //每个打开的工作簿一个ETManager
        internal List<ETManager> etm = new List<ETManager>();

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            //数据文件都在加载项所在的文件夹下（CodeBase是加载项本身的位置，Location可能是影子复制的位置）
            ETAssistant.Default.InstallPath = Path.GetDirectoryName(new Uri(typeof(ThisAddIn).Assembly.CodeBase).LocalPath);

            // InstallPath is assigned before any handler is attached, so events that fire later
            // already see it.
            VSTOManager.AddApplicationEvents(this.Application);
            this.Application.WorkbookOpen += new Excel.AppEvents_WorkbookOpenEventHandler(VSTOManager.WorkbookOpen_solrovel);
            this.Application.WorkbookNewSheet += new Excel.AppEvents_WorkbookNewSheetEventHandler(VSTOManager.WorkbookNewSheet_solrovel);
            this.Application.SheetChange += new Excel.AppEvents_SheetChangeEventHandler(VSTOManager.WorkbookSheetChange_solrovel);
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            // Shutdown only resets the menu; the event handlers attached at startup are not
            // removed here.
            VSTOManager.ResetMenuSys();
        }

        #region VSTO generated code
        private void InternalStartup()
        {
            // Without these subscriptions neither the startup nor the shutdown method would run.
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }
        #endregion
    }
}
