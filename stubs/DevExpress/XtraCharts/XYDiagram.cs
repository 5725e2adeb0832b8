// Stand-in for DevExpress (not served by any registry here): the x/y diagram of a chart with its
// axes, ranges and constant lines.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Holds the settings that ChartControl reads when painting: axes, their ranges, grid, label
    /// and title flags, and the x constant lines. Several others, such as Tickmarks, scrolling,
    /// zooming and legend alignment, are only stored, and BeginInit and EndInit are empty.
    /// </summary>
    public abstract class Diagram : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XYDiagram : Diagram
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
    }

    public class SecondaryAxisYCollection : List<SecondaryAxisY>
    {
        public void AddRange(SecondaryAxisY[] axes) => base.AddRange(axes);
    }

    public abstract class Axis : ISupportInitialize
    {
        public string Name { get; set; }
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisRange VisualRange { get; } = new AxisRange();
        public AxisRange WholeRange { get; } = new AxisRange();
        public GridLines GridLines { get; } = new GridLines();
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        public AxisLabel Label { get; } = new AxisLabel();
        public string VisibleInPanesSerializable { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class AxisX : Axis
    {
        public bool Interlaced { get; set; }
        public NumericScaleOptions NumericScaleOptions { get; } = new NumericScaleOptions();
        public ConstantLineCollection ConstantLines { get; } = new ConstantLineCollection();
    }

    public class AxisY : Axis { }

    public class SecondaryAxisY : AxisY
    {
        public int AxisID { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class AxisTitle
    {
        public string Text { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>Limits of an axis; Auto takes them from the data.</summary>
    public class AxisRange
    {
        public bool Auto { get; set; } = true;
        public string MinValueSerializable { get; set; }
        public string MaxValueSerializable { get; set; }

        /// <summary>
        /// A range counts only when Auto is off and both bounds parse as invariant-culture numbers
        /// with max above min, as with "0" and "100". Otherwise the caller falls back to the data.
        /// </summary>
        internal bool TryGet(out double min, out double max)
        {
            min = max = 0;
            return !Auto
                && double.TryParse(MinValueSerializable, NumberStyles.Float, CultureInfo.InvariantCulture, out min)
                && double.TryParse(MaxValueSerializable, NumberStyles.Float, CultureInfo.InvariantCulture, out max)
                && max > min;
        }
    }

    public class GridLines { public bool Visible { get; set; } }

    public class Tickmarks
    {
        public bool Visible { get; set; } = true;
        public bool MinorVisible { get; set; } = true;
    }

    public class AxisLabel { public bool Visible { get; set; } = true; }

    public class NumericScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public double GridSpacing { get; set; } = 1;
    }

    public class ConstantLineCollection : List<ConstantLine>
    {
        public void AddRange(ConstantLine[] lines) => base.AddRange(lines);
    }

    /// <summary>A line across the diagram at one axis value.</summary>
    public class ConstantLine
    {
        public string Name { get; set; }
        public string AxisValueSerializable { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public ConstantLineTitle Title { get; } = new ConstantLineTitle();
    }

    public class ConstantLineTitle
    {
        public ConstantLineTitleAlignment Alignment { get; set; }
    }

    public enum ConstantLineTitleAlignment { Near, Far }

    public class Legend
    {
        public string Name { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
    }

    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }
}
