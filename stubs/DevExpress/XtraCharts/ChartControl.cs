// Stand-in for DevExpress (not served by any registry here): a chart drawing its series (line, step
// line, points) on an x/y diagram with GDI+: axis ranges, grid lines, interlacing, titles,
// constant lines and a legend.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Each paint takes every axis range from a fixed VisualRange, else from WholeRange, else from
    /// the data. It draws the grid, labels, titles and x constant lines, then the series clipped to
    /// the plot. A legend is drawn when its Visibility is True, or Default with more than one
    /// series. A series whose LineSeriesView names a secondary axis is scaled on that axis's range,
    /// but that axis gets no labels of its own.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.RoyalBlue, Color.OrangeRed, Color.Orange, Color.SeaGreen, Color.MediumPurple, Color.Goldenrod };
        readonly SeriesCollection series = new SeriesCollection();
        Diagram diagram = new XYDiagram();

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public SeriesCollection Series => series;
        public Legend Legend { get; } = new Legend();

        public Diagram Diagram
        {
            get => diagram;
            set { diagram = value; Invalidate(); }
        }

        public Series[] SeriesSerializable
        {
            get => series.ToArray();
            set
            {
                series.Clear();
                foreach (Series s in value) { s.Chart = this; series.Add(s); }
                Invalidate();
            }
        }

        /// <summary>The designer clears it; the chart is not data-bound.</summary>
        public new object DataBindings { get; set; }

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // A diagram other than XYDiagram is painted here with default x/y axes, unlike
            // DevExpress, which draws that diagram's own kind.
            var xy = diagram as XYDiagram ?? new XYDiagram();
            bool legend = Legend.Visibility == DefaultBoolean.True || (Legend.Visibility == DefaultBoolean.Default && series.Count > 1);
            int legendWidth = legend ? series.Max(s => TextRenderer.MeasureText(s.Name ?? "", Font).Width) + 30 : 0;
            int left = xy.AxisY.Label.Visible ? 45 : 10, bottom = 22;
            if (xy.AxisY.Title.Visibility == DefaultBoolean.True) left += Font.Height;
            if (xy.AxisX.Title.Visibility == DefaultBoolean.True) bottom += Font.Height;
            var plot = new Rectangle(left, 8, Math.Max(10, Width - left - 10 - legendWidth), Math.Max(10, Height - 8 - bottom));

            Range(xy.AxisX, series.SelectMany(s => s.Points).Select(p => p.Argument), out double x0, out double x1);
            Func<double, float> px = v => plot.Left + (float)((v - x0) / (x1 - x0) * plot.Width);
            Range(xy.AxisY, ValuesOn(null), out double y0, out double y1);

            // The stub's own grid rule aims at about eight steps, rounded to 1, 2, 5 or 10 times a
            // power of ten. For example, a span of 37 gives 4.625 and so a step of 5. The y axis
            // always uses this rule.
            double step = xy.AxisX.NumericScaleOptions.AutoGrid ? NiceStep(x1 - x0) : xy.AxisX.NumericScaleOptions.GridSpacing;
            using (var band = new SolidBrush(Color.FromArgb(245, 245, 245)))
            using (var grid = new Pen(Color.Gainsboro))
            {
                int i = 0;
                for (double v = Math.Ceiling(x0 / step) * step; v <= x1 + step * 1e-9; v += step, i++)
                {
                    float x = px(v);
                    if (xy.AxisX.Interlaced && i % 2 == 1) g.FillRectangle(band, x, plot.Top, Math.Min(px(v + step), plot.Right) - x, plot.Height);
                    if (xy.AxisX.GridLines.Visible) g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    TextRenderer.DrawText(g, v.ToString("G4", CultureInfo.CurrentCulture), Font, new Point((int)x - 20, plot.Bottom + 3), ForeColor);
                }
                double ystep = NiceStep(y1 - y0);
                for (double v = Math.Ceiling(y0 / ystep) * ystep; v <= y1 + ystep * 1e-9; v += ystep)
                {
                    float y = plot.Bottom - (float)((v - y0) / (y1 - y0) * plot.Height);
                    if (xy.AxisY.GridLines.Visible) g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    if (xy.AxisY.Label.Visible) TextRenderer.DrawText(g, v.ToString("G4", CultureInfo.CurrentCulture), Font, new Rectangle(0, (int)y - 8, plot.Left - 3, 16), ForeColor, TextFormatFlags.Right);
                }
            }
            g.DrawRectangle(Pens.Gray, plot);
            if (xy.AxisX.Title.Visibility == DefaultBoolean.True)
                TextRenderer.DrawText(g, xy.AxisX.Title.Text, Font, new Rectangle(plot.Left, Height - Font.Height - 2, plot.Width, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
            if (xy.AxisY.Title.Visibility == DefaultBoolean.True)
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(2, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                using (var brush = new SolidBrush(ForeColor))
                    g.DrawString(xy.AxisY.Title.Text ?? "", Font, brush, -g.MeasureString(xy.AxisY.Title.Text ?? "", Font).Width / 2, 0);
                g.Restore(state);
            }

            using (var dash = new Pen(Color.DimGray) { DashStyle = DashStyle.Dash })
                foreach (ConstantLine line in xy.AxisX.ConstantLines)
                    if (double.TryParse(line.AxisValueSerializable, NumberStyles.Float, CultureInfo.InvariantCulture, out double v))
                    {
                        float x = px(v);
                        g.DrawLine(dash, x, plot.Top, x, plot.Bottom);
                        TextRenderer.DrawText(g, line.Name, Font, new Point((int)x + 2, line.Title.Alignment == ConstantLineTitleAlignment.Far ? plot.Top + 2 : plot.Bottom - Font.Height - 2), Color.DimGray);
                    }

            g.SetClip(plot);
            for (int n = 0; n < series.Count; n++)
            {
                Series s = series[n];
                var axis = (s.View as LineSeriesView)?.AxisYName == null ? null : xy.SecondaryAxesY.Find(a => a.Name == ((LineSeriesView)s.View).AxisYName);
                double sy0 = y0, sy1 = y1;
                if (axis != null) Range(axis, ValuesOn(axis.Name), out sy0, out sy1);
                PointF[] pts = s.Points.Where(p => p.Values.Length > 0)
                    .Select(p => new PointF(px(p.Argument), plot.Bottom - (float)((p.Values[0] - sy0) / (sy1 - sy0) * plot.Height))).ToArray();
                DrawSeries(g, s.View, pts, palette[n % palette.Length]);
            }
            g.ResetClip();

            if (legend)
                for (int n = 0; n < series.Count; n++)
                {
                    int y = plot.Top + 4 + n * (Font.Height + 4);
                    using (var b = new SolidBrush(palette[n % palette.Length])) g.FillRectangle(b, plot.Right + 8, y + 3, 12, Font.Height - 6);
                    TextRenderer.DrawText(g, series[n].Name, Font, new Point(plot.Right + 24, y), ForeColor);
                }
        }

        IEnumerable<double> ValuesOn(string axisName) =>
            series.Where(s => (s.View as LineSeriesView)?.AxisYName == axisName || (axisName == null && !(s.View is LineSeriesView)))
                .SelectMany(s => s.Points).Where(p => p.Values.Length > 0).Select(p => p.Values[0]);

        static void Range(Axis axis, IEnumerable<double> data, out double min, out double max)
        {
            if (axis.VisualRange.TryGet(out min, out max) || axis.WholeRange.TryGet(out min, out max)) return;
            var values = data.ToList();
            min = values.Count > 0 ? values.Min() : 0;
            max = values.Count > 0 ? values.Max() : 1;
            if (max <= min) { max = min + 1; }
        }

        static double NiceStep(double span)
        {
            double raw = span / 8, mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / mag;
            return (f < 1.5 ? 1 : f < 3.5 ? 2 : f < 7.5 ? 5 : 10) * mag;
        }

        static void DrawSeries(Graphics g, SeriesViewBase view, PointF[] pts, Color color)
        {
            using (var pen = new Pen(color, 2))
            using (var brush = new SolidBrush(color))
            {
                if (view is PointSeriesView pv)
                {
                    foreach (PointF p in pts) g.FillEllipse(brush, p.X - pv.PointMarkerOptions.Size / 2f, p.Y - pv.PointMarkerOptions.Size / 2f, pv.PointMarkerOptions.Size, pv.PointMarkerOptions.Size);
                    return;
                }
                var lv = (LineSeriesView)view;
                PointF[] line = pts;
                if (view is StepLineSeriesView && pts.Length > 1)
                    line = pts.SelectMany((p, i) => i == 0 ? new[] { p } : new[] { new PointF(p.X, pts[i - 1].Y), p }).ToArray();
                if (line.Length > 1) g.DrawLines(pen, line);
                if (lv.MarkerVisibility == DefaultBoolean.True)
                    foreach (PointF p in pts) g.FillEllipse(brush, p.X - lv.LineMarkerOptions.Size / 2f, p.Y - lv.LineMarkerOptions.Size / 2f, lv.LineMarkerOptions.Size, lv.LineMarkerOptions.Size);
            }
        }
    }
}
