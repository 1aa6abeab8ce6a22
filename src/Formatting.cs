/*
 * Plain data holders for chart axis grid and tick-mark settings, typed with the WinForms
 * DataVisualization charting enums and System.Drawing colors; the classes store values and apply
 * nothing themselves.
 */
namespace DrameVia
{
    public class Formatting
    {
        public class MajorGrid
        {
            public bool Enable;
            /// <summary>
            /// Only the major grid starts with a non-zero line width. In the other classes, widths,
            /// intervals and sizes start at 0, Enable starts false and colors start as Color.Empty.
            /// </summary>
            public int LineWidth = 1;
            public double Interval;
            public double IntervalOffSet;
            public System.Windows.Forms.DataVisualization.Charting.ChartDashStyle LineDashStyle;
            public System.Drawing.Color LineColor;

        }
        public class MinorGrid
        {
            public bool Enable;
            public int LineWidth;
            public double Interval;
            public double IntervalOffSet;
            public System.Windows.Forms.DataVisualization.Charting.ChartDashStyle LineDashStyle;
            public System.Drawing.Color LineColor;

        }
        public class MajorTickMark
        {
            public bool Enable;
            public int LineWidth;
            public double Interval;
            public double IntervalOffSet;
            public System.Windows.Forms.DataVisualization.Charting.ChartDashStyle LineDashStyle;
            public System.Drawing.Color LineColor;
            /// <summary>
            /// Tick-mark classes add a mark style and a float Size, which the grid classes lack.
            /// </summary>
            public System.Windows.Forms.DataVisualization.Charting.TickMarkStyle tickMarkStyle;
            public float Size;
        }

        public class MinorTickMark
        {
            public bool Enable;
            public int LineWidth;
            public double Interval;
            public double IntervalOffSet;
            public System.Windows.Forms.DataVisualization.Charting.TickMarkStyle tickMarkStyle;
            public System.Windows.Forms.DataVisualization.Charting.ChartDashStyle LineDashStyle;
            public float Size;
            public System.Drawing.Color LineColor;
        }
    }
}
