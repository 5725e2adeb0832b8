// Stand-in for DevExpress (not served by any registry here): a panel that places its controls by the
// items of its Root group. The design-time layout is stretched to the panel's size (items with
// Custom size constraints keep within MinSize/MaxSize); a hidden item hides its control and gives
// its space to a shown neighbour that lines up with it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Every item gets this fixed inset and a border is never drawn, whatever
        /// GroupBordersVisible and EnableIndentsWithoutBorders say; DevExpress uses those options
        /// to decide group borders and item indents.
        /// </summary>
        const int ItemIndent = 2;
        LayoutControlGroup root;
        readonly Dictionary<BaseLayoutItem, Rectangle> placed = new Dictionary<BaseLayoutItem, Rectangle>();
        readonly Dictionary<BaseLayoutItem, bool> shownState = new Dictionary<BaseLayoutItem, bool>();

        public LayoutControl() { DoubleBuffered = true; }

        public LayoutControlGroup Root
        {
            get => root;
            set { root = value; root.Changed += (s, e) => { PerformLayout(); Invalidate(); }; PerformLayout(); }
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        /// <summary>
        /// BeginInit does nothing here, so each item change while the designer sets up the layout
        /// runs a layout pass at once; DevExpress holds layout until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null) return;
            var pad = root.Padding;
            Size design = new Size(root.Size.Width - pad.Left - pad.Right, root.Size.Height - pad.Top - pad.Bottom);
            Size now = new Size(ClientSize.Width - pad.Left - pad.Right, ClientSize.Height - pad.Top - pad.Bottom);
            if (design.Width <= 0 || design.Height <= 0) return;
            double sx = (double)now.Width / design.Width, sy = (double)now.Height / design.Height;

            var rects = root.Items.Where(i => i.Shown).ToDictionary(i => i, i => new Rectangle(i.Location, i.Size));
            var hidden = root.Items.Where(i => !i.Shown).ToList();
            for (bool moved = true; moved;)
            {
                moved = false;
                foreach (BaseLayoutItem h in hidden.ToList())
                {
                    Rectangle hr = new Rectangle(h.Location, h.Size);
                    BaseLayoutItem taker = rects.Keys.FirstOrDefault(k => LinesUp(rects[k], hr));
                    if (taker == null) continue;
                    rects[taker] = Rectangle.Union(rects[taker], hr);
                    hidden.Remove(h);
                    moved = true;
                }
            }

            placed.Clear();
            foreach (var kv in rects)
            {
                Rectangle r = kv.Value;
                int x = (int)Math.Round(r.X * sx), y = (int)Math.Round(r.Y * sy);
                int w = (int)Math.Round(r.Right * sx) - x, h = (int)Math.Round(r.Bottom * sy) - y;
                if (kv.Key.SizeConstraintsType == SizeConstraintsType.Custom)
                {
                    if (kv.Key.MaxSize.Width > 0) w = Math.Min(w, kv.Key.MaxSize.Width);
                    if (kv.Key.MaxSize.Height > 0) h = Math.Min(h, kv.Key.MaxSize.Height);
                    w = Math.Max(w, kv.Key.MinSize.Width);
                    h = Math.Max(h, kv.Key.MinSize.Height);
                }
                placed[kv.Key] = new Rectangle(pad.Left + x, pad.Top + y, w, h);
            }

            foreach (BaseLayoutItem item in root.Items)
            {
                if (!(item is LayoutControlItem li) || li.Control == null) continue;
                if (!shownState.TryGetValue(item, out bool was) || was != item.Shown)
                {
                    shownState[item] = item.Shown;
                    li.Control.Visible = item.Shown;
                }
                if (!placed.TryGetValue(item, out Rectangle cell)) continue;
                int caption = CaptionWidth(li);
                li.Control.Bounds = new Rectangle(cell.X + ItemIndent + caption, cell.Y + ItemIndent,
                    Math.Max(0, cell.Width - 2 * ItemIndent - caption), Math.Max(0, cell.Height - 2 * ItemIndent));
            }
        }

        static bool LinesUp(Rectangle a, Rectangle b) =>
            (a.X == b.X && a.Width == b.Width && (a.Bottom == b.Y || b.Bottom == a.Y)) ||
            (a.Y == b.Y && a.Height == b.Height && (a.Right == b.X || b.Right == a.X));

        int CaptionWidth(BaseLayoutItem item)
        {
            if (!item.TextVisible || string.IsNullOrEmpty(item.Text)) return 0;
            return (item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, Font).Width) + 4;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var kv in placed)
            {
                Rectangle r = kv.Value;
                if (kv.Key is SimpleSeparator)
                {
                    if (r.Width >= r.Height) e.Graphics.DrawLine(SystemPens.ControlDark, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                    else e.Graphics.DrawLine(SystemPens.ControlDark, r.Left + r.Width / 2, r.Top, r.Left + r.Width / 2, r.Bottom);
                    continue;
                }
                if (string.IsNullOrEmpty(kv.Key.Text) || !(kv.Key is SimpleLabelItem || CaptionWidth(kv.Key) > 0)) continue;
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                if (kv.Key is SimpleLabelItem && kv.Key.AppearanceItemCaption.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                Rectangle text = kv.Key is SimpleLabelItem ? r : new Rectangle(r.X + ItemIndent, r.Y, CaptionWidth(kv.Key), r.Height);
                TextRenderer.DrawText(e.Graphics, kv.Key.Text, kv.Key.AppearanceItemCaption.GetFont(Font), text, ForeColor, flags);
            }
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
