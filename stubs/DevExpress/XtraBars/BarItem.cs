// Stand-in for DevExpress (not served by any registry here): a command shown on a bar or in a
// sub-menu. Each link of the item is a WinForms tool strip item that follows Caption, Hint,
// Enabled and the image, and raises ItemClick when clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        string caption, hint;
        bool enabled = true;
        SuperToolTip superTip;

        public event ItemClickEventHandler ItemClick;

        public BarItem()
        {
            ImageOptions.Changed += (s, e) => Update();
            ItemAppearance.Normal.Changed += (s, e) => Update();
        }

        public string Name { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();

        public string Caption { get => caption; set { caption = value; Update(); } }
        public string Hint { get => hint; set { hint = value; Update(); } }
        public bool Enabled { get => enabled; set { enabled = value; Update(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Update(); } }

        internal virtual ToolStripItem CreateView() => new ToolStripMenuItem();

        internal ToolStripItem AddLink()
        {
            ToolStripItem view = CreateView();
            var link = new BarItemLink(this, view);
            view.Click += (s, e) => OnClick(link);
            Links.Add(link);
            Update();
            return view;
        }

        internal virtual void OnClick(BarItemLink link) => RaiseItemClick(link);

        protected void RaiseItemClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));

        protected virtual void Update()
        {
            foreach (BarItemLink link in Links)
            {
                ToolStripItem v = link.View;
                v.Text = caption;
                v.Enabled = enabled;
                // Only ImageOptions.Image reaches the link; an SvgImage is kept but never drawn in
                // this stub, whereas DevExpress draws it.
                v.Image = ImageOptions.Image;
                // A SuperTip with items replaces Hint and shows as plain text, one item per line,
                // where DevExpress draws a formatted tooltip.
                v.ToolTipText = superTip != null && superTip.Items.Count > 0 ? superTip.ToString() : hint;
                v.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
                if (ItemAppearance.Normal.Font != null) v.Font = ItemAppearance.Normal.Font;
                if (!ItemAppearance.Normal.ForeColor.IsEmpty) v.ForeColor = ItemAppearance.Normal.ForeColor;
            }
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, ToolStripItem view)
        {
            Item = item;
            View = view;
        }

        public BarItem Item { get; }
        internal ToolStripItem View { get; }

        public Rectangle ScreenBounds => View.Owner == null ? Rectangle.Empty : View.Owner.RectangleToScreen(View.Bounds);
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
}
