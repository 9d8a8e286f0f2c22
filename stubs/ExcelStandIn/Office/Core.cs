// Stand-in for Excel and its Office libraries: Microsoft.Office.Core, the command bars (right-click menus) and shape enumerations.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum MsoControlType { msoControlButton = 1, msoControlPopup = 10 }
    public enum MsoButtonStyle { msoButtonAutomatic = 0, msoButtonIcon = 1, msoButtonCaption = 2, msoButtonIconAndCaption = 3 }
    public enum MsoArrowheadStyle { msoArrowheadNone = 1, msoArrowheadTriangle = 2 }
    public enum MsoArrowheadLength { msoArrowheadShort = 1, msoArrowheadLengthMedium = 2, msoArrowheadLong = 3 }
    public enum MsoArrowheadWidth { msoArrowheadNarrow = 1, msoArrowheadWidthMedium = 2, msoArrowheadWide = 3 }
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    /// <summary>The application's command bars; the right-click menus Cell, Row and Column exist from the start.</summary>
    public class CommandBars : IEnumerable
    {
        /// <summary>
        /// Only these three bars exist in this stub, while Excel has many built-in command bars,
        /// and any other name makes First throw.
        /// </summary>
        private readonly List<CommandBar> bars = new List<CommandBar>
        {
            new CommandBar("Cell"), new CommandBar("Row"), new CommandBar("Column"),
        };

        public int Count => bars.Count;

        public CommandBar this[object Index] =>
            Index is string name ? bars.First(b => b.Name == name) : bars[Convert.ToInt32(Index) - 1];

        public IEnumerator GetEnumerator() => bars.GetEnumerator();
    }

    public class CommandBar
    {
        internal CommandBar(string name)
        {
            Name = name;
            Controls = new CommandBarControls(null);
        }

        public string Name { get; }
        public CommandBarControls Controls { get; }

        /// <summary>Restores the built-in menu; the stand-in's bars have no built-in entries, so temporary controls go.</summary>
        public void Reset() => Controls.List.RemoveAll(c => c.Temporary);
    }

    public class CommandBarControls : IEnumerable
    {
        internal readonly List<CommandBarControl> List = new List<CommandBarControl>();
        private readonly CommandBarControl parent;

        internal CommandBarControls(CommandBarControl parent) { this.parent = parent; }

        public int Count => List.Count;
        public CommandBarControl this[object Index] => List[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        public dynamic Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
        {
            // Id and Parameter are ignored here, so an Id still gives a blank control, unlike
            // Office, where it adds that built-in control.
            bool temporary = Temporary != null && Temporary != System.Type.Missing && Convert.ToBoolean(Temporary);
            CommandBarControl c = Type is MsoControlType t && t == MsoControlType.msoControlPopup
                ? new CommandBarPopup(this, temporary)
                : (CommandBarControl)new CommandBarButton(this, temporary);
            int at = Before == null || Before == System.Type.Missing ? List.Count : Math.Min(List.Count, Convert.ToInt32(Before) - 1);
            List.Insert(at, c);
            return c;
        }
    }

    public class CommandBarControl
    {
        private readonly CommandBarControls owner;

        internal CommandBarControl(CommandBarControls owner, bool temporary)
        {
            this.owner = owner;
            Temporary = temporary;
        }

        internal bool Temporary { get; }
        public string Caption { get; set; } = "";
        public string Tag { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool BeginGroup { get; set; }

        /// <summary>
        /// Temporary is ignored and the control is always removed, whereas in Office it decides
        /// whether the deletion lasts only for the session.
        /// </summary>
        public void Delete(object Temporary = null) => owner.List.Remove(this);
    }

    public class CommandBarButton : CommandBarControl
    {
        internal CommandBarButton(CommandBarControls owner, bool temporary) : base(owner, temporary) { }

        public MsoButtonStyle Style { get; set; }
        public int FaceId { get; set; }
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        /// <summary>What a click on the menu entry does.</summary>
        internal void OnClick()
        {
            bool cancel = false;
            Click?.Invoke(this, ref cancel);
        }
    }

    public class CommandBarPopup : CommandBarControl
    {
        internal CommandBarPopup(CommandBarControls owner, bool temporary) : base(owner, temporary)
        {
            Controls = new CommandBarControls(this);
        }

        public CommandBarControls Controls { get; }
    }
}
