// Stand-in for Excel and its Office libraries: Microsoft.Office.Tools.Ribbon, the ribbon controls that designer code creates and sets.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        internal RibbonControlEventArgs(RibbonControl control) { Control = control; }
        public RibbonControl Control { get; }
    }

    public class RibbonUIEventArgs : EventArgs { }

    public enum RibbonControlIdType { Custom = 0, Office = 1 }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
        public string OfficeId { get; set; }
    }

    public interface IRibbonExtension { }

    /// <summary>What every ribbon component holds: a name, a tag and the designer's layout calls.</summary>
    public abstract class RibbonComponent : Component
    {
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        /// <summary>
        /// These do nothing in this stub, while in VSTO they suspend and resume the component's
        /// layout logic.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public string Label { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public RibbonControlSize ControlSize { get; set; }
        public string ScreenTip { get; set; } = "";
        public string SuperTip { get; set; } = "";
        public string Description { get; set; } = "";
    }

    /// <summary>A control with a Click; PerformClick is what a click on it in the window does.</summary>
    public abstract class RibbonClickable : RibbonControl
    {
        public event RibbonControlEventHandler Click;
        public virtual void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs(this));
    }

    public class RibbonButton : RibbonClickable { }

    public class RibbonToggleButton : RibbonClickable
    {
        public bool Checked { get; set; }

        public override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class RibbonCheckBox : RibbonToggleButton { }

    public class RibbonSeparator : RibbonControl
    {
        public string Title { get; set; } = "";
    }

    public class RibbonMenu : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
        public string Title { get; set; } = "";
    }

    public class RibbonSplitButton : RibbonClickable
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public string Label { get; set; } = "";
        public bool Visible { get; set; } = true;
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonTab : RibbonComponent
    {
        public string Label { get; set; } = "";
        public bool Visible { get; set; } = true;
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    /// <summary>Makes the ribbon controls and keeps the ribbons made with it.</summary>
    public class RibbonFactory
    {
        internal RibbonFactory() { }

        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonToggleButton CreateRibbonToggleButton() => new RibbonToggleButton();
        public RibbonCheckBox CreateRibbonCheckBox() => new RibbonCheckBox();
        public RibbonSeparator CreateRibbonSeparator() => new RibbonSeparator();
        public RibbonMenu CreateRibbonMenu() => new RibbonMenu();
        public RibbonSplitButton CreateRibbonSplitButton() => new RibbonSplitButton();
    }

    public class RibbonBase : Component, IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public string Name { get; set; } = "";
        public string RibbonType { get; set; } = "";
        public event RibbonUIEventHandler Load;

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }

        internal void OnLoad() => Load?.Invoke(this, new RibbonUIEventArgs());
    }

    /// <summary>Globals.Ribbons: finds the ribbons that were made with the add-in's factory.</summary>
    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }

        protected T GetRibbon<T>() where T : RibbonBase => factory.Ribbons.OfType<T>().FirstOrDefault();
    }
}
