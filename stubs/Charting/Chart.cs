// Stand-in for Microsoft's WinForms chart control (System.Windows.Forms.DataVisualization.Charting):
// a plain replacement written from this program's calls, used because the real library cannot run on Mono/Linux.
// This file: the Chart control, its plain renderer and its tooltip hit test.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkOrchid, Color.Goldenrod,
            Color.Teal, Color.Crimson, Color.SaddleBrown, Color.DeepPink, Color.SlateGray,
        };
        readonly ToolTip tip = new ToolTip();
        string tipText = "";

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public TitleCollection Titles { get; }
        /// <summary>
        /// Legends are kept but never painted here; the real chart draws a legend for each entry in
        /// this collection.
        /// </summary>
        public LegendCollection Legends { get; } = new LegendCollection();
        public Color BackSecondaryColor { get; set; }
        /// <summary>
        /// DataSource is stored and never read in this stub, while the real chart fills its series
        /// from it when DataBind is called.
        /// </summary>
        public object DataSource { get; set; }
        public event EventHandler<ToolTipEventArgs> GetToolTipText;
        public event EventHandler<ChartPaintEventArgs> PostPaint;
        public void BeginInit() { }
        public void EndInit() { }

        public void ApplyPaletteColors()
        {
            for (int i = 0; i < Series.Count; i++)
                if (Series[i].Color.IsEmpty) Series[i].Color = Palette[i % Palette.Length];
            Invalidate();
        }

        Color SeriesColor(int i) => Series[i].Color.IsEmpty ? Palette[i % Palette.Length] : Series[i].Color;

        // The plot rectangle: ChartAreas[0].Position in percent of the control, or the control less a margin.
        internal RectangleF PlotRect()
        {
            var p = ChartAreas.List.Count > 0 ? ChartAreas[0].Position : new ElementPosition();
            var r = p.Auto ? new RectangleF(50, 30, Width - 70, Height - 60)
                           : new RectangleF(p.X * Width / 100f, p.Y * Height / 100f, p.Width * Width / 100f, p.Height * Height / 100f);
            return new RectangleF(r.X, r.Y, Math.Max(1, r.Width), Math.Max(1, r.Height));
        }

        static Pen MakePen(Color c, float width, ChartDashStyle d) => new Pen(c, width)
        {
            DashStyle = d switch
            {
                ChartDashStyle.Dash => DashStyle.Dash,
                ChartDashStyle.DashDot => DashStyle.DashDot,
                ChartDashStyle.DashDotDot => DashStyle.DashDotDot,
                ChartDashStyle.Dot => DashStyle.Dot,
                _ => DashStyle.Solid,
            }
        };

        static void Line(Graphics g, Pen pen, bool vertical, float at, RectangleF r)
        {
            if (vertical) g.DrawLine(pen, at, r.Top, at, r.Bottom);
            else g.DrawLine(pen, r.Left, at, r.Right, at);
        }

        void DrawLabel(Graphics g, string s, float x, float y, StringAlignment h, StringAlignment v)
        {
            using var sf = new StringFormat { Alignment = h, LineAlignment = v };
            if (h == StringAlignment.Far) x = Math.Max(x, g.MeasureString(s, Font).Width); // keep it on the control
            g.DrawString(s, Font, Brushes.Black, x, y, sf);
        }

        static void DrawGrid(Graphics g, Axis ax, Grid gr, RectangleF r)
        {
            if (!gr.Enabled || !(gr.Interval > 0) || gr.LineWidth <= 0) return;
            ax.Range(out var lo, out var hi);
            var map = ax.Mapper(r);
            using var pen = MakePen(gr.LineColor, gr.LineWidth, gr.LineDashStyle);
            double start = lo + (double.IsNaN(gr.IntervalOffset) ? 0 : gr.IntervalOffset);
            for (int n = 0; n < 5000 && start + n * gr.Interval <= hi + (hi - lo) * 1e-9; n++)
                Line(g, pen, ax.IsX, map(start + n * gr.Interval), r);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (ChartAreas.List.Count > 0)
            {
                var a = ChartAreas[0];
                var r = PlotRect();
                if (!a.BackColor.IsEmpty) using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, r);
                a.AxisX.Range(out var x0, out var x1);
                a.AxisY.Range(out var y0, out var y1);
                // Only the two ends of each axis get a label here; the real chart labels the axis
                // at each interval.
                DrawLabel(g, x0.ToString("G6"), r.Left, r.Bottom + 2, StringAlignment.Near, StringAlignment.Near);
                DrawLabel(g, x1.ToString("G6"), r.Right, r.Bottom + 2, StringAlignment.Far, StringAlignment.Near);
                DrawLabel(g, y1.ToString("G6"), r.Left - 2, r.Top, StringAlignment.Far, StringAlignment.Center);
                DrawLabel(g, y0.ToString("G6"), r.Left - 2, r.Bottom, StringAlignment.Far, StringAlignment.Center);

                g.SetClip(r);
                foreach (var ax in new[] { a.AxisX, a.AxisY })
                {
                    DrawGrid(g, ax, ax.MinorGrid, r);
                    DrawGrid(g, ax, ax.MajorGrid, r);
                }
                var fx = a.AxisX.Mapper(r);
                var fy = a.AxisY.Mapper(r);
                // Every series is drawn as a plain line, whatever its chart type; in the real
                // control the ChartType of the series decides how it is drawn.
                for (int i = 0; i < Series.Count; i++)
                {
                    var s = Series[i];
                    PointF prev = default;
                    bool havePrev = false;
                    foreach (var p in s.Points.List)
                    {
                        bool ok = !double.IsNaN(p.XValue) && !double.IsNaN(p.YValues[0]);
                        var cur = ok ? new PointF(fx(p.XValue), fy(p.YValues[0])) : default;
                        if (ok && havePrev)
                            using (var pen = new Pen(p.Color.IsEmpty ? SeriesColor(i) : p.Color, Math.Max(1, s.BorderWidth)))
                                g.DrawLine(pen, prev, cur);
                        prev = cur;
                        havePrev = ok;
                    }
                }
                foreach (var ax in new[] { a.AxisX, a.AxisY })
                {
                    var map = ax.Mapper(r);
                    // Each strip line becomes a single border line at its IntervalOffset, with no
                    // band from StripWidth and no repeat by Interval, unlike the real chart.
                    foreach (var st in ax.StripLines.List)
                        using (var pen = MakePen(st.BorderColor, 1, st.BorderDashStyle)) Line(g, pen, ax.IsX, map(st.IntervalOffset), r);
                }
                g.ResetClip();
                for (int i = 0; i < Series.Count; i++)
                    foreach (var p in Series[i].Points.List)
                    {
                        // Only circle markers are drawn; the real chart also draws square,
                        // diamond, triangle and other marker styles.
                        if (p.MarkerStyle != MarkerStyle.Circle || double.IsNaN(p.XValue) || double.IsNaN(p.YValues[0])) continue;
                        float x = fx(p.XValue), y = fy(p.YValues[0]), d = p.MarkerSize;
                        if (!RectangleF.Inflate(r, 1, 1).Contains(x, y)) continue; // markers and labels may overhang the plot, not stray from it
                        using (var b = new SolidBrush(p.Color.IsEmpty ? SeriesColor(i) : p.Color)) g.FillEllipse(b, x - d / 2, y - d / 2, d, d);
                        if (!string.IsNullOrEmpty(p.Label))
                            using (var b = new SolidBrush(p.LabelForeColor)) g.DrawString(p.Label, Font, b, x + d / 2, y - d / 2 - Font.Height);
                    }
            }

            float top = 2;
            foreach (var t in Titles)
            {
                if (string.IsNullOrEmpty(t.Text)) continue;
                if (!t.Position.Auto)
                    g.DrawString(t.Text, t.Font, Brushes.Black, t.Position.X * Width / 100f, t.Position.Y * Height / 100f);
                else
                {
                    var size = g.MeasureString(t.Text, t.Font);
                    g.DrawString(t.Text, t.Font, Brushes.Black, (Width - size.Width) / 2, top);
                    top += size.Height;
                }
            }
            // PostPaint is raised once per paint with empty arguments; the real chart raises it
            // for each element and passes its graphics.
            PostPaint?.Invoke(this, new ChartPaintEventArgs());
        }

        // The nearest series point within 5 px of (x, y), or Series null and PointIndex -1.
        HitTestResult HitTest(int x, int y)
        {
            var hit = new HitTestResult();
            if (ChartAreas.List.Count == 0) return hit;
            var r = PlotRect();
            var fx = ChartAreas[0].AxisX.Mapper(r);
            var fy = ChartAreas[0].AxisY.Mapper(r);
            double best = 5 * 5 + 0.001;
            foreach (var s in Series.List)
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double dx = fx(s.Points[i].XValue) - x, dy = fy(s.Points[i].YValues[0]) - y, d2 = dx * dx + dy * dy;
                    if (d2 < best) { best = d2; hit.Series = s; hit.PointIndex = i; }
                }
            return hit;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var args = new ToolTipEventArgs(HitTest(e.X, e.Y));
            GetToolTipText?.Invoke(this, args);
            if (string.IsNullOrEmpty(args.Text))
            {
                if (tipText != "") tip.Hide(this);
                tipText = "";
            }
            else if (args.Text != tipText)
            {
                tipText = args.Text;
                tip.Show(tipText, this, e.X + 12, e.Y + 12);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
