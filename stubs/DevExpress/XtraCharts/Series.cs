// Stand-in for DevExpress (not served by any registry here): chart series and their points. A change
// of the points redraws the chart that shows the series.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class Series : ISupportInitialize
    {
        public Series() => Points = new SeriesPointCollection(this);

        internal ChartControl Chart { get; set; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public DefaultBoolean CrosshairEnabled { get; set; } = DefaultBoolean.Default;
        public SeriesViewBase View { get; set; } = new LineSeriesView();
        public SeriesPointCollection Points { get; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, double[] values)
        {
            Argument = System.Convert.ToDouble(argument);
            Values = values;
        }

        public double Argument { get; }
        public double[] Values { get; }
    }

    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        readonly Series series;

        internal SeriesPointCollection(Series series) => this.series = series;

        protected override void InsertItem(int index, SeriesPoint item)
        {
            base.InsertItem(index, item);
            series.Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Invalidate();
        }
    }

    public class SeriesCollection : List<Series>
    {
    }

    public abstract class SeriesViewBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LineSeriesView : SeriesViewBase
    {
        public MarkerOptions LineMarkerOptions { get; } = new MarkerOptions();
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
        /// <summary>Name of the secondary Y axis the series is scaled on; none means the main axis.</summary>
        public string AxisYName { get; set; }
    }

    /// <summary>A line that holds each value until the next argument, then steps.</summary>
    public class StepLineSeriesView : LineSeriesView { }

    public class PointSeriesView : SeriesViewBase
    {
        public MarkerOptions PointMarkerOptions { get; } = new MarkerOptions();
    }

    public class MarkerOptions
    {
        public int Size { get; set; } = 8;
    }
}
