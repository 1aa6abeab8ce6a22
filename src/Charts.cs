/*
 * Shows one CSV measurement file as a spline series on a chart, along with any traces imported
 * beside it. It adds numbered point markers, up to two horizontal limit lines, and switching
 * between VSWR and return-loss scales. Each Trace owns a point table, and AssignData copies each
 * table into its series in row order; row indices found in a table are then used directly as point
 * indices in the series, so the two must stay in step. RefreshChart rebuilds series, header
 * titles, markers and the parent's trace menu, and DrawLimit must follow it to restore limit
 * lines. Edits set FlagEdit, so closing offers to write the original trace back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Globalization;
namespace DrameVia
{
    public partial class Charts : Form
    {
        public string FilePath = null;
        /// <summary>
        /// Scratch coordinates: MouseMove stores the cursor position here, and the max, min and
        /// position marker handlers reuse them for the point being marked.
        /// </summary>
        double xVal=0;
        double yVal=0;
        /// <summary>
        /// X and Y of the last data point a tooltip was shown for, rounded to three decimals.
        /// Delete and double-click act on this point rather than on the mouse location.
        /// </summary>
        double PxVal = 0;
        double PyVal = 0;
        /// <summary>
        /// Rows returned by GetMaxMinValue and GetMarkerPos; callers read only the first row of
        /// each.
        /// </summary>
        DataRow[] DrMaxValue;
        DataRow[] DrMinValue;
        DataRow[] DrPos;
        /// <summary>
        /// Fixed Y-axis range that ScaleChart applies when Auto_Scale is off. ChangeScale and the
        /// mode switches set it from the trace's mode, for example 0 to 66 for VSWR.
        /// </summary>
        public int Y_Min;
        public int Y_Max;
        /// <summary>
        /// Lookups from a byte code to a ChartDashStyle or TickMarkStyle name, filled by AddStyles
        /// and AddTickStyles on load.
        /// </summary>
        public SortedDictionary<byte, string> ChartLineStyles = new SortedDictionary<byte, string>();
        public SortedDictionary<byte, string> TickMarkStyles = new SortedDictionary<byte, string>();
        public DataTable TableCSVdata = new DataTable();
        public DataTable TableCSVdata_S2 = new DataTable();
        /// <summary>
        /// Unit text shown after X values in marker titles and the status bar, read from whichever
        /// trace is current.
        /// </summary>
        string Unit { get { return CurrentTrace.Unit; } }
        /// <summary>
        /// Trace whose header, markers and scale the chart shows; Trace_click changes it.
        /// OriginTrace is the trace the form was opened with; FormClosing writes it back and
        /// cmdReset returns to it.
        /// </summary>
        public Trace CurrentTrace;
        public Trace OriginTrace;
        /// <summary>
        /// Zero-based position of the marker under the last tooltip, taken from its "M&lt;n&gt;"
        /// label. The move-mode double-click uses it with ElementAt.
        /// </summary>
        int PointKey = 0;
        /// <summary>
        /// Index of the matched row in the current point table, reused as the index of the same
        /// point in the series.
        /// </summary>
        int PointIndex2 = 0;
        double DragXval =0, DragYval = 0;
        int PointIndex = 0;
        /// <summary>
        /// Set by any change to markers, scale or data; FormClosing offers to save only when it is
        /// true.
        /// </summary>
        public bool FlagEdit = false;
        /// <summary>
        /// Reference-table layout counters filled by inInitializeRef and read by removeRefRabush
        /// and GetRefHeader.
        /// </summary>
        int MarkersStart = 0;
        int MarkersLength = 0;
        /// <summary>
        /// Maximum number of markers one trace may hold; the add commands refuse once the count
        /// reaches it.
        /// </summary>
        int MerkersLimit = 6;
        /// <summary>
        /// Rows skipped between the marker rows and the data rows of a reference table.
        /// </summary>
        int emptyrows = 3;
        /// <summary>
        /// Row where header key/value pairs begin in a reference table, so row 0 is skipped.
        /// </summary>
        int HeaderStart = 1;
        int HeaderLength = 0;
        int ColumnsNameIndex = 23;
        public Dictionary<int, string> ArrMarkers = new Dictionary<int, string>();
        public Dictionary<string, string> ArrConfig = new Dictionary<string, string>();
        public Dictionary<string, string> ArrHeader = new Dictionary<string, string>();
        public Dictionary<string, string> RefArrHeader = new Dictionary<string, string>();


        /// <summary>
        /// Y values of the two horizontal limit lines. 0 means no line, so DrawLimitLine and
        /// AddStripLine skip that limit, and a limit typed as 0 draws nothing.
        /// </summary>
        public float LimitLine = 0;
        public float LimitLine2 = 0;
        /// <summary>
        /// When true, ScaleChart lets the chart choose the Y range instead of using Y_Min and
        /// Y_Max.
        /// </summary>
        public bool Auto_Scale = false;
        public Color Trace_Color = System.Drawing.Color.LimeGreen;
        public Color Back_Color = Color.White;




        /// <summary>
        /// Y-axis grid and tick settings. getGridData fills them from the designer values on load,
        /// and SetMajorGridData and SetMinorGridData push them back to the axis.
        /// </summary>
        public Formatting.MajorGrid majorGrid = new Formatting.MajorGrid();
        public Formatting.MajorTickMark majorGridMark = new Formatting.MajorTickMark();
        public Formatting.MinorGrid minorGrid = new Formatting.MinorGrid();
        public Formatting.MinorTickMark minorGridMark = new Formatting.MinorTickMark();




        /// <summary>
        /// X-axis counterparts, applied by Set_X_MajorGridData and Set_X_MinorGridData.
        /// </summary>
        public Formatting.MajorGrid X_majorGrid = new Formatting.MajorGrid();
        public Formatting.MajorTickMark X_majorGridMark = new Formatting.MajorTickMark();
        public Formatting.MinorGrid X_minorGrid = new Formatting.MinorGrid();
        public Formatting.MinorTickMark X_minorGridMark = new Formatting.MinorTickMark();


        /// <summary>
        /// All loaded traces keyed by load order from 0. For traces added by the constructor and
        /// OpenCSV, the key equals the trace's SeriesIndex.
        /// </summary>
        public Dictionary<int, Trace> Traces = new Dictionary<int, Trace>();

        /// <summary>
        /// Set when the file lacks a Marker column. PostPaint then empties and hides the chart, and
        /// MouseMove stops updating the status bar.
        /// </summary>
        bool FormError = false;
        bool FlagMouseDown = false;
        bool FlagMouseMove = false;
        /// <summary>
        /// Nonzero once a marker has been picked up by a move-mode double-click; the next
        /// double-click drops it and resets this.
        /// </summary>
        byte DBLclickTimes = 0;
        /// <summary>
        /// Paint counter that lets PostPaint call SetMarkers on the first paint only; it is clamped
        /// so it never wraps back to 0.
        /// </summary>
        int PostPaintCount = 0;
        /// <summary>
        /// Reference table parsed by inInitializeRef, removeRefRabush and GetRefHeader and plotted
        /// by AssigenRef.
        /// </summary>
        DataTable TBLCompRef = new DataTable();
        int LastWidth = 0;
        int LastHeight = 0;

        string fileCSV;


        string dirCSV;
        string fileNevCSV;
        string strFormat;
        string strEncoding;
  

        /// <summary>
        /// Builds only the controls and leaves CurrentTrace null. Load reads CurrentTrace, so it
        /// must be set before the form is shown.
        /// </summary>
        public Charts()
        {

            InitializeComponent();
        }
        /// <summary>
        /// Reads the CSV into a trace at series index 0 before the controls exist. The same object
        /// becomes both CurrentTrace and OriginTrace, so every in-place edit to it is what
        /// FormClosing saves. If reading fails, the controls are never built and the form closes
        /// itself.
        /// </summary>
        public Charts(System.IO.FileInfo file)
        {
            try
            {
                CurrentTrace = new Trace(file,CSV.GetDataFromCSV(file.FullName), 0);
                CurrentTrace.SeriesIndex = 0;
                OriginTrace = CurrentTrace;
                Traces.Add(0, CurrentTrace);
                InitializeComponent();
            }
            catch
            {
                Close();
            }
        }
        /// <summary>
        /// Handler for the parent's trace menu items, whose Name is a series name. It walks Traces
        /// in order and clears the drawn markers of each non-matching trace it passes. On the match
        /// it makes that trace current, then rebuilds header, points, markers, Y range and limit
        /// lines, and colours the menu with the trace's colour.
        /// </summary>
        private void Trace_click(object sender, EventArgs e)
        {
            // Makes palette-assigned series colours readable through Series.Color before they are
            // copied to the menu.
            chart1.ApplyPaletteColors();
            ToolStripMenuItem temp = (ToolStripMenuItem)sender;

            foreach (var item in Traces)
            {
                if (item.Value.Series.Name == temp.Name)
                {
                    CurrentTrace = item.Value;
                    ((Main)MdiParent).MenuSelectData.ForeColor = CurrentTrace.Series.Color;
                    SetHeader();
                    AssignData();
                    SetMarkers();
                    ScaleChart();
                    DrawLimit();
                    ((Main)MdiParent).MenuSelectData.BackColor = CurrentTrace.Series.Color;
                    return;
                }
                else
                    ClearMarkers(item.Value);
            }
            temp.Checked = true;
        }
        /// <summary>
        /// Reads the two limit boxes on the parent form, validates them, and redraws both limit
        /// lines. An empty box sets its limit to 0 and clears all Y strip lines. A box that does
        /// not parse shows an error, empties the box and returns before any line is drawn.
        /// </summary>
        public void DrawLimit()
        {
            #region Limit1
            try
            {
                if (((Main)MdiParent).Limit.Text != "")
                {
                    try
                    {
                        // Parsing here is only a check; the value is converted below once it
                        // passes.
                        if (((Main)MdiParent).Limit.Text != "-")
                            float.Parse(((Main)MdiParent).Limit.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ((Main)MdiParent).Limit.Text = "";
                        return;
                    }
                    LimitLine = Convert.ToSingle(((Main)MdiParent).Limit.Text);
                }
                else
                {
                    LimitLine = 0;
                    try
                    {
                        chart1.ChartAreas[0].AxisY.StripLines.Clear();
                    }
                    catch { }
                }
            }
            catch { }
            #endregion
            #region Limit2
            try
            {               
                if (((Main)MdiParent).Limit2.Text != "")
                {
                    try
                    {
                        if (((Main)MdiParent).Limit2.Text != "-")
                            float.Parse(((Main)MdiParent).Limit2.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ((Main)MdiParent).Limit2.Text = "";
                        return;
                    }
                    LimitLine2 = Convert.ToSingle(((Main)MdiParent).Limit2.Text);
                }
                else
                {
                    LimitLine2 = 0;
                    try
                    {
                        chart1.ChartAreas[0].AxisY.StripLines.Clear();
                    }
                    catch { }
                }
                // Each call does nothing for a 0 limit. For a set limit it inserts crossing
                // points, redraws and recolours the series.
                DrawLimitLine(LimitLine);
                DrawLimitLine(LimitLine2);
            }
            catch { }
            #endregion
        }
        
        /// <summary>
        /// Rebuilds the parent's trace menu with one coloured item per trace, each followed by a
        /// separator. Items are named after their series so Trace_click can match them, and the
        /// menu's own back colour shows the current trace.
        /// </summary>
        private void AddDataToMenu()
        {
            chart1.ApplyPaletteColors();
            ((Main)MdiParent).MenuSelectData.DropDownItems.Clear();
            foreach (var item in Traces)
            {
                ToolStripMenuItem tr = new ToolStripMenuItem();
                tr.BackColor = item.Value.Series.Color;
                tr.ForeColor = Color.White;
                tr.Name = item.Value.Series.Name;
                tr.Text = item.Value.TraceName;
                tr.Font = new Font(FontFamily.GenericSerif, 10);
                tr.Click += new EventHandler(Trace_click);
                ((Main)MdiParent).MenuSelectData.DropDownItems.Add(tr);
                ToolStripSeparator l = new ToolStripSeparator();
                ((Main)MdiParent).MenuSelectData.DropDownItems.Add(l);
            }
            ((Main)MdiParent).MenuSelectData.BackColor = CurrentTrace.Series.Color;
        }
        /// <summary>
        /// Adds a legend with the given text colour and name.
        /// </summary>
        private void AddLegend(Color color,string name)
        {
            Legend l1 = new Legend();
            l1.ForeColor = color;
            l1.Name = name;
            chart1.Legends.Add(l1);
        }
        public void SplitData()
        {

        }
        /// <summary>
        /// Rebuilds the chart titles from CurrentTrace.Header. Every existing title is blanked
        /// first, including the marker list, until PrintMarkers refills it. The main title shows
        /// the mode, with the scale in brackets for other modes. Each header entry then becomes a
        /// small title placed by hand below the plot. A missing key ends the method through the
        /// outer catch.
        /// </summary>
        private void SetHeader()
        {
            try
            {
                foreach (var item in chart1.Titles)
                {
                    item.Text = "";
                }
                // Cable loss, RTLS and VSWR show the mode alone. A Mode of DTF with a Scale of
                // VSWR gives "DTF(VSWR)".
                if (CurrentTrace.Header["Mode:"].ToLower() == "cable loss")
                    chart1.Titles["Header"].Text = CurrentTrace.Header["Mode:"];
                else if (CurrentTrace.Header["Mode:"].ToLower() == "rtls")
                    chart1.Titles["Header"].Text = CurrentTrace.Header["Mode:"];
                else if (CurrentTrace.Header["Mode:"].ToLower() == "vswr")
                    chart1.Titles["Header"].Text = CurrentTrace.Header["Mode:"];
                else
                {
                    // The Scale header entry wins when present; otherwise the trace's derived
                    // graphScale fills the brackets.
                    if (CurrentTrace.findHeader("Scale:").Key!=null)                       
                    {
                        chart1.Titles["Header"].Text = CurrentTrace.Header["Mode:"] + "(" + CurrentTrace.Header["Scale:"] +")" ;
                    }
                        
                    else
                    {
                        chart1.Titles["Header"].Text = CurrentTrace.Header["Mode:"] + "(" + CurrentTrace.graphScale + ")";
                    }
                        
                }
                chart1.Controls.Clear();

                // Column X positions and starting Y positions, in percent of the chart, for the
                // header grid. Each column holds three entries, and each entry sits 2 percent
                // lower than the one before.
                float LX = 5;
                int LY = 25;
                int RY = 37;
                int RYY = 55;
                int RYYY = 77;
                int LYY = 5;
                float LYHeight = 88;
                int RYHeight = 88;
                int RYYHeight = 88;
                int RYYYHeight = 88;
                int RYYYYHeight = 88;
                int LYYHeight = 94;

                for (int i = 0; i < CurrentTrace.Header.Count; i++)
                {
                    Title title = new Title(CurrentTrace.Header.ElementAt(i).Key + " " + CurrentTrace.Header.ElementAt(i).Value);

                    title.Name = CurrentTrace.Header.ElementAt(i).Key;
                    title.Docking = Docking.Bottom;
                    title.Alignment = ContentAlignment.BottomLeft;
                    title.Font = new System.Drawing.Font(new System.Drawing.FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 7.5F, System.Drawing.FontStyle.Regular);
                    title.Position.Auto = false;
                    // Entries 0 to 2 go at X 5, 3 to 5 at X 25, 6 to 8 at 37, 9 to 11 at 55, 12 to
                    // 14 at 77, and 15 to 17 back at X 5 starting from Y 94. With seven entries,
                    // entry 6 lands at (37, 88). Entries past 17 get no explicit position.
                    if (i <= 2)
                    {
                        ElementPosition pos = new ElementPosition();
                        pos.X = LX;
                        pos.Y = LYHeight;
                        LYHeight = LYHeight + 2;
                        title.Position = pos;
                    }
                    else if (i <= 5)
                    {
                        ElementPosition pos = new ElementPosition();
                        pos.X = LY;
                        pos.Y = RYHeight;
                        RYHeight = RYHeight + 2;
                        title.Position = pos;
                    }
                    else if (i <= 8)
                    {
                        ElementPosition pos = new ElementPosition();
                        pos.X = RY;
                        pos.Y = RYYHeight;
                        RYYHeight = RYYHeight + 2;
                        title.Position = pos;
                    }
                    else if (i <= 11)
                    {
                        ElementPosition pos = new ElementPosition();
                        pos.X = RYY;
                        pos.Y = RYYYHeight;
                        RYYYHeight = RYYYHeight + 2;
                        title.Position = pos;
                    }
                    else if (i <= 14)
                    {
                        ElementPosition pos = new ElementPosition();
                        pos.X = RYYY;
                        pos.Y = RYYYYHeight;
                        RYYYYHeight = RYYYYHeight + 2;
                        title.Position = pos;
                    }
                    else if (i <= 17)
                    {
                        ElementPosition pos = new ElementPosition();
                        pos.X = LYY;
                        pos.Y = LYYHeight;
                        LYYHeight = LYYHeight + 2;
                        title.Position = pos;
                    }


                    // Titles from an earlier call keep their names, so Add fails on a repeat and
                    // the catch replaces the old title by name instead.
                    try
                    {
                        chart1.Titles.Add(title);
                    }
                    catch
                    {
                        chart1.Titles[CurrentTrace.Header.ElementAt(i).Key] = title;
                    }

                }

            }
            catch { }
        }
        /// <summary>
        /// Returns the loaded trace whose FileName equals the given path exactly, or null; OpenCSV
        /// uses this to skip files already shown.
        /// </summary>
        public Trace FindTrace(string filename)
        {
            foreach(var item in Traces)
            {
                if(item.Value.FileName==filename) return item.Value;
            }
            return null;
        }
        /// <summary>
        /// Codes 0 to 5 map to dash style names. Clearing first keeps repeated loads from hitting
        /// duplicate keys.
        /// </summary>
        private void AddStyles()
        {
            ChartLineStyles.Clear();
            ChartLineStyles.Add(0, ChartDashStyle.NotSet.ToString());
            ChartLineStyles.Add(1, ChartDashStyle.Dash.ToString());
            ChartLineStyles.Add(2, ChartDashStyle.DashDot.ToString());
            ChartLineStyles.Add(3, ChartDashStyle.DashDotDot.ToString());
            ChartLineStyles.Add(4, ChartDashStyle.Dot.ToString());
            ChartLineStyles.Add(5, ChartDashStyle.Solid.ToString());
        }
        /// <summary>
        /// Codes 0 to 3 map to tick mark styles; the SortedDictionary orders them by code whatever
        /// the add order.
        /// </summary>
        private void AddTickStyles()
        {
            TickMarkStyles.Clear();
            TickMarkStyles.Add(1, TickMarkStyle.OutsideArea.ToString());
            TickMarkStyles.Add(3, TickMarkStyle.AcrossAxis.ToString());
            TickMarkStyles.Add(2, TickMarkStyle.InsideArea.ToString());
            TickMarkStyles.Add(0, TickMarkStyle.None.ToString());
        }
        /// <summary>
        /// Pushes the stored major grid and tick mark settings onto the Y axis. The Get methods
        /// below do the reverse, so the fields can be edited and reapplied here.
        /// </summary>
        public void SetMajorGridData()
        {
            chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = majorGrid.Enable;
            chart1.ChartAreas[0].AxisY.MajorGrid.Interval = majorGrid.Interval;
            chart1.ChartAreas[0].AxisY.MajorGrid.IntervalOffset = majorGrid.IntervalOffSet;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = majorGrid.LineColor;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = majorGrid.LineDashStyle;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineWidth = majorGrid.LineWidth;


            chart1.ChartAreas[0].AxisY.MajorTickMark.Enabled = majorGridMark.Enable;
            chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = majorGridMark.Interval;
            chart1.ChartAreas[0].AxisY.MajorTickMark.IntervalOffset = majorGridMark.IntervalOffSet;
            chart1.ChartAreas[0].AxisY.MajorTickMark.LineColor = majorGridMark.LineColor;
            chart1.ChartAreas[0].AxisY.MajorTickMark.LineDashStyle = majorGridMark.LineDashStyle;
            chart1.ChartAreas[0].AxisY.MajorTickMark.LineWidth = majorGridMark.LineWidth;
            chart1.ChartAreas[0].AxisY.MajorTickMark.Size = majorGridMark.Size;
            chart1.ChartAreas[0].AxisY.MajorTickMark.TickMarkStyle = majorGridMark.tickMarkStyle;


        }
        /// <summary>
        /// Same as SetMajorGridData for the Y-axis minor grid and minor tick marks.
        /// </summary>
        public void SetMinorGridData()
        {
            chart1.ChartAreas[0].AxisY.MinorGrid.Enabled = minorGrid.Enable;
            chart1.ChartAreas[0].AxisY.MinorGrid.Interval = minorGrid.Interval;
            chart1.ChartAreas[0].AxisY.MinorGrid.IntervalOffset = minorGrid.IntervalOffSet;
            chart1.ChartAreas[0].AxisY.MinorGrid.LineColor = minorGrid.LineColor;
            chart1.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = minorGrid.LineDashStyle;
            chart1.ChartAreas[0].AxisY.MinorGrid.LineWidth = minorGrid.LineWidth;

            chart1.ChartAreas[0].AxisY.MinorTickMark.Enabled = minorGridMark.Enable;
            chart1.ChartAreas[0].AxisY.MinorTickMark.Interval = minorGridMark.Interval;
            chart1.ChartAreas[0].AxisY.MinorTickMark.IntervalOffset = minorGridMark.IntervalOffSet;
            chart1.ChartAreas[0].AxisY.MinorTickMark.LineColor = minorGridMark.LineColor;
            chart1.ChartAreas[0].AxisY.MinorTickMark.LineDashStyle = minorGridMark.LineDashStyle;
            chart1.ChartAreas[0].AxisY.MinorTickMark.LineWidth = minorGridMark.LineWidth;
            chart1.ChartAreas[0].AxisY.MinorTickMark.Size = minorGridMark.Size;
            chart1.ChartAreas[0].AxisY.MinorTickMark.TickMarkStyle = minorGridMark.tickMarkStyle;

        }
        /// <summary>
        /// X-axis counterpart of SetMajorGridData, using the X_ fields.
        /// </summary>
        public void Set_X_MajorGridData()
        {
            chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = X_majorGrid.Enable;
            chart1.ChartAreas[0].AxisX.MajorGrid.Interval = X_majorGrid.Interval;
            chart1.ChartAreas[0].AxisX.MajorGrid.IntervalOffset = X_majorGrid.IntervalOffSet;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = X_majorGrid.LineColor;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = X_majorGrid.LineDashStyle;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineWidth = X_majorGrid.LineWidth;


            chart1.ChartAreas[0].AxisX.MajorTickMark.Enabled = X_majorGridMark.Enable;
            chart1.ChartAreas[0].AxisX.MajorTickMark.Interval = X_majorGridMark.Interval;
            chart1.ChartAreas[0].AxisX.MajorTickMark.IntervalOffset = X_majorGridMark.IntervalOffSet;
            chart1.ChartAreas[0].AxisX.MajorTickMark.LineColor = X_majorGridMark.LineColor;
            chart1.ChartAreas[0].AxisX.MajorTickMark.LineDashStyle = X_majorGridMark.LineDashStyle;
            chart1.ChartAreas[0].AxisX.MajorTickMark.LineWidth = X_majorGridMark.LineWidth;
            chart1.ChartAreas[0].AxisX.MajorTickMark.Size = X_majorGridMark.Size;
            chart1.ChartAreas[0].AxisX.MajorTickMark.TickMarkStyle = X_majorGridMark.tickMarkStyle;


        }
        /// <summary>
        /// X-axis counterpart of SetMinorGridData.
        /// </summary>
        public void Set_X_MinorGridData()
        {
            chart1.ChartAreas[0].AxisX.MinorGrid.Enabled = X_minorGrid.Enable;
            chart1.ChartAreas[0].AxisX.MinorGrid.Interval = X_minorGrid.Interval;
            chart1.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = X_minorGrid.IntervalOffSet;
            chart1.ChartAreas[0].AxisX.MinorGrid.LineColor = X_minorGrid.LineColor;
            chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = X_minorGrid.LineDashStyle;
            chart1.ChartAreas[0].AxisX.MinorGrid.LineWidth = X_minorGrid.LineWidth;

            chart1.ChartAreas[0].AxisX.MinorTickMark.Enabled = X_minorGridMark.Enable;
            chart1.ChartAreas[0].AxisX.MinorTickMark.Interval = X_minorGridMark.Interval;
            chart1.ChartAreas[0].AxisX.MinorTickMark.IntervalOffset = X_minorGridMark.IntervalOffSet;
            chart1.ChartAreas[0].AxisX.MinorTickMark.LineColor = X_minorGridMark.LineColor;
            chart1.ChartAreas[0].AxisX.MinorTickMark.LineDashStyle = X_minorGridMark.LineDashStyle;
            chart1.ChartAreas[0].AxisX.MinorTickMark.LineWidth = X_minorGridMark.LineWidth;
            chart1.ChartAreas[0].AxisX.MinorTickMark.Size = X_minorGridMark.Size;
            chart1.ChartAreas[0].AxisX.MinorTickMark.TickMarkStyle = X_minorGridMark.tickMarkStyle;

        }
        /// <summary>
        /// Copies the Y-axis major grid and tick settings into majorGrid and majorGridMark.
        /// </summary>
        private void GetMajorGridData()
        {
            majorGrid.Enable = chart1.ChartAreas[0].AxisY.MajorGrid.Enabled;
            majorGrid.Interval = chart1.ChartAreas[0].AxisY.MajorGrid.Interval;
            majorGrid.IntervalOffSet = chart1.ChartAreas[0].AxisY.MajorGrid.IntervalOffset;
            majorGrid.LineColor = chart1.ChartAreas[0].AxisY.MajorGrid.LineColor;
            majorGrid.LineDashStyle = chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle;
            majorGrid.LineWidth = chart1.ChartAreas[0].AxisY.MajorGrid.LineWidth;

            majorGridMark.Enable = chart1.ChartAreas[0].AxisY.MajorTickMark.Enabled;
            majorGridMark.Interval = chart1.ChartAreas[0].AxisY.MajorTickMark.Interval;
            majorGridMark.IntervalOffSet = chart1.ChartAreas[0].AxisY.MajorTickMark.IntervalOffset;
            majorGridMark.LineColor = chart1.ChartAreas[0].AxisY.MajorTickMark.LineColor;
            majorGridMark.LineDashStyle = chart1.ChartAreas[0].AxisY.MajorTickMark.LineDashStyle;
            majorGridMark.LineWidth = chart1.ChartAreas[0].AxisY.MajorTickMark.LineWidth;
            majorGridMark.Size = chart1.ChartAreas[0].AxisY.MajorTickMark.Size;
            majorGridMark.tickMarkStyle = chart1.ChartAreas[0].AxisY.MajorTickMark.TickMarkStyle;

        }
        /// <summary>
        /// Copies the Y-axis minor grid and tick settings into minorGrid and minorGridMark.
        /// </summary>
        private void GetMinorGridData()
        {
            minorGrid.Enable = chart1.ChartAreas[0].AxisY.MinorGrid.Enabled;
            minorGrid.Interval = chart1.ChartAreas[0].AxisY.MinorGrid.Interval;
            minorGrid.IntervalOffSet = chart1.ChartAreas[0].AxisY.MinorGrid.IntervalOffset;
            minorGrid.LineColor = chart1.ChartAreas[0].AxisY.MinorGrid.LineColor;
            minorGrid.LineDashStyle = chart1.ChartAreas[0].AxisY.MinorGrid.LineDashStyle;
            minorGrid.LineWidth = chart1.ChartAreas[0].AxisY.MinorGrid.LineWidth;

            minorGridMark.Enable = chart1.ChartAreas[0].AxisY.MinorTickMark.Enabled;
            minorGridMark.Interval = chart1.ChartAreas[0].AxisY.MinorTickMark.Interval;
            minorGridMark.IntervalOffSet = chart1.ChartAreas[0].AxisY.MinorTickMark.IntervalOffset;
            minorGridMark.LineColor = chart1.ChartAreas[0].AxisY.MinorTickMark.LineColor;
            minorGridMark.LineDashStyle = chart1.ChartAreas[0].AxisY.MinorTickMark.LineDashStyle;
            minorGridMark.LineWidth = chart1.ChartAreas[0].AxisY.MinorTickMark.LineWidth;
            minorGridMark.Size = chart1.ChartAreas[0].AxisY.MinorTickMark.Size;
            minorGridMark.tickMarkStyle = chart1.ChartAreas[0].AxisY.MinorTickMark.TickMarkStyle;

        }
        /// <summary>
        /// Copies the X-axis major grid and tick settings into the X_major fields.
        /// </summary>
        private void Get_X_MajorGridData()
        {
            X_majorGrid.Enable = chart1.ChartAreas[0].AxisX.MajorGrid.Enabled;
            X_majorGrid.Interval = chart1.ChartAreas[0].AxisX.MajorGrid.Interval;
            X_majorGrid.IntervalOffSet = chart1.ChartAreas[0].AxisX.MajorGrid.IntervalOffset;
            X_majorGrid.LineColor = chart1.ChartAreas[0].AxisX.MajorGrid.LineColor;
            X_majorGrid.LineDashStyle = chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle;
            X_majorGrid.LineWidth = chart1.ChartAreas[0].AxisX.MajorGrid.LineWidth;

            X_majorGridMark.Enable = chart1.ChartAreas[0].AxisX.MajorTickMark.Enabled;
            X_majorGridMark.Interval = chart1.ChartAreas[0].AxisX.MajorTickMark.Interval;
            X_majorGridMark.IntervalOffSet = chart1.ChartAreas[0].AxisX.MajorTickMark.IntervalOffset;
            X_majorGridMark.LineColor = chart1.ChartAreas[0].AxisX.MajorTickMark.LineColor;
            X_majorGridMark.LineDashStyle = chart1.ChartAreas[0].AxisX.MajorTickMark.LineDashStyle;
            X_majorGridMark.LineWidth = chart1.ChartAreas[0].AxisX.MajorTickMark.LineWidth;
            X_majorGridMark.Size = chart1.ChartAreas[0].AxisX.MajorTickMark.Size;
            X_majorGridMark.tickMarkStyle = chart1.ChartAreas[0].AxisX.MajorTickMark.TickMarkStyle;

        }
        /// <summary>
        /// Copies the X-axis minor grid and tick settings into the X_minor fields.
        /// </summary>
        private void Get_X_MinorGridData()
        {
            X_minorGrid.Enable = chart1.ChartAreas[0].AxisX.MinorGrid.Enabled;
            X_minorGrid.Interval = chart1.ChartAreas[0].AxisX.MinorGrid.Interval;
            X_minorGrid.IntervalOffSet = chart1.ChartAreas[0].AxisX.MinorGrid.IntervalOffset;
            X_minorGrid.LineColor = chart1.ChartAreas[0].AxisX.MinorGrid.LineColor;
            X_minorGrid.LineDashStyle = chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle;
            X_minorGrid.LineWidth = chart1.ChartAreas[0].AxisX.MinorGrid.LineWidth;

            X_minorGridMark.Enable = chart1.ChartAreas[0].AxisX.MinorTickMark.Enabled;
            X_minorGridMark.Interval = chart1.ChartAreas[0].AxisX.MinorTickMark.Interval;
            X_minorGridMark.IntervalOffSet = chart1.ChartAreas[0].AxisX.MinorTickMark.IntervalOffset;
            X_minorGridMark.LineColor = chart1.ChartAreas[0].AxisX.MinorTickMark.LineColor;
            X_minorGridMark.LineDashStyle = chart1.ChartAreas[0].AxisX.MinorTickMark.LineDashStyle;
            X_minorGridMark.LineWidth = chart1.ChartAreas[0].AxisX.MinorTickMark.LineWidth;
            X_minorGridMark.Size = chart1.ChartAreas[0].AxisX.MinorTickMark.Size;
            X_minorGridMark.tickMarkStyle = chart1.ChartAreas[0].AxisX.MinorTickMark.TickMarkStyle;

        }
        /// <summary>
        /// Snapshots all four grid groups from the chart, so the stored settings start equal to the
        /// designer values.
        /// </summary>
        private void getGridData()
        {
            GetMajorGridData();
            GetMinorGridData();
            Get_X_MajorGridData();
            Get_X_MinorGridData();

        }
        /// <summary>
        /// Order matters here. ChangeScale sets the Y range from the header before points are
        /// added. CurrentTrace.Series must be linked to series 0 before AddDataToMenu and the
        /// parent menu read its colour. ScaleChart then re-applies Y_Min and Y_Max, and changeScale
        /// syncs the VSWR and return-loss check marks.
        /// </summary>
        private void Charts_Load(object sender, EventArgs e)
        {

            ChangeScale();
            AddTickStyles();
            AddStyles();
            SetHeader();
            this.Text = CurrentTrace.FileName;
            AssignData();
            CurrentTrace.Series = chart1.Series[0];
            SetMarkers();
            AddDataToMenu();
            ((Main)MdiParent).MenuSelectData.ForeColor = CurrentTrace.Series.Color;
            ScaleChart();
            getGridData();
            changeScale();
        }
        /// <summary>
        /// NaN as minimum and maximum hands the Y range back to the chart's automatic scaling.
        /// </summary>
        public void ScaleChart()
        {
            if (Auto_Scale)
            {
                chart1.ChartAreas[0].AxisY.Minimum = double.NaN;
                chart1.ChartAreas[0].AxisY.Maximum = double.NaN;
            }
            else
            {
                chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
            }
        }
        /// <summary>
        /// Removes the limit lines and rebuilds every series from its table, which also drops any
        /// red or yellow point colours. It then reapplies header titles, markers and the trace
        /// menu. Limit lines are not redrawn here, so callers follow with DrawLimit or
        /// AddStripLine.
        /// </summary>
        public void RefreshChart()
        {
            try
            {
                chart1.ChartAreas[0].AxisY.StripLines.Clear();
            }
            catch { }

            AssignData();
            SetHeader();
            SetMarkers();
            AddDataToMenu();

        }
        /// <summary>
        /// Copies each trace's table into the series at its SeriesIndex, with column 0 as X and
        /// column 1 as Y. Row order is kept, so row i of the table is point i of the series, which
        /// the marker lookups depend on. Any failure stops the remaining traces without a message.
        /// </summary>
        private void AssignData()
        {
            try
            {
                foreach (var item in Traces)
                {
                    chart1.Series[item.Value.SeriesIndex].Points.Clear();
                    foreach (DataRow item2 in item.Value.Points.Rows)
                    chart1.Series[item.Value.SeriesIndex].Points.AddXY(Convert.ToDouble(item2[0]), Convert.ToDouble(item2[1]));
                }
            }
            catch { }
        }
        /// <summary>
        /// Single-trace version used when a trace is imported. It has no catch, so conversion
        /// errors reach the caller.
        /// </summary>
        private void AssignData(Trace trace)
        {
            chart1.Series[trace.SeriesIndex].Points.Clear();
            foreach (DataRow item2 in trace.Points.Rows)
                chart1.Series[trace.SeriesIndex].Points.AddXY(Convert.ToDouble(item2[0]), Convert.ToDouble(item2[1]));
        }
        /// <summary>
        /// For a nonzero limit, inserts a point into every trace's table wherever two neighbouring
        /// rows straddle the limit, so the curve meets the line at an exact data point. It then
        /// redraws and colours the points at or above the limits. The inserted rows stay in the
        /// tables, so they become part of the saved data and of later lookups.
        /// </summary>
        public void DrawLimitLine(float limitvalue)
        {
            if (limitvalue == 0)
                return;
            RefreshChart();
            foreach (var trace in Traces)
            {
                // Rows.Count is read on each pass, so the loop covers rows inserted during it. An
                // inserted row equals the limit exactly, and the strict comparisons never treat it
                // as a new crossing.
                for (int i = 0; i < trace.Value.Points.Rows.Count - 1; i++)
                {
                    float tempFreq = Convert.ToSingle(trace.Value.Points.Rows[i][0]);
                    float tempFreqp1 = Convert.ToSingle(trace.Value.Points.Rows[i + 1][0]);
                    float PowerdB = Convert.ToSingle(trace.Value.Points.Rows[i][1]);
                    float PowerdBp1 = Convert.ToSingle(trace.Value.Points.Rows[i + 1][1]);
                    if (PowerdB < limitvalue && PowerdBp1 > limitvalue)
                    {
                        int rownum = i + 1;
                        // Linear interpolation of X at the limit. Rows (100, -10) and (200, -20)
                        // with limit -15 give 100*5/10 + 200*(-5)/(-10) = 50 + 100 = 150, inserted
                        // as (150, -15).
                        double TempX = (tempFreq * (limitvalue - PowerdBp1) / (PowerdB - PowerdBp1)) + (tempFreqp1 * (limitvalue - PowerdB) / (PowerdBp1 - PowerdB));
                        DataRow newrow = trace.Value.Points.NewRow();
                        newrow[0] = Math.Round(TempX, 2);
                        newrow[1] = limitvalue;
                        trace.Value.Points.Rows.InsertAt(newrow, rownum);
                    }
                    else if (PowerdB > limitvalue && PowerdBp1 < limitvalue)
                    {
                        int rownum = i + 1;
                        // Same interpolation for a segment falling through the limit; the formula
                        // is symmetric in the two rows.
                        double TempX = (tempFreq * (limitvalue - PowerdBp1) / (PowerdB - PowerdBp1)) + (tempFreqp1 * (limitvalue - PowerdB) / (PowerdBp1 - PowerdB));
                        DataRow newrow = trace.Value.Points.NewRow();
                        newrow[0] = Math.Round(TempX, 2);
                        newrow[1] = limitvalue;
                        trace.Value.Points.Rows.InsertAt(newrow, rownum);
                    }
                }
            }
            // Redraws from the updated tables, then adds back the strip lines that RefreshChart
            // removed.
            RefreshChart();
            AddStripLine();
            foreach (var trace in Traces)
            {
                for (int i = 0; i < chart1.Series[trace.Value.SeriesIndex].Points.Count; i++)
                {
                    // Each check reads Points[i + 1] once its earlier parts hold. At the last
                    // point that index does not exist, and the empty catch skips the rest of that
                    // pass.
                    try
                    {
                        // When LimitLine is the higher line or the only one, yellow for LimitLine2
                        // is painted first and red for LimitLine after it, so red ends on top. The
                        // next block reverses the order when LimitLine2 is higher, so the higher
                        // line's colour always wins.
                        if (LimitLine2 == 0 || LimitLine >= LimitLine2)
                        {
                            // A segment ending exactly on the limit, such as an interpolated
                            // point, is coloured at both ends. One starting on it colours only its
                            // far end, and a segment wholly above colours both ends.
                            if (LimitLine2 != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] >= LimitLine2 && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] == LimitLine2)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Yellow;
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Yellow;
                            }
                            else if (LimitLine2 != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] == LimitLine2 && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] >= LimitLine2)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Yellow;
                            }
                            else if (LimitLine2 != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] > LimitLine2)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Yellow;
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Yellow;
                            }
                            if (LimitLine != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] >= LimitLine && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] == LimitLine)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Red;
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Red;
                            }
                            // A segment falling from above to the limit or below colours only its
                            // start point, leaving the part below in the series colour.
                            if (LimitLine != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] >= LimitLine && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] <= LimitLine)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Red;
                            }
                            else if (LimitLine != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] == LimitLine && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] >= LimitLine)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Red;
                            }
                            else if (LimitLine != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] > LimitLine)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Red;
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Red;
                            }
                        }
                        // Here LimitLine2 is the higher line or LimitLine is unset, so red is
                        // painted first and yellow over it.
                        if (LimitLine == 0 || LimitLine2 >= LimitLine)
                        {
                            if (LimitLine != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] >= LimitLine && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] == LimitLine)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Red;
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Red;
                            }
                            else if (LimitLine != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] == LimitLine && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] >= LimitLine)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Red;
                            }
                            else if (LimitLine != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] > LimitLine)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Red;
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Red;
                            }
                            if (LimitLine2 != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] >= LimitLine2 && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] == LimitLine2)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Yellow;
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Yellow;
                            }
                            if (LimitLine2 != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] >= LimitLine2 && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] <= LimitLine2)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Yellow;
                            }
                            else if (LimitLine2 != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] == LimitLine2 && chart1.Series[trace.Value.SeriesIndex].Points[i + 1].YValues[0] >= LimitLine2)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Yellow;
                            }
                            else if (LimitLine2 != 0 && chart1.Series[trace.Value.SeriesIndex].Points[i].YValues[0] > LimitLine2)
                            {
                                chart1.Series[trace.Value.SeriesIndex].Points[i].Color = Color.Yellow;
                                chart1.Series[trace.Value.SeriesIndex].Points[i + 1].Color = Color.Yellow;
                            }
                        }

                    }
                    catch { }


                }
            }


        }
        /// <summary>
        /// Draws the current trace's markers without clearing first. A missing "Marker" column is
        /// reported as a wrong file format and sets FormError, which makes the next paint blank the
        /// chart. Other errors are shown as they are.
        /// </summary>
        public void SetMarkers()
        {
            try
            {
                PrintMarkers(false);
            }
            catch (Exception g)
            {
                if (g.Message.Contains("Column 'Marker' does not belong to table"))
                {
                    FormError = true;
                    MessageBox.Show("Wrong file Format");
                }
                else
                {
                    MessageBox.Show(g.Message);
                }
            }
        }
        /// <summary>
        /// Builds the hover text "x,y" for a data point and records that point in PxVal and PyVal.
        /// For a marked point, a label of "M3" gives PointKey 2, its zero-based position among the
        /// markers. Unlabelled points leave PointKey unchanged.
        /// </summary>
        private void chart1_GetToolTipText(object sender, ToolTipEventArgs e)
        {

            if (e.HitTestResult.Series != null && e.HitTestResult.PointIndex != -1)
            {
                PxVal = Math.Round(e.HitTestResult.Series.Points[e.HitTestResult.PointIndex].XValue, 3);
                PyVal = Math.Round(e.HitTestResult.Series.Points[e.HitTestResult.PointIndex].YValues[0], 3);
                e.Text = PxVal.ToString() + "," + PyVal.ToString();
                if (e.HitTestResult.Series.Points[e.HitTestResult.PointIndex].Label != "")
                    PointKey = Convert.ToInt32(e.HitTestResult.Series.Points[e.HitTestResult.PointIndex].Label.Remove(0, 1)) - 1;
            }
        }
        /// <summary>
        /// Removes the circle and label from each marker point of the given trace. Points are
        /// matched against the current trace's table and series. A marker that no longer matches is
        /// skipped or ends in the catch, and the loop continues.
        /// </summary>
        public void ClearMarkers(Trace trac)
        {
            foreach (var item in trac.Markers)
            {
                DataPoint DParr = new DataPoint();
                try
                {
                    DataPoint Marker = new DataPoint(item.Value.Values.ElementAt(0).XValue, item.Value.Values.ElementAt(0).YValues[0]);
                    Dictionary<int, float> pointIndex = GetPointValue(Marker);
                    PointIndex2 = pointIndex.ElementAt(0).Key;
                    if (PointIndex2 == -1) continue;
                    DParr = chart1.Series[CurrentTrace.SeriesIndex].Points[PointIndex2];
                    if (DParr != null)
                    {
                        DParr.MarkerStyle = MarkerStyle.None;
                        DParr.Label = "";
                    }
                }
                catch
                {
                }
            }


            chart1.Series[CurrentTrace.SeriesIndex].Points.Invalidate();
        }
        /// <summary>
        /// Renumbers markers 1 to n in the dictionary's enumeration order, working from a copy
        /// because the original is cleared. Keys 1, 3 and 4 left after a delete become 1, 2 and 3,
        /// so labels and GetMarkerName stay compact.
        /// </summary>
        private void ArrangMarkers()
        {
            Dictionary<int, Dictionary<float, DataPoint>> tempMarkersList = new Dictionary<int, Dictionary<float, DataPoint>>(CurrentTrace.Markers);
            CurrentTrace.Markers.Clear();
            int num = 0;
            foreach (var mark in tempMarkersList)
            {
                num++;
                CurrentTrace.Markers.Add(num, mark.Value);
            }
        }
        /// <summary>
        /// Redraws every marker of the current trace. It clears the marker title and X strip lines,
        /// optionally unstyles old marker points, and renumbers. Then for each marker it styles its
        /// point, labels it "M&lt;n&gt;", appends a padded entry to the Markers title and adds a
        /// dotted vertical line at its X.
        /// </summary>
        private void PrintMarkers(bool clearr)
        {
            chart1.Titles["Markers"].Text = "";
            if(clearr)
                ClearMarkers(CurrentTrace);
            ArrangMarkers();

            // X strip lines hold only marker lines, so clearing them removes every old marker
            // line.
            chart1.ChartAreas[0].AxisX.StripLines.Clear();
            chart1.Series[CurrentTrace.SeriesIndex].Points.Invalidate();
            if (CurrentTrace.Markers == null) return;
            try
            {
                chart1.ChartAreas[0].AxisX.StripLines.Clear();
            }
            catch
            {

            }
            foreach (var item in CurrentTrace.Markers)
            {
                DataPoint DParr = new DataPoint();
                try
                {
                    // Each marker holds one entry. Its stored X and Y are looked up again in the
                    // table to find the live series point.
                    DataPoint Marker = new DataPoint(item.Value.Values.ElementAt(0).XValue, item.Value.Values.ElementAt(0).YValues[0]);
                    Dictionary<int, float> pointIndex = GetPointValue(Marker);
                    PointIndex2 = pointIndex.ElementAt(0).Key;
                    if (PointIndex2 == -1) continue;
                    DParr = chart1.Series[CurrentTrace.SeriesIndex].Points[PointIndex2];
                    if (DParr != null)
                    {
                        DParr.MarkerStyle = MarkerStyle.Circle;
                        DParr.MarkerSize = 15;
                        DParr.LabelForeColor = System.Drawing.Color.Chocolate;
                        DParr.Label = "M" + item.Key;
                        // Marker 2 at (150, -15) gives "M2: (150 <Unit>,-15)", padded to 26
                        // characters so entries line up in the title.
                        string m = "M" + item.Key + ": (" + DParr.XValue + " " + Unit + "," + DParr.YValues[0] + ")";
                        m = m.PadRight(26, ' ');
                        chart1.Titles["Markers"].Text = chart1.Titles["Markers"].Text + " " + m;
                        StripLine st = new StripLine();
                        // The tag records which marker the strip line belongs to.
                        st.Tag = "M" + item.Key;
                        st.BorderColor = System.Drawing.Color.Red;
                        st.IntervalOffset = DParr.XValue;
                        st.BorderDashStyle = ChartDashStyle.Dot;
                        chart1.ChartAreas[0].AxisX.StripLines.Add(st);
                    }
                }
                catch
                {
                }
            }


            chart1.Series[CurrentTrace.SeriesIndex].Points.Invalidate();
            chart1.Invalidate();
        }
        /// <summary>
        /// Removes all horizontal strip lines, which here are the limit lines.
        /// </summary>
        private void ClearStripLines()
        {
            try
            {
                chart1.ChartAreas[0].AxisY.StripLines.Clear();
            }
            catch { }
        }
        /// <summary>
        /// Replaces the Y strip lines with one red line per nonzero limit; IntervalOffset places
        /// each line at that Y value.
        /// </summary>
        private void AddStripLine()
        {
            try
            {
                chart1.ChartAreas[0].AxisY.StripLines.Clear();
            }
            catch { }
            if (LimitLine != 0)
            {
                StripLine st = new StripLine();
                st.BorderColor = System.Drawing.Color.Red;
                st.IntervalOffset = LimitLine;
                chart1.ChartAreas[0].AxisY.StripLines.Add(st);
            }
            if (LimitLine2 != 0)
            {
                StripLine st = new StripLine();
                st.BorderColor = System.Drawing.Color.Red;
                st.IntervalOffset = LimitLine2;
                chart1.ChartAreas[0].AxisY.StripLines.Add(st);
            }
        }
        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Returns the next marker number: 1 when none exist, else one past the highest key. Keys
        /// 1, 2 and 5 give 6; after ArrangMarkers the keys are 1 to n, so it returns n + 1.
        /// </summary>
        private int GetMarkerName()
        {
            if (CurrentTrace.Markers.Count == 0)
                return 1;
            else
            {
                int[] d = CurrentTrace.Markers.Keys.ToArray<int>();
                Array.Sort(d);
                int lastone = d[d.Length - 1];
                return lastone + 1;
            }
        }
        /// <summary>
        /// Adds a marker at the table row with exactly these X and Y, only while the parent's
        /// marker mode is on. A point that already carries a marker is left alone. Otherwise the
        /// marker gets the next number, stored under the row's X, and all markers are redrawn.
        /// </summary>
        private void EditMarker(double MarkerX, double MarkerY)
        {
            if (((Main)MdiParent).CmdMarkers.Checked)
            {
                DataPoint DP = new DataPoint();
                DataPoint MarkerPoint = new DataPoint(MarkerX, MarkerY);
                Dictionary<int, float> pointIndex = GetPointValue(MarkerPoint);
                PointIndex2 = pointIndex.ElementAt(0).Key;
                if (PointIndex2 == -1)
                {
                    return;
                }
                DP = chart1.Series[CurrentTrace.SeriesIndex].Points[PointIndex2];
                int findingDP = FindMarkers(MarkerPoint);
                if (findingDP == -1)
                {
                    Dictionary<float, DataPoint> dictval = new Dictionary<float, DataPoint>();
                    dictval.Add(pointIndex.ElementAt(0).Value, DP);
                    CurrentTrace.Markers.Add(GetMarkerName(), dictval);
                    PrintMarkers(true);
                }
            }
        }
        /// <summary>
        /// Marks the point with the largest Y in the current trace, refusing once MerkersLimit
        /// markers exist.
        /// </summary>
        private void MnuMaxMarker_Click(object sender, EventArgs e)
        {
            if (CurrentTrace.Markers.Count >= MerkersLimit)
            {
                MessageBox.Show("max markers = " + MerkersLimit + " please remove a Marker", "stop", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            GetMaxMinValue();
            xVal = Convert.ToDouble(DrMaxValue[0][CurrentTrace.X_Col_name]);
            yVal = Convert.ToDouble(DrMaxValue[0][CurrentTrace.Y_Col_name]);
            EditMarker(xVal, yVal);
            FlagEdit = true;
        }
        /// <summary>
        /// DataTable.Select with an aggregate filter returns every row whose Y equals the column's
        /// minimum or maximum. The sort fixes their order, and callers take the first row.
        /// </summary>
        private void GetMaxMinValue()
        {
            DrMinValue = CurrentTrace.Points.Select(CurrentTrace.Y_Col_name + " = Min(" + CurrentTrace.Y_Col_name + ")", CurrentTrace.Y_Col_name + " Desc");
            DrMaxValue = CurrentTrace.Points.Select(CurrentTrace.Y_Col_name + " = Max(" + CurrentTrace.Y_Col_name + ")", CurrentTrace.Y_Col_name + " Asc");
        }
        /// <summary>
        /// Finds the row whose X equals poss exactly, comparing as doubles with invariant
        /// formatting so a local decimal comma can't break the filter. If none matches, it falls
        /// back to the row with the closest X; for rows at 100 and 110, poss 104 picks 100.
        /// </summary>
        private void GetMarkerPos(double poss)
        {
            DrPos = CurrentTrace.Points.Select("convert(" + CurrentTrace.X_Col_name + ",'System.Double') = " + poss.ToString(CultureInfo.InvariantCulture));
            if (DrPos.Count() == 0)
            {
                DataRow dr = CurrentTrace.Points.Select()
                  .OrderBy(row => Math.Abs((double)row[CurrentTrace.X_Col_name] - poss))
                  .FirstOrDefault();
                DrPos = new DataRow[1];
                DrPos[0] = dr;
            }
        }
        /// <summary>
        /// Looks up the first row whose X and Y both equal the point's. It returns a one-entry map
        /// from row index to that row's X as a float, or null when nothing matches. A point at
        /// exactly (0, 0) is always treated as not found. The row index doubles as the series point
        /// index.
        /// </summary>
        private Dictionary<int, float> GetPointValue(DataPoint DP)
        {
            if (DP.XValue == 0 && DP.YValues[0] == 0)
                return null;
            string queryText = "convert(" + CurrentTrace.Points.Columns[0] + ",'System.Double') = " + DP.XValue.ToString(CultureInfo.InvariantCulture) + " and convert(" + CurrentTrace.Points.Columns[1] + ",'System.Double') = " + DP.YValues[0].ToString(CultureInfo.InvariantCulture);
            if (CurrentTrace.Points.Select(queryText).Count() > 0)
            {
                Dictionary<int, float> temp = new Dictionary<int, float>();
                DataRow[] foundRows = CurrentTrace.Points.Select(queryText);
                int index = CurrentTrace.Points.Rows.IndexOf(foundRows[0]);
                temp.Add(index, Convert.ToSingle(foundRows[0].ItemArray[0]));
                return temp;
            }
            return null;


        }
        /// <summary>
        /// Mirror of MnuMaxMarker for the smallest Y.
        /// </summary>
        private void MnuMinMarker_Click(object sender, EventArgs e)
        {
            if (CurrentTrace.Markers.Count >= MerkersLimit)
            {
                MessageBox.Show("max markers = " + MerkersLimit + " please remove a Marker", "stop", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            GetMaxMinValue();
            xVal = Convert.ToDouble(DrMinValue[0][CurrentTrace.X_Col_name]);
            yVal = Convert.ToDouble(DrMinValue[0][CurrentTrace.Y_Col_name]);
            EditMarker(xVal, yVal);
            FlagEdit = true;

        }
        /// <summary>
        /// Deletes the marker on the point last shown in a tooltip, not at the click position. The
        /// point is unstyled and its marker removed by key; FindMarkers gives -1 for an unmarked
        /// point, which removes nothing. The chart and markers are then rebuilt so the rest are
        /// renumbered.
        /// </summary>
        private void MnuDeleteMarker_Click(object sender, EventArgs e)
        {
            if (((Main)MdiParent).CmdMarkers.Checked)
            {
                DataPoint DParr = new DataPoint();
                DataPoint FindingDP = new DataPoint(PxVal, PyVal);
                Dictionary<int, float> pointIndex = GetPointValue(FindingDP);
                if (pointIndex == null) return;
                PointIndex2 = pointIndex.ElementAt(0).Key;
                if (PointIndex2 == -1)
                {
                    return;
                }
                DParr = chart1.Series[CurrentTrace.SeriesIndex].Points[PointIndex2];
                DParr.MarkerStyle = MarkerStyle.None;
                DParr.Label = "";
                CurrentTrace.Markers.Remove(FindMarkers(FindingDP));
                RefreshChart();
                PrintMarkers(true);
                FlagEdit = true;
            }
        }
        /// <summary>
        /// Asks for an X value and marks the nearest data point, with the same duplicate check and
        /// numbering as EditMarker. The parsed value is stored in yVal but used as an X position.
        /// </summary>
        private void MnuPosMarker_Click(object sender, EventArgs e)
        {
            if (CurrentTrace.Markers.Count >= MerkersLimit)
            {
                MessageBox.Show("max markers = " + MerkersLimit + " please remove a Marker", "stop", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (((Main)MdiParent).CmdMarkers.Checked)
            {
                string input = Microsoft.VisualBasic.Interaction.InputBox("Enter Frequncey or Distance value", "add Position Marker", "", -1, -1);
                if (input == "")
                    return;
                // TryParse uses the current culture's number format.
                if (!double.TryParse(input, out yVal))
                {
                    MessageBox.Show("Invalid data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }



                DataPoint DParr = new DataPoint();
                GetMarkerPos(yVal);
                if (DrPos.Count() > 0)
                {
                    DataRow[] FoundDataRow = DrPos;
                    if (FoundDataRow.Count() > 0)
                    {


                        DataPoint MarkerPoint = new DataPoint(Convert.ToDouble(FoundDataRow[0].ItemArray[0]), Convert.ToDouble(FoundDataRow[0].ItemArray[1]));
                        Dictionary<int, float> pointIndex = GetPointValue(MarkerPoint);
                        PointIndex2 = pointIndex.ElementAt(0).Key;
                        if (PointIndex2 == -1)
                        {
                            return;
                        }
                        DParr = chart1.Series[CurrentTrace.SeriesIndex].Points[PointIndex2];
                        if (DParr != null)
                        {
                            // Keeps the chosen point as the last hovered point, so an immediate
                            // Delete acts on it.
                            PxVal = DParr.XValue;
                            PyVal = DParr.YValues[0];
                            int findingDP = FindMarkers(MarkerPoint);
                            if (findingDP == -1)
                            {
                                Dictionary<float, DataPoint> dictval = new Dictionary<float, DataPoint>();
                                dictval.Add(pointIndex.ElementAt(0).Value, DParr);

                                CurrentTrace.Markers.Add(GetMarkerName(), dictval);
                                PrintMarkers(true);
                                FlagEdit = true;
                            }
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Shows the cursor's data coordinates, rounded to three decimals, in the parent's status
        /// bar. While a marker is being moved, the shape control follows the cursor 20 pixels below
        /// it.
        /// </summary>
        private void chart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (FormError)
                    return;
                xVal = Math.Round(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.X), 3);
                yVal = Math.Round(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Y), 3);
                ((Main)MdiParent).statusStrip1.Items["StatusPosition"].Text = xVal + " " + Unit + " , " + yVal;

                if (shapeControl1.Visible)
                {

                    Point l = new Point(e.X, e.Y + 20);
                    shapeControl1.Visible = true;
                    shapeControl1.Location = l;

                }
            }
            catch { }
        }
        /// <summary>
        /// Unstyles every marker point of the current trace, then clears the markers, their
        /// vertical lines and the Markers title. Markers whose point can't be found are simply
        /// dropped.
        /// </summary>
        public void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((Main)MdiParent).CmdMarkers.Checked)
            {
                DataPoint DParr = new DataPoint();
                foreach (var item in CurrentTrace.Markers)
                {

                    DataPoint Marker = new DataPoint(item.Value.ElementAt(0).Value.XValue, item.Value.ElementAt(0).Value.YValues[0]);
                    Dictionary<int, float> pointIndex = GetPointValue(Marker);
                    if (pointIndex == null) continue;
                    PointIndex2 = pointIndex.ElementAt(0).Key;
                    if (PointIndex2 == -1)
                    {
                        continue;
                    }
                    DParr = chart1.Series[CurrentTrace.SeriesIndex].Points[PointIndex2];
                    DParr.MarkerStyle = MarkerStyle.None;
                    DParr.Label = "";
                }
                CurrentTrace.Markers.Clear();
                try
                {
                    chart1.ChartAreas[0].AxisX.StripLines.Clear();
                }
                catch { }
                chart1.Titles["Markers"].Text = "";
                FlagEdit = true;
            }
        }
        private void chart1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }
        /// <summary>
        /// Returns the key of the marker whose stored point has exactly this X and Y, or -1. Keys
        /// start at 1, so any result above 0 means a match.
        /// </summary>
        private int FindMarkers(DataPoint marker)
        {
            foreach (var item in CurrentTrace.Markers)
            {
                if (item.Value.ElementAt(0).Value.XValue == marker.XValue && item.Value.ElementAt(0).Value.YValues[0] == marker.YValues[0])
                    return item.Key;
            }
            return -1;
        }
        /// <summary>
        /// Uses the last hovered point (PxVal, PyVal), not the click position. In move mode the
        /// first double-click on a marker hides it and shows the floating shape; the next
        /// double-click on any other point moves the marker chosen by PointKey there. In marker
        /// mode it adds a marker at the hovered point if the limit allows and the point is
        /// unmarked. Any exception is swallowed.
        /// </summary>
        private void chart1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DragXval = PxVal;
                DragYval = PyVal;
                if (((Main)MdiParent).TSB_move.Checked)
                {
                    if (CurrentTrace.Markers.Count > 0)
                    {
                        DataPoint DParr = new DataPoint();
                        DataPoint Marker = new DataPoint(DragXval, DragYval);
                        Dictionary<int, float> pointIndex = GetPointValue(Marker);
                        PointIndex2 = pointIndex.ElementAt(0).Key;
                        if (PointIndex2 == -1)
                        {
                            return;
                        }
                        // A result above 0 means the hovered point carries a marker. The shape
                        // must not already be showing, so this branch only picks a marker up.
                        if (FindMarkers(Marker) > 0 && !shapeControl1.Visible)
                        {

                            shapeControl1.Visible = true;
                            DParr = chart1.Series[CurrentTrace.SeriesIndex].Points[PointIndex2];
                            DParr.MarkerStyle = MarkerStyle.None;
                            DParr.Label = "";
                            DBLclickTimes++;
                        }
                        else if (DBLclickTimes > 0)
                        {
                            // Replaces the marker's single inner entry: the old X key is dropped
                            // and the new point is stored under its own X.
                            float keyvalue = CurrentTrace.Markers.ElementAt(PointKey).Value.ElementAt(0).Key;
                            CurrentTrace.Markers.ElementAt(PointKey).Value.Remove(keyvalue);
                            CurrentTrace.Markers.ElementAt(PointKey).Value.Add((float)Marker.XValue, Marker);
                            FlagMouseDown = false;
                            shapeControl1.Visible = false;
                            DBLclickTimes = 0;
                            FlagEdit = true;
                            // Rebuilding redraws the marker at its new point, and DrawLimit then
                            // restores the limit lines that RefreshChart cleared.
                            RefreshChart();
                            DrawLimit();


                        }
                    }
                }
                else if (((Main)MdiParent).CmdMarkers.Checked)
                {
                    // Adding here goes through RefreshChart and DrawLimit rather than
                    // PrintMarkers; the rebuild redraws the markers as well.
                    if (CurrentTrace.Markers.Count < MerkersLimit)
                    {
                        DataPoint DParr = new DataPoint();
                        DataPoint Marker = new DataPoint(DragXval, DragYval);
                        Dictionary<int, float> pointIndex = GetPointValue(Marker);
                        if (pointIndex == null)
                            return;
                        PointIndex2 = pointIndex.ElementAt(0).Key;
                        if (PointIndex2 == -1)
                        {
                            return;
                        }
                        DParr = chart1.Series[CurrentTrace.SeriesIndex].Points[PointIndex2];
                        int findingDP = FindMarkers(Marker);
                        if (findingDP == -1)
                        {
                            Dictionary<float, DataPoint> dictval = new Dictionary<float, DataPoint>();
                            dictval.Add(pointIndex.ElementAt(0).Value, DParr);
                            CurrentTrace.Markers.Add(GetMarkerName(), dictval);
                            FlagEdit = true;
                            RefreshChart();
                            DrawLimit();
                        }

                    }
                    else
                    {
                        MessageBox.Show("Max Markers = " + MerkersLimit, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            catch { }

        }
        private void shapeControl1_MouseClick(object sender, MouseEventArgs e)
        {
            chart1_MouseDown(null, null);
        }
        /// <summary>
        /// After a format error, each paint empties and hides the chart. Otherwise the first paint
        /// calls SetMarkers, so markers appear once the series are on screen. The counter is
        /// clamped: past 5 it is reset to 5 and incremented, so it settles at 6 and never returns
        /// to 0.
        /// </summary>
        private void chart1_PostPaint(object sender, ChartPaintEventArgs e)
        {
            if (FormError)
            {
                chart1.Series[0].Points.Clear();
                chart1.Titles.Clear();
                chart1.DataSource = null;
                chart1.Visible = false;
            }
            else
            {
                if (PostPaintCount == 0)
                {
                    SetMarkers();
                }
                if (PostPaintCount > 5)
                    PostPaintCount = 5;
                PostPaintCount++;
            }


        }
        /// <summary>
        /// Opens the scale dialog modally, with this form as owner.
        /// </summary>
        public void CMD_Auto_Scale_Click(object sender, EventArgs e)
        {
            FRM_Scale f_scale = new FRM_Scale();
            f_scale.Owner=this;
            f_scale.ShowDialog();
        }
        /// <summary>
        /// When Auto_Scale is off, sets a fixed Y range from the trace's mode: 0 to 66 for VSWR
        /// data and -66 to 1 for return-loss data such as RTLS and cable loss. DTF reads its Scale
        /// entry when present; an entry other than VSWR or RTLS leaves the axis alone. Without that
        /// entry DTF uses graphScale, where anything but VSWR counts as return loss. An unknown
        /// mode turns Auto_Scale on and reports an error.
        /// </summary>
        public void ChangeScale()
        {

            try
            {
                if (!Auto_Scale)
                {
                    if (CurrentTrace.Header["Mode:"].ToLower() == "dtf")
                    {
                        if (CurrentTrace.findHeader("Scale:").Key != null)
                        {
                            if (CurrentTrace.Header["Scale:"].ToLower() == "vswr")
                            {
                                Y_Max = 66;
                                Y_Min = 0;
                                chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                                chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
                            }
                            else if (CurrentTrace.Header["Scale:"].ToLower() == "rtls")
                            {
                                Y_Max = 1;
                                Y_Min = -66;
                                chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
                                chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                            }
                        }
                        else
                        {
                            if (CurrentTrace.graphScale.ToLower() == "vswr")
                            {
                                Y_Max = 66;
                                Y_Min = 0;
                                chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                                chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
                            }
                            else
                            {
                                Y_Max = 1;
                                Y_Min = -66;
                                chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
                                chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                            }
                        }


                    }
                    else if (CurrentTrace.Header["Mode:"].ToLower() == "cable loss")
                    {
                        Y_Max = 1;
                        Y_Min = -66;
                        chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
                        chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                    }
                    else if (CurrentTrace.Header["Mode:"].ToLower() == "rtls")
                    {
                        Y_Max = 1;
                        Y_Min = -66;
                        chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
                        chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                    }
                    else if (CurrentTrace.Header["Mode:"].ToLower() == "vswr")
                    {
                        Y_Max = 66;
                        Y_Min = 0;
                        chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                        chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
                    }
                    else
                    {
                        Auto_Scale = true;
                        MessageBox.Show("File Scale Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // An interval of 0 lets the chart pick the Y label spacing itself.
                    chart1.ChartAreas[0].AxisY.Interval = 0;
                }
                else
                {
                    // With Auto_Scale on, Y_Min -40 and Y_Max 10 would be applied, while equal or
                    // reversed values leave the axis unchanged.
                    if (Y_Max > Y_Min)
                    {
                        chart1.ChartAreas[0].AxisY.Maximum = Y_Max;
                        chart1.ChartAreas[0].AxisY.Minimum = Y_Min;
                    }
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Sets the colour on both the trace's series reference and the chart series at its index,
        /// then rebuilds the parent's menu so its item shows the new colour.
        /// </summary>
        private void CMD_Trace_Color_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                CurrentTrace.Series.Color = colorDialog1.Color;
                chart1.Series[CurrentTrace.SeriesIndex].Color = colorDialog1.Color;
                AddDataToMenu();
                chart1.ApplyPaletteColors();
            }
        }
        /// <summary>
        /// Changes only the plot area background, not the whole chart.
        /// </summary>
        private void CMD_Back_Color_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                chart1.ChartAreas[0].BackColor = colorDialog1.Color;
            }
        }
        /// <summary>
        /// Opens the major grid dialog modally, owned by this form.
        /// </summary>
        private void CMD_Major_Grid_Click(object sender, EventArgs e)
        {
            MajorGrid f_major = new MajorGrid();
            f_major.Owner = this;
            f_major.ShowDialog();
        }
        private void button1_Click_1(object sender, EventArgs e)
        {
            chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
        }
        /// <summary>
        /// Opens the minor grid dialog modally, owned by this form.
        /// </summary>
        private void minorGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MinorGrid f_minor = new MinorGrid();
            f_minor.Owner = this;
            f_minor.ShowDialog();
        }
        /// <summary>
        /// RefreshChart clears the limit lines, and they are not redrawn here.
        /// </summary>
        private void CMDclearLimit_Click(object sender, EventArgs e)
        {
            RefreshChart();
        }
        /// <summary>
        /// Converts each trace not already on the VSWR scale from return loss to VSWR in place. It
        /// then remaps the trace's markers and records the new scale in its Scale entry or
        /// graphScale. Y_Max is set to 66 first because ConvertToVSWR writes Y_Max for non-negative
        /// values. The VSWR check marks here and on the parent are then forced on unless the
        /// return-loss item is checked.
        /// </summary>
        public void CmdVSWRmode_Click(object sender, EventArgs e)
        {
            if (CmdVSWRmode.Checked || ((Main)MdiParent).MnuMode_VSWR.Checked)
            {
                foreach (var item in Traces)
                {
                    Y_Min = 0;
                    Y_Max = 66;

                    ScaleChart();
                    CmdLossMode.Checked = false;
                    ((Main)MdiParent).MnuMode_RTLS.Checked = false;
                    if ((item.Value.findHeader("Scale:").Key != null ? item.Value.Header["Scale:"] : item.Value.graphScale).ToLower() == "vswr")
                        continue;
                    // The trace's own table is converted in place; temppoint refers to it rather
                    // than to a copy.
                    DataTable temppoint = item.Value.Points;
                    ConvertToVSWR(ref temppoint);

                    item.Value.remapMarkers();

                    if (item.Value.findHeader("Scale:").Key != null)
                    {
                        item.Value.Header["Scale:"] = "VSWR";
                    }
                    else
                    {
                        item.Value.graphScale = "VSWR";
                    }

                }
                RefreshChart();
                FlagEdit = true;
            }
            // After this, at least one of the two mode items is checked.
            if (!CmdLossMode.Checked)
                CmdVSWRmode.Checked = true;
            ((Main)MdiParent).MnuMode_VSWR.Checked = true;

        }
        /// <summary>
        /// Converts each Y from return loss in dB to VSWR: rho = 10^(dB/20) and VSWR = (1 + rho)/(1
        /// - rho), rounded to three places. For -20 dB, rho = 0.1 and VSWR = 1.1/0.9 = 1.222.
        /// Values of 0 dB or more, where rho would be 1 or above, are set to Y_Max instead; an
        /// infinite result becomes 66.
        /// </summary>
        private void ConvertToVSWR(ref DataTable temptable)
        {

            double vswr_tmp = 0;
            double return_tmp;

            foreach (DataRow item in temptable.Rows)
            {
                if (Convert.ToSingle(item[1]) >= 0)
                {
                    item[1] = Y_Max;
                }
                else
                {
                    return_tmp = Math.Pow(10, (Convert.ToSingle(item[1]) / 20));
                    vswr_tmp = (1 + return_tmp) / (1 - return_tmp);
                    if (vswr_tmp == double.NegativeInfinity || vswr_tmp == double.PositiveInfinity) vswr_tmp = 66;
                    vswr_tmp = Math.Round(vswr_tmp, 3);
                    item[1] = vswr_tmp;
                }

            }

        }
        /// <summary>
        /// Converts each Y from VSWR to return loss in dB as 20*log10((VSWR - 1)/(VSWR + 1)),
        /// rounded to three places. VSWR 1.222 gives 20*log10(0.0999), about -20.0 dB. Values of 1
        /// or less, which would need the log of 0 or a negative, are set to Y_Min; an infinite
        /// result becomes -60.
        /// </summary>
        private void ConvertToRTLS(ref DataTable temptable)
        {
            double rtls_tmp = 0;
            double v_tmp;

            foreach (DataRow item in temptable.Rows)
            {
                if (Convert.ToSingle(item[1]) <= 1)
                {
                    rtls_tmp = Y_Min;
                    item[1] = rtls_tmp;
                }
                else
                {
                    v_tmp = (Convert.ToSingle(item[1]) - 1) / (Convert.ToSingle(item[1]) + 1);
                    rtls_tmp = 20 * Math.Log10(v_tmp);
                    if (rtls_tmp == double.NegativeInfinity || rtls_tmp == double.PositiveInfinity) rtls_tmp = -60;
                    rtls_tmp = Math.Round(rtls_tmp, 3);
                    item[1] = rtls_tmp;
                }
            }

        }
        /// <summary>
        /// Mirror of CmdVSWRmode_Click for return loss. It uses a Y range of -66 to 0 and converts
        /// through ConvertToRTLS, which writes Y_Min (-66) for VSWR values of 1 or less.
        /// </summary>
        public void CmdLossMode_Click(object sender, EventArgs e)
        {
            if (CmdLossMode.Checked || ((Main)MdiParent).MnuMode_RTLS.Checked)
            {
                foreach (var item in Traces)
                {
                    Y_Max = 0;
                    Y_Min = -66;
                    ScaleChart();
                    CmdVSWRmode.Checked = false;
                    ((Main)MdiParent).MnuMode_VSWR.Checked = false;
                    if ((item.Value.findHeader("Scale:").Key != null ? item.Value.Header["Scale:"] : item.Value.graphScale).ToLower() == "rtls")
                        continue;
                    DataTable temppoint = item.Value.Points;
                    ConvertToRTLS(ref temppoint);
                    item.Value.remapMarkers();
                    if (item.Value.findHeader("Scale:").Key != null)
                    {
                        item.Value.Header["Scale:"] = "RTLS";
                    }
                    else
                    {
                        item.Value.graphScale = "RTLS";
                    }
                }
                RefreshChart();
                FlagEdit = true;
            }
            if (!CmdVSWRmode.Checked)
                CmdLossMode.Checked = true;
            ((Main)MdiParent).MnuMode_RTLS.Checked = true;
        }
        public string FileNevCSV
        {
            get { return fileNevCSV; }
            set { fileNevCSV = value; }
        }
        /// <summary>
        /// Syncs the VSWR and return-loss check marks on this form's menu and on the parent's with
        /// the current trace's mode and scale; it changes no data. Modes other than DTF, VSWR and
        /// RTLS leave the marks as they are.
        /// </summary>
        private void changeScale()
        {

            if (CurrentTrace.Header["Mode:"].ToLower() == "dtf")
            {
                if (CurrentTrace.findHeader("Scale:").Key != null)
                {
                    if (CurrentTrace.Header["Scale:"].ToLower() == "vswr")
                    {
                        ((Main)MdiParent).MnuMode_VSWR.Checked = true;
                        ((Main)MdiParent).MnuMode_RTLS.Checked = false;
                        CmdVSWRmode.Checked = true;
                        CmdLossMode.Checked = false;
                    }
                    else
                    {
                        ((Main)MdiParent).MnuMode_VSWR.Checked = false;
                        ((Main)MdiParent).MnuMode_RTLS.Checked = true;
                        CmdVSWRmode.Checked = false;
                        CmdLossMode.Checked = true;
                    }
                }
                else
                {
                    if (CurrentTrace.graphScale.ToLower() == "vswr")
                    {
                        ((Main)MdiParent).MnuMode_VSWR.Checked = true;
                        ((Main)MdiParent).MnuMode_RTLS.Checked = false;
                        CmdVSWRmode.Checked = true;
                        CmdLossMode.Checked = false;
                    }
                    else
                    {
                        ((Main)MdiParent).MnuMode_VSWR.Checked = false;
                        ((Main)MdiParent).MnuMode_RTLS.Checked = true;
                        CmdVSWRmode.Checked = false;
                        CmdLossMode.Checked = true;
                    }
                }


            }
            else if (CurrentTrace.Header["Mode:"].ToLower() == "vswr")
            {
                ((Main)MdiParent).MnuMode_VSWR.Checked = true;
                ((Main)MdiParent).MnuMode_RTLS.Checked = false;
                CmdVSWRmode.Checked = true;
                CmdLossMode.Checked = false;
            }
            else if (CurrentTrace.Header["Mode:"].ToLower() == "rtls")
            {
                ((Main)MdiParent).MnuMode_VSWR.Checked = false;
                ((Main)MdiParent).MnuMode_RTLS.Checked = true;
                CmdVSWRmode.Checked = false;
                CmdLossMode.Checked = true;
            }
        }
        /// <summary>
        /// Imports one or more CSV files as extra traces, skipping files already loaded. Each new
        /// trace's Y values are converted to the current trace's scale where the two differ.
        /// Incompatible modes show an error and stop the remaining files. The trace then gets a new
        /// spline series, and the menu, limits and check marks are refreshed.
        /// </summary>
        private void OpenCSV()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog1.Filter = "Comma Delemeted Files (*.csv)|*.csv";
            openFileDialog1.InitialDirectory = dirCSV;
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                foreach (var item in openFileDialog1.FileNames)
                {
                    fileCSV = item;
                    if (FindTrace(fileCSV) != null)
                    {
                    }
                    else
                    {
                        FileInfo ffile = new FileInfo(fileCSV);
                        Trace TRCS;
                        try
                        {
                            // Traces.Count is the next series index. It matches the series added
                            // below as long as every trace has exactly one series.
                            TRCS = new Trace(ffile, CSV.GetDataFromCSV(ffile.FullName), Traces.Count);
                        }
                        catch
                        {
                            MessageBox.Show("imported trace data mismatch", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // Only DTF against DTF compares Scale values; VSWR against RTLS converts
                        // by mode, and equal modes need no conversion.
                        if (CurrentTrace.Header["Mode:"] == "DTF" && TRCS.Header["Mode:"] == "DTF")
                        {
                            if (CurrentTrace.findHeader("Scale:").Key != null)
                            {
                                if (CurrentTrace.Header["Scale:"] == "VSWR" && TRCS.Header["Scale:"] == "RTLS")
                                {
                                    DataTable temppoints = TRCS.Points;
                                    ConvertToVSWR(ref temppoints);
                                    TRCS.Header["Scale:"] = "VSWR";
                                    TRCS.remapMarkers();
                                }
                                else if (CurrentTrace.Header["Scale:"] == "RTLS" && TRCS.Header["Scale:"] == "VSWR")
                                {
                                    DataTable temppoints = TRCS.Points;
                                    ConvertToRTLS(ref temppoints);
                                    TRCS.Header["Scale:"] = "RTLS";
                                    TRCS.remapMarkers();
                                }
                            }
                            else
                            {
                                if (CurrentTrace.graphScale.ToLower() == "vswr" && TRCS.Header["Scale:"] == "RTLS")
                                {
                                    DataTable temppoints = TRCS.Points;
                                    ConvertToVSWR(ref temppoints);
                                    TRCS.graphScale = "VSWR";
                                    TRCS.remapMarkers();
                                }
                                else if (CurrentTrace.graphScale.ToLower() == "rtls" && TRCS.Header["Scale:"] == "VSWR")
                                {
                                    DataTable temppoints = TRCS.Points;
                                    ConvertToRTLS(ref temppoints);
                                    TRCS.graphScale = "RTLS";
                                    TRCS.remapMarkers();
                                }
                            }


                        }
                        else if(CurrentTrace.Header["Mode:"].ToLower() == "vswr" && TRCS.Header["Mode:"].ToLower()=="rtls")
                        {
                            DataTable temppoints = TRCS.Points;
                            ConvertToVSWR(ref temppoints);
                            TRCS.remapMarkers();
                        }
                        else if(CurrentTrace.Header["Mode:"].ToLower()=="rtls" && TRCS.Header["Mode:"].ToLower()=="vswr")
                        {
                            DataTable temppoints = TRCS.Points;
                            ConvertToRTLS(ref temppoints);
                            TRCS.remapMarkers();
                        }
                        else if (CurrentTrace.Header["Mode:"].ToLower() == "cable loss" && TRCS.Header["Mode:"].ToLower() == "cable loss" || CurrentTrace.Header["Mode:"].ToLower() == "rtls" && TRCS.Header["Mode:"].ToLower() == "rtls" || CurrentTrace.Header["Mode:"].ToLower() == "vswr" && TRCS.Header["Mode:"].ToLower() == "vswr")
                        {
                            TRCS.remapMarkers();
                        }
                        else
                        {
                            MessageBox.Show("imported trace data mismatch", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        // The new series lands at index chart1.Series.Count - 1, the same value as
                        // TRCS.SeriesIndex.
                        string tempp = "Series" + chart1.Series.Count.ToString();
                        chart1.Series.Add(tempp);
                        chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Spline;
                        AssignData(TRCS);
                        chart1.ApplyPaletteColors();
                        TRCS.Series = chart1.Series[TRCS.SeriesIndex];
                        Traces.Add(Traces.Count, TRCS);
                        AddDataToMenu();
                        DrawLimit();
                        changeScale();
                    }
                }
            }
        }
        /// <summary>
        /// Finds the layout of the reference table. HeaderLength ends as the number of rows before
        /// the "markers:" row and MarkersStart as the row after it; a markers row at index 5 gives
        /// HeaderLength 5 and MarkersStart 6. It then adds each following row that starts with "m"
        /// to MarkersLength, counting up from its current value. ColumnsNameIndex is set one past
        /// the first row that does not start with "m".
        /// </summary>
        private void inInitializeRef()
        {
            HeaderLength = 0;
            foreach (DataRow item in TBLCompRef.Rows)
            {
                HeaderLength++;
                if (item[0].ToString().ToLower() == "markers:")
                {
                    HeaderLength--;
                    MarkersStart = HeaderLength + 1;
                    break;
                }
            }
            for (int i = MarkersStart; i < TBLCompRef.Rows.Count; i++)
            {
                if (TBLCompRef.Rows[i][0].ToString() != "" && TBLCompRef.Rows[i][0].ToString().Substring(0, 1).ToLower() == "m")
                {
                    MarkersLength++;
                }
                else
                {
                    ColumnsNameIndex = i + 1;
                    break;
                }
            }
        }
        /// <summary>
        /// Copies the first two columns of the data rows, which begin after the header, marker and
        /// emptyrows rows. With HeaderLength 5 and MarkersLength 2, copying starts at row 10. The
        /// trimmed table replaces TBLCompRef.
        /// </summary>
        private void removeRefRabush()
        {
            DataTable newTBE = new DataTable();
            newTBE.Columns.Add(TBLCompRef.Columns[0].ColumnName);
            newTBE.Columns.Add(TBLCompRef.Columns[1].ColumnName);
            int tempStart = MarkersLength + HeaderLength + emptyrows;
            for (int i = tempStart; i < TBLCompRef.Rows.Count; i++)
            {
                newTBE.Rows.Add(TBLCompRef.Rows[i].ItemArray[0], TBLCompRef.Rows[i].ItemArray[1]);
            }
            TBLCompRef.Clear();
            TBLCompRef = newTBE;
        }
        /// <summary>
        /// Reads HeaderLength key/value rows, starting at row HeaderStart, into RefArrHeader. Every
        /// lowercase "m" is removed from each value, and a repeated key makes Add throw.
        /// </summary>
        private void GetRefHeader()
        {
            RefArrHeader.Clear();
            for (int i = 0; i < HeaderLength; i++)
            {
                string Key1 = TBLCompRef.Rows[i + HeaderStart][0].ToString();
                string value1 = TBLCompRef.Rows[i + HeaderStart][1].ToString();
                value1 = value1.Replace("m", string.Empty);
                RefArrHeader.Add(Key1, value1);
            }
        }
        /// <summary>
        /// Plots the trimmed reference table as a new spline series at the end of the chart's
        /// series, with column 0 as X and column 1 as Y.
        /// </summary>
        private void AssigenRef()
        {
            chart1.Series.Add("Series" + (chart1.Series.Count + 1).ToString());
            chart1.Series[chart1.Series.Count - 1].ChartType = SeriesChartType.Spline;
            chart1.Series[chart1.Series.Count - 1].Points.Clear();
            foreach (DataRow item in TBLCompRef.Rows)
            {
                chart1.Series[chart1.Series.Count - 1].Points.AddXY(Convert.ToDouble(item[0]), Convert.ToDouble(item[1]));
            }
        }
        /// <summary>
        /// Adds traces through the file dialog in OpenCSV.
        /// </summary>
        public void CMDref_Click(object sender, EventArgs e)
        {
            OpenCSV();

        }
        /// <summary>
        /// Returns the form to its opening state: only the original trace and the first series
        /// remain. Both limits are removed through the parent's handlers before the chart is
        /// rebuilt. Imported traces are dropped, but changes already written into the original
        /// trace's table stay.
        /// </summary>
        private void cmdReset_Click(object sender, EventArgs e)
        {
            CurrentTrace = OriginTrace;
            Traces.Clear();
            Traces.Add(0, CurrentTrace);

            Series temp1 = chart1.Series[0];
            chart1.Series.Clear();
            chart1.Series.Add(temp1);

            ((Main)MdiParent).cmd_remove_limit1_Click(null, null);
            ((Main)MdiParent).cmd_remove_limit2_Click(null, null);
            RefreshChart();
            ((Main)MdiParent).MenuSelectData.BackColor = CurrentTrace.Series.Color;
        }
        private void Charts_Resize(object sender, EventArgs e)
        {
        }
        private void chart1_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// When this window becomes active, the parent's trace menu and scale check marks are
        /// rebuilt for its traces, and the parent selects this form's entry by form Name.
        /// </summary>
        private void Charts_Activated(object sender, EventArgs e)
        {
            AddDataToMenu();
            changeScale();
            ((Main)MdiParent).SelectTrace(this.Name);
        }
        private void Charts_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// When false, closing an edited form saves without asking, because the dialog result stays
        /// Yes.
        /// </summary>
        public bool savePrompe=true;
        /// <summary>
        /// When FlagEdit is set and the user agrees, saves the original trace to its own file;
        /// Cancel or a failed write keeps the form open. If this is the last child window, the
        /// parent's trace menu and property grid are cleared. The trace is then removed from the
        /// parent's project by this form's Name.
        /// </summary>
        public void Charts_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dr = DialogResult.Yes;
            if (FlagEdit)
            {
                if (savePrompe)
                {
                    dr = MessageBox.Show("Save changes?", "alarm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    if (dr == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                if (dr == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (!CSV.WriteCsv(OriginTrace, OriginTrace.FileName))
                    {
                        this.Cursor = Cursors.Default;
                        e.Cancel = true;
                        return;
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            // MdiChildren still includes this form while it closes, so a count of 1 means it is
            // the last one.
            if (((Main)MdiParent).MdiChildren.Count() == 1)
            {
                ((Main)MdiParent).MenuSelectData.DropDownItems.Clear();
                ((Main)MdiParent).DGVprop.DataSource = null;
            }
            ((Main)MdiParent).proj.RemoveTrace(this.Name);
            ((Main)MdiParent).Refresh_Traces_list();
            return;
        }
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
