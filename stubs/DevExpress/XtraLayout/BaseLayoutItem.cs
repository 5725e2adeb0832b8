// Stand-in for DevExpress (not served by any registry here): a cell of a layout: its place and size in
// the group as laid out at design time, its size limits and whether it is shown. Changes are
// reported to the layout control through Changed.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        string text;

        internal event EventHandler Changed;

        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public TextAlignModeItem TextAlignMode { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public string Text { get => text; set { text = value; OnChanged(); } }

        public LayoutVisibility Visibility { get => visibility; set { visibility = value; OnChanged(); } }

        internal bool Shown => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() { }
    }
}
