// Stand-in for Microsoft's WinForms chart control (System.Windows.Forms.DataVisualization.Charting):
// a plain replacement written from this program's calls, used because the real library cannot run on Mono/Linux.
// This file: the chart's parts, collections, event arguments and enums.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet = 0, Dash = 1, DashDot = 2, DashDotDot = 3, Dot = 4, Solid = 5 }
    public enum TickMarkStyle { None = 0, OutsideArea = 1, InsideArea = 2, AcrossAxis = 3 }
    public enum MarkerStyle { None, Circle }
    public enum SeriesChartType { Spline }
    public enum Docking { Bottom }
    public enum AreaAlignmentOrientations { All }
    public enum IntervalAutoMode { VariableCount }
    public enum DateTimeIntervalType { Number }
    public enum StartFromZero { Yes }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set { field = value; Auto = false; } }
        public float Y { get; set { field = value; Auto = false; } }
        public float Width { get; set { field = value; Auto = false; } }
        public float Height { get; set { field = value; Auto = false; } }
    }

    public class ChartArea
    {
        internal Chart Chart;
        public ChartArea() { AxisX = new Axis(this, true); AxisY = new Axis(this, false); }
        internal void Changed() => Chart?.Invalidate();
        public string Name { get; set; }
        public Color BackColor { get; set { field = value; Changed(); } }
        public ElementPosition Position { get; } = new ElementPosition();
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public CursorSettings CursorX { get; } = new CursorSettings();
        public CursorSettings CursorY { get; } = new CursorSettings();
    }

    public class ChartArea3DStyle { public int Inclination { get; set; } public bool IsRightAngleAxes { get; set; } }
    public class CursorSettings { public bool AutoScroll { get; set; } public double Interval { get; set; } public bool IsUserSelectionEnabled { get; set; } }

    public class Axis
    {
        readonly ChartArea area;
        internal readonly bool IsX;
        internal Axis(ChartArea a, bool isX)
        {
            area = a; IsX = isX; StripLines = new StripLineCollection(a);
            MajorGrid = new Grid(a, true); MinorGrid = new Grid(a, false);
            MajorTickMark = new TickMark(a, true); MinorTickMark = new TickMark(a, false);
        }
        public double Minimum { get; set { field = value; area.Changed(); } } = double.NaN;
        public double Maximum { get; set { field = value; area.Changed(); } } = double.NaN;
        public double Interval { get; set { field = value; area.Changed(); } }
        public Grid MajorGrid { get; }
        public Grid MinorGrid { get; }
        public TickMark MajorTickMark { get; }
        public TickMark MinorTickMark { get; }
        public StripLineCollection StripLines { get; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public Color TitleForeColor { get; set; }
        public bool IsStartedFromZero { get; set; }
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();

        // Effective range: Minimum/Maximum, or the data's extent where NaN; widened by 1 when empty or flat.
        internal void Range(out double min, out double max)
        {
            min = Minimum; max = Maximum;
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
                if (area.Chart != null)
                    foreach (var s in area.Chart.Series.List)
                        foreach (var p in s.Points.List)
                        {
                            double v = IsX ? p.XValue : p.YValues[0];
                            if (!double.IsNaN(v) && !double.IsInfinity(v)) { lo = Math.Min(lo, v); hi = Math.Max(hi, v); }
                        }
                if (lo > hi) lo = hi = 0;
                if (double.IsNaN(min)) min = lo;
                if (double.IsNaN(max)) max = hi;
            }
            if (!(max > min)) { min -= 1; max = min + 2; }
        }

        // Maps an axis value to a pixel of the given plot rectangle.
        internal Func<double, float> Mapper(RectangleF r)
        {
            Range(out var lo, out var hi);
            return v =>
            {
                double f = (v - lo) / (hi - lo), px = IsX ? r.Left + f * r.Width : r.Bottom - f * r.Height;
                return (float)Math.Max(-1e5, Math.Min(1e5, px));
            };
        }

        public double PixelPositionToValue(double pixel)
        {
            var r = area.Chart?.PlotRect() ?? new RectangleF(0, 0, 1, 1);
            Range(out var lo, out var hi);
            double f = IsX ? (pixel - r.Left) / Math.Max(1, r.Width) : (r.Bottom - pixel) / Math.Max(1, r.Height);
            return lo + f * (hi - lo);
        }
    }

    public class Grid
    {
        readonly ChartArea area;
        internal Grid(ChartArea a, bool major) { area = a; Enabled = major; }
        public bool Enabled { get; set { field = value; area.Changed(); } }
        public double Interval { get; set { field = value; area.Changed(); } } = double.NaN;
        public double IntervalOffset { get; set { field = value; area.Changed(); } } = double.NaN;
        public Color LineColor { get; set { field = value; area.Changed(); } } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set { field = value; area.Changed(); } } = ChartDashStyle.Solid;
        public int LineWidth { get; set { field = value; area.Changed(); } } = 1;
    }

    public class TickMark : Grid
    {
        internal TickMark(ChartArea a, bool major) : base(a, major) { }
        public float Size { get; set; } = 1;
        public TickMarkStyle TickMarkStyle { get; set; } = TickMarkStyle.OutsideArea;
    }

    public class LabelStyle
    {
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }
    public class AxisScaleView { public double Position { get; set; } }
    public class AxisScrollBar { public Color ButtonColor { get; set; } }
    public class AxisScaleBreakStyle
    {
        public Color LineColor { get; set; }
        public int MaxNumberOfBreaks { get; set; }
        public StartFromZero StartFromZero { get; set; }
    }

    public class StripLine
    {
        public double IntervalOffset { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public object Tag { get; set; }
    }

    public class StripLineCollection
    {
        readonly ChartArea area;
        internal readonly List<StripLine> List = new List<StripLine>();
        internal StripLineCollection(ChartArea a) => area = a;
        public void Add(StripLine s) { List.Add(s); area.Changed(); }
        public void Clear() { List.Clear(); area.Changed(); }
    }

    public class Series
    {
        internal Chart Chart;
        public Series() => Points = new DataPointCollection(this);
        public string Name { get; set; }
        public Color Color { get; set { field = value; Chart?.Invalidate(); } }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; }
        public string ChartArea { get; set; }
        public int MarkerSize { get; set; } = 5;
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; }
        public Color BackSecondaryColor { get; set; }
    }

    public class DataPoint
    {
        public DataPoint() { }
        public DataPoint(double x, double y) { XValue = x; YValues[0] = y; }
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public Color Color { get; set; }
        internal DataPointCollection Owner;
        public MarkerStyle MarkerStyle { get; set { field = value; Owner?.Invalidate(); } }
        public int MarkerSize { get; set; } = 5;
        public string Label { get; set; } = "";
        public Color LabelForeColor { get; set; } = Color.Black;
    }

    public class DataPointCollection
    {
        readonly Series series;
        internal readonly List<DataPoint> List = new List<DataPoint>();
        internal DataPointCollection(Series s) => series = s;
        public void AddXY(double x, double y) { List.Add(new DataPoint(x, y) { Owner = this }); Invalidate(); }
        public void Clear() { List.Clear(); Invalidate(); }
        public int Count => List.Count;
        public DataPoint this[int i] => List[i];
        public void Invalidate() => series.Chart?.Invalidate();
    }

    public class Title
    {
        internal Chart Chart;
        public Title() { }
        public Title(string text) => Text = text;
        public string Name { get; set; }
        public string Text { get; set { field = value; Chart?.Invalidate(); } } = "";
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public Docking Docking { get; set; }
        public ContentAlignment Alignment { get; set; }
        public ElementPosition Position { get; set; } = new ElementPosition();
        public string DockedToChartArea { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
    }

    public class Legend { public string Name { get; set; } public Color ForeColor { get; set; } }

    public class ChartAreaCollection
    {
        readonly Chart chart;
        internal readonly List<ChartArea> List = new List<ChartArea>();
        internal ChartAreaCollection(Chart c) => chart = c;
        public void Add(ChartArea a) { a.Chart = chart; List.Add(a); chart.Invalidate(); }
        public ChartArea this[int i] => List[i];
    }

    public class SeriesCollection
    {
        readonly Chart chart;
        internal readonly List<Series> List = new List<Series>();
        internal SeriesCollection(Chart c) => chart = c;
        public Series Add(string name) { var s = new Series { Name = name }; Add(s); return s; }
        public void Add(Series s) { s.Chart = chart; List.Add(s); chart.Invalidate(); }
        public Series this[int i] => List[i];
        public int Count => List.Count;
        public void Clear() { List.Clear(); chart.Invalidate(); }
    }

    public class TitleCollection : IEnumerable<Title>
    {
        readonly Chart chart;
        readonly List<Title> list = new List<Title>();
        internal TitleCollection(Chart c) => chart = c;
        public void Add(Title t)
        {
            if (list.Exists(x => x.Name == t.Name)) throw new ArgumentException("A title named '" + t.Name + "' already exists.");
            t.Chart = chart; list.Add(t); chart.Invalidate();
        }
        public Title this[string name]
        {
            get => list.Find(x => x.Name == name);
            set
            {
                value.Chart = chart;
                int i = list.FindIndex(x => x.Name == name);
                if (i < 0) list.Add(value); else list[i] = value;
                chart.Invalidate();
            }
        }
        public void Clear() { list.Clear(); chart.Invalidate(); }
        public IEnumerator<Title> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LegendCollection
    {
        readonly List<Legend> list = new List<Legend>();
        public void Add(Legend l) => list.Add(l);
    }

    public class HitTestResult
    {
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }

    public class ToolTipEventArgs : EventArgs
    {
        public ToolTipEventArgs(HitTestResult result) => HitTestResult = result;
        public HitTestResult HitTestResult { get; }
        public string Text { get; set; } = "";
    }

    public class ChartPaintEventArgs : EventArgs { }
}
