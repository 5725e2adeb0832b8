// Stand-in for DevExpress (not served by any registry here): the tooltip settings shared by all
// controls, shown through one WinForms ToolTip. GetActiveObjectInfo lets a handler supply the text
// for the point under the mouse; BeforeShow comes before it is shown.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController
    {
        internal static readonly ToolTip Shared = new ToolTip { ShowAlways = true };

        public static ToolTipController DefaultController { get; } = new ToolTipController();

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerShowEventHandler BeforeShow;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public ToolTipType ToolTipType { get; set; }
        public bool AllowHtmlText { get; set; }
        public int SuperTipMaxWidth { get; set; }

        /// <summary>Sets the tooltip text of a control (empty text removes it).</summary>
        internal static void SetText(Control control, string text) => Shared.SetToolTip(control, text ?? "");

        /// <summary>Asks the handlers for the tooltip at a point of a control and shows it.</summary>
        internal void ShowFor(Control control, Point position)
        {
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            GetActiveObjectInfo?.Invoke(this, e);
            if (e.Info == null) { Shared.SetToolTip(control, ""); return; }
            var show = new ToolTipControllerShowEventArgs { ToolTip = e.Info.Text };
            BeforeShow?.Invoke(this, show);
            if (Shared.GetToolTip(control) != show.ToolTip) Shared.SetToolTip(control, show.ToolTip);
        }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
    public delegate void ToolTipControllerShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
