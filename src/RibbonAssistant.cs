using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using System.Diagnostics;

namespace NortaBex
{
    #region Ribbon容器对象
    /// <summary>
    /// Ribbon容器对象
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        /// <summary>
        /// Ribbon1 Ribbon1    NortaBex模板的Ribbon程序集
        /// </summary>
        internal Ribbon1 Ribbon1
        {
            get { return this.GetRibbon<Ribbon1>(); }
        }

        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
            : base(factory)
        {
        }
    }
    #endregion

    class RibbonAssistant
    {
        public RibbonAssistant()
        {
        }
    }
}
