/*
 * Gives the form its public constructor, which builds every control before any of its handlers can
 * run.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class GroupCounterPartVerifyFrm : Form
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public GroupCounterPartVerifyFrm()
        {
            // Creates the controls and hooks up their event handlers, so the Load handler can fill
            // the workbook list.
            InitializeComponent();
        }
    }
}
