/*
 * Drives each user action from Main the way a user would: opening files, clicking toolbar and
 * context-menu items, moving and double-clicking over the plot, and answering the dialogs these
 * open. Each test writes its samples to a fresh temporary directory and opens them in a new Main
 * that is disposed at the end. It then reads results from the chart's series, titles and axes, the
 * trace's table and markers, Main's grids and status bar, and the saved file. A dialog handler
 * must be set with TestUI.Answer or WhenShown before the click that opens the dialog, because the
 * dialog is modal and the click returns only once it closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DrameVia;
using Xunit;

namespace SweepCharts.Tests
{
    /// <summary>One test per user action, each started from Main as a user starts it.</summary>
    public class UserActionTests
    {
        /// <summary>
        /// Searches every ToolStrip placed directly on Main, nested drop-downs included, and
        /// returns the first item with that name; it throws when none has it.
        /// </summary>
        static ToolStripItem ToolButton(Main main, string name)
        {
            return main.Controls.OfType<ToolStrip>().SelectMany(x => x.Items.Find(name, true)).First();
        }

        /// <summary>
        /// Copies the first series' points into an array so LINQ can search them by XValue and
        /// colour; the first series is the opened file's trace.
        /// </summary>
        static DataPoint[] Points(Charts chart)
        {
            DataPointCollection points = chart.chart1.Series[0].Points;
            return Enumerable.Range(0, points.Count).Select(i => points[i]).ToArray();
        }

        /// <summary>
        /// The Markers title holds one readout line per marker, such as "M1: (1.5 Meter,-12.4)".
        /// </summary>
        static string MarkerText(Charts chart)
        {
            return chart.chart1.Titles["Markers"].Text;
        }

        [Fact]
        public void Start_ShowsMenusToolbarGridsAndStatusBar()
        {
            using (Main main = new Main())
            {
                main.Show();
                TestUI.Pump();
                Assert.True(main.IsMdiContainer);
                Assert.Equal(new[] { "File", "Select Data", "Display Mode" }, main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(x => x.Text));
                Assert.Equal(new[] { "File Name", "File Path", "Site ID", "Site NO" }, main.DGVtraces.Columns.Cast<DataGridViewColumn>().Select(x => x.HeaderText));
                // Markers and move are toggles, which the marker and move tests switch on with a
                // single click.
                Assert.True(main.CmdMarkers.CheckOnClick && main.TSB_move.CheckOnClick);
                Assert.True(main.Limit.Width > 0 && main.Limit2.Width > 0);
                Assert.NotNull(main.statusStrip1.Items["StatusPosition"]);
            }
        }

        [Fact]
        public void Open_ShowsEachFileOnceWithTitleHeaderMarkersAndRange()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf), vswr = TestUI.Write("vswr.csv", TestUI.Vswr);
            // The DTF file is passed twice but opens once, giving two child windows and two grid
            // rows.
            using (Main main = TestUI.Open(dtf, vswr, dtf))
            {
                Assert.Equal(2, main.MdiChildren.Length);
                Assert.Equal(2, main.DGVtraces.Rows.Count);
                Charts chart = TestUI.Chart(main, dtf);
                // The header title joins mode and scale; point 3 is the 1.5 m point that carries
                // M1.
                Assert.Equal("DTF(RTLS)", chart.chart1.Titles["Header"].Text);
                Assert.Equal("Mode: DTF", chart.chart1.Titles["Mode:"].Text);
                Assert.Equal(8, chart.chart1.Series[0].Points.Count);
                Assert.Equal("M1", chart.chart1.Series[0].Points[3].Label);
                Assert.Contains("M1: (1.5 Meter,-12.4)", MarkerText(chart));
                // An RTLS chart starts with its Y minimum at -66 and a VSWR chart with its Y
                // maximum at 66.
                Assert.Equal(-66, chart.chart1.ChartAreas[0].AxisY.Minimum);
                Charts other = TestUI.Chart(main, vswr);
                Assert.Contains("M2: (900 MHz,1.25)", MarkerText(other));
                Assert.Equal(66, other.chart1.ChartAreas[0].AxisY.Maximum);
            }
        }

        [Fact]
        public void Open_RefusesAFileThatIsNotASweepExport()
        {
            string bad = TestUI.Write("bad.csv", "a,b\n1,2\n3,4\n");
            // The handler is set before opening because the error box is modal and opening waits
            // for it; the file has no header lines, and nothing is added.
            Func<bool> told = TestUI.Answer("ERROR", "OK");
            using (Main main = TestUI.Open(bad))
            {
                Assert.True(told());
                Assert.Empty(main.MdiChildren);
                Assert.Equal(0, main.DGVtraces.Rows.Count);
            }
        }

        [Fact]
        public void Open_UnknownModeScalesAutomatically()
        {
            // PIM is reported in a box captioned "Error", spelled unlike the "ERROR" boxes
            // elsewhere, and the chart falls back to automatic scaling, seen as NaN axis limits.
            string odd = TestUI.Write("odd.csv", TestUI.Vswr.Replace("Mode:,VSWR", "Mode:,PIM"));
            Func<bool> told = TestUI.Answer("Error", "OK");
            using (Main main = TestUI.Open(odd))
            {
                Assert.True(told());
                Charts chart = TestUI.Chart(main, odd);
                Assert.True(chart.Auto_Scale);
                Assert.True(double.IsNaN(chart.chart1.ChartAreas[0].AxisY.Minimum));
            }
        }

        [Fact]
        public void Markers_AddFromMenuAndDoubleClickDeleteOneAndAll()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                // Marker mode is switched on before any marker is added.
                main.CmdMarkers.PerformClick();
                TestUI.Click(chart, "MnuMinMarker");
                // The minimum, -30.5 at 0 m, becomes M2 because M1 already sits at 1.5 m.
                Assert.Contains("M2: (0 Meter,-30.5)", MarkerText(chart));
                TestUI.Click(chart, "MnuMaxMarker");
                // The maximum, -12.4 at 1.5 m, is already M1, so nothing is added and the count
                // stays 2.
                Assert.Equal(2, chart.CurrentTrace.Markers.Count);
                // A double-click on (2.5, -22) adds M3 on point 5, the 2.5 m point.
                TestUI.Point(chart, 2.5, -22, true);
                Assert.Equal("M3", chart.chart1.Series[0].Points[5].Label);

                // Hovering over the 0 m point picks M2 for Delete Marker; M3 is then renumbered M2
                // and the -30.5 readout goes.
                TestUI.Point(chart, 0, -30.5);
                TestUI.Click(chart, "MnuDeleteMarker");
                Assert.Equal(2, chart.CurrentTrace.Markers.Count);
                Assert.Contains("M2: (2.5 Meter,-22)", MarkerText(chart));
                Assert.DoesNotContain("-30.5", MarkerText(chart));

                TestUI.Click(chart, "deleteAllToolStripMenuItem");
                Assert.Empty(chart.CurrentTrace.Markers);
                // After Delete All the readout is empty, the next marker starts again at M1, and
                // the edit flag is set.
                Assert.Equal("", MarkerText(chart));
                TestUI.Click(chart, "MnuMaxMarker");
                Assert.Contains("M1: (1.5 Meter,-12.4)", MarkerText(chart));
                Assert.True(chart.FlagEdit);

                // 2.4 lies between the 2 m and 2.5 m rows and the marker lands on 2.5 m; text that
                // is not a number gives an ERROR box and adds nothing.
                TestUI.MarkPosition(chart, "2.4");
                Assert.Contains("M2: (2.5 Meter,-22)", MarkerText(chart));
                Func<bool> told = TestUI.Answer("ERROR", "OK");
                TestUI.MarkPosition(chart, "x");
                Assert.True(told());
                Assert.Equal(2, chart.CurrentTrace.Markers.Count);

                // A marker at 0 m on a point whose value is 0 must still load and be removed by
                // Delete All.
                string zero = TestUI.Write("zero.csv", TestUI.Dtf.Replace("M1,1.5 m", "M1,0 m").Replace("\n0,-30.5", "\n0,0"));
                main.OpenFiles(new[] { zero });
                TestUI.Pump();
                Charts other = TestUI.Chart(main, zero);
                Assert.Single(other.CurrentTrace.Markers);
                TestUI.Click(other, "deleteAllToolStripMenuItem");
                Assert.Empty(other.CurrentTrace.Markers);
            }
        }

        [Fact]
        public void Markers_SeventhIsRefused()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                main.CmdMarkers.PerformClick();
                // Five double-clicks on existing points bring M1 up to six markers; each Y is read
                // from the table so the pointer lands on the point.
                foreach (double x in new[] { 0, 0.5, 1, 2, 2.5 })
                {
                    TestUI.Point(chart, x, (double)chart.CurrentTrace.Points.Select("Distance = " + x)[0][1], true);
                }
                Assert.Equal(6, chart.CurrentTrace.Markers.Count);
                // A seventh marker is refused with a "stop" box and the count stays at six.
                Func<bool> told = TestUI.Answer("stop", "OK");
                TestUI.Click(chart, "MnuMinMarker");
                Assert.True(told());
                Assert.Equal(6, chart.CurrentTrace.Markers.Count);
            }
        }

        [Fact]
        public void MoveMarker_DoubleClickMarkerThenNewPoint()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                // With move on, the first double-click picks M1 at 1.5 m and the second moves it
                // to 2.5 m, clearing the old point's label.
                main.TSB_move.PerformClick();
                TestUI.Point(chart, 1.5, -12.4, true);
                TestUI.Point(chart, 2.5, -22, true);
                Assert.Equal(2.5, chart.CurrentTrace.Markers[1].Values.First().XValue);
                Assert.Contains("M1: (2.5 Meter,-22)", MarkerText(chart));
                Assert.Equal("", chart.chart1.Series[0].Points[3].Label);
            }
        }

        [Fact]
        public void DisplayMode_ConvertsPointsAndMarkersOnlyWhenTheModeChanges()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                // VSWR is chosen three times, twice from Main's menu and once from the chart's
                // button, but the points convert once: -12.4 dB gives ρ = 10^(-12.4/20) ≈ 0.240
                // and (1+ρ)/(1−ρ) ≈ 1.631.
                main.MnuMode_VSWR.PerformClick();
                main.MnuMode_VSWR.PerformClick();
                chart.CmdVSWRmode.PerformClick();
                Assert.Equal(1.631, (double)chart.CurrentTrace.Points.Rows[3][1], 3);
                Assert.Contains("M1: (1.5 Meter,1.631)", MarkerText(chart));
                // The Scale header, the Y limit and Main's RTLS menu item follow the new mode.
                Assert.Equal("VSWR", chart.CurrentTrace.Header["Scale:"]);
                Assert.Equal(66, chart.chart1.ChartAreas[0].AxisY.Maximum);
                Assert.False(main.MnuMode_RTLS.Checked);

                // Back in loss mode the value returns to -12.4 within one decimal, and a second
                // click on the same mode leaves it there.
                chart.CmdLossMode.PerformClick();
                TestUI.Pump();
                Assert.Equal(-12.4, (double)chart.CurrentTrace.Points.Rows[3][1], 1);
                Assert.True(main.MnuMode_RTLS.Checked);
                chart.CmdLossMode.PerformClick();
                Assert.Equal(-12.4, (double)chart.CurrentTrace.Points.Rows[3][1], 1);
                Assert.True(chart.CmdLossMode.Checked);
            }
        }

        [Fact]
        public void AutoScale_SetsTheRangeOrScalesToTheData()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                Axis axis = chart.chart1.ChartAreas[0].AxisY;
                // The handler runs inside the dialog's modal loop, so its asserts see the axis
                // while the dialog is still open; the nested Answer is set before OK because the
                // ERROR box is modal too.
                TestUI.WhenShown<FRM_Scale>(f =>
                {
                    TestUI.Find(f, "Y_Max").Text = "0";
                    // A Y_Min that is not a number is refused and the axis keeps -66; with -40 the
                    // range becomes -40 to 0.
                    TestUI.Find(f, "Y_Min").Text = "x";
                    Func<bool> told = TestUI.Answer("ERROR", "OK");
                    ((Button)TestUI.Find(f, "CMD_OK")).PerformClick();
                    Assert.True(told());
                    Assert.Equal(-66, axis.Minimum);
                    TestUI.Find(f, "Y_Min").Text = "-40";
                    ((Button)TestUI.Find(f, "CMD_OK")).PerformClick();
                });
                TestUI.Click(chart, "CMD_Auto_Scale");
                Assert.Equal(-40, axis.Minimum);
                Assert.Equal(0, axis.Maximum);

                // Checking Auto_Scale leaves both limits NaN, so the chart's axis scales to the
                // data.
                TestUI.WhenShown<FRM_Scale>(f =>
                {
                    ((CheckBox)TestUI.Find(f, "Auto_Scale")).Checked = true;
                    ((Button)TestUI.Find(f, "CMD_OK")).PerformClick();
                });
                TestUI.Click(chart, "CMD_Auto_Scale");
                Assert.True(double.IsNaN(axis.Minimum) && double.IsNaN(axis.Maximum));
            }
        }

        [Fact]
        public void Colors_TraceAndBackgroundTakeTheColourChosen()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                // OK without picking keeps the dialog's colour, which comes out Black; Main's
                // Select Data menu takes the current trace's colour.
                TestUI.Answer("Color", "OK");
                TestUI.Click(chart, "CMD_Trace_Color");
                Assert.Equal(Color.Black.ToArgb(), chart.chart1.Series[0].Color.ToArgb());
                Assert.Equal(chart.chart1.Series[0].Color, main.MenuSelectData.BackColor);
                // Cancel leaves the background White, and OK then makes it Black.
                TestUI.Answer("Color", "Cancel");
                TestUI.Click(chart, "CMD_Back_Color");
                Assert.Equal(Color.White, chart.chart1.ChartAreas[0].BackColor);
                TestUI.Answer("Color", "OK");
                TestUI.Click(chart, "CMD_Back_Color");
                Assert.Equal(Color.Black.ToArgb(), chart.chart1.ChartAreas[0].BackColor.ToArgb());
            }
        }

        [Fact]
        public void MajorGrid_AppliesTheDialogsSettingsToTheChosenAxis()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                TestUI.WhenShown<MajorGrid>(f =>
                {
                    // A line width of 1.5 is refused with an ERROR box; the next settings apply to
                    // the Y axis, and a further OK with AxisX chosen and Enable cleared turns off
                    // only the X grid.
                    TestUI.Find(f, "LineWidth").Text = "1.5";
                    Func<bool> told = TestUI.Answer("ERROR", "OK");
                    ((Button)TestUI.Find(f, "CMD_OK")).PerformClick();
                    Assert.True(told());
                    TestUI.Find(f, "Interval").Text = "10";
                    TestUI.Find(f, "LineWidth").Text = "2";
                    TestUI.Find(f, "LineDashStyle").Text = "Dot";
                    ((Button)TestUI.Find(f, "CMD_OK")).PerformClick();
                    ((RadioButton)TestUI.Find(f, "AxisX")).Checked = true;
                    ((CheckBox)TestUI.Find(f, "Enable")).Checked = false;
                    ((Button)TestUI.Find(f, "CMD_OK")).PerformClick();
                    ((Button)TestUI.Find(f, "CMD_Cancel")).PerformClick();
                });
                TestUI.Click(chart, "CMD_Major_Grid");
                Grid grid = chart.chart1.ChartAreas[0].AxisY.MajorGrid;
                Assert.Equal(10, grid.Interval);
                Assert.Equal(2, grid.LineWidth);
                Assert.Equal(ChartDashStyle.Dot, grid.LineDashStyle);
                Assert.True(grid.Enabled);
                Assert.False(chart.chart1.ChartAreas[0].AxisX.MajorGrid.Enabled);
            }
        }

        [Fact]
        public void MinorGrid_AppliesOnApplyAndCancelClosesWithoutApplying()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                bool cancelled = false;
                TestUI.WhenShown<MinorGrid>(f =>
                {
                    ((CheckBox)TestUI.Find(f, "Enable")).Checked = true;
                    // A non-numeric interval is refused and the minor grid stays off; interval 5
                    // is then applied on OK.
                    TestUI.Find(f, "Interval").Text = "x";
                    Func<bool> told = TestUI.Answer("ERROR", "OK");
                    ((Button)TestUI.Find(f, "CMD_OK")).PerformClick();
                    Assert.True(told());
                    Assert.False(chart.chart1.ChartAreas[0].AxisY.MinorGrid.Enabled);
                    TestUI.Find(f, "Interval").Text = "5";
                    ((Button)TestUI.Find(f, "CMD_OK")).PerformClick();
                    // Cancel after typing 1 closes the form, which the FormClosing handler
                    // records, and the grid keeps interval 5.
                    TestUI.Find(f, "Interval").Text = "1";
                    bool closing = false;
                    f.FormClosing += (s, e) => closing = true;
                    ((Button)TestUI.Find(f, "CMD_Cancel")).PerformClick();
                    cancelled = closing;
                    f.Close();
                });
                TestUI.Click(chart, "minorGridToolStripMenuItem");
                Grid grid = chart.chart1.ChartAreas[0].AxisY.MinorGrid;
                Assert.True(grid.Enabled);
                Assert.Equal(5, grid.Interval);
                Assert.True(cancelled);
            }
        }

        [Fact]
        public void AddTraceAndSelectData_OverlayConvertedTraceAndMakeItCurrent()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            // The second file is a DTF in VSWR scale whose 1.5 m point, 1.631, is the VSWR of
            // -12.4 dB.
            string second = TestUI.Write("second.csv", "  \nModel:,SWEEP-1\nMode:,DTF\nScale:,VSWR\nMarkers:,\nM1,1.5 m\n  \n" +
                "Distance ( Meter ),VSWR\n0,1.1\n0.5,1.2\n1,1.3\n1.5,1.631\n2,1.25\n");
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                TestUI.ChooseFile(second);
                TestUI.Click(chart, "CMDref");
                Assert.Equal(2, chart.chart1.Series.Count);
                Assert.Equal(2, chart.Traces.Count);
                // The added trace is converted to the chart's RTLS scale: (1.631−1)/(1.631+1) ≈
                // 0.2398, and 20·log10 of that is ≈ -12.402, which the marker readout shows once
                // the trace is current.
                Assert.Equal(-12.4, (double)chart.Traces[1].Points.Rows[3][1], 1);
                Assert.Equal("RTLS", chart.Traces[1].Header["Scale:"]);

                // Select Data lists each trace by file name; choosing one makes it current and
                // gives the menu that series' colour.
                ToolStripItem item = main.MenuSelectData.DropDownItems.OfType<ToolStripMenuItem>().First(x => x.Text == "second.csv");
                item.PerformClick();
                TestUI.Pump();
                Assert.Same(chart.Traces[1], chart.CurrentTrace);
                Assert.Equal(chart.chart1.Series[1].Color, main.MenuSelectData.BackColor);
                Assert.Contains("M1: (1.5 Meter,-12.402)", MarkerText(chart));

                // A file of another mode and a file that is not a sweep export are both refused
                // with ERROR, and the count stays at 2.
                foreach (string other in new[] { TestUI.Write("vswr.csv", TestUI.Vswr), TestUI.Write("bad.csv", "a,b\n1,2\n") })
                {
                    TestUI.ChooseFile(other);
                    Func<bool> told = TestUI.Answer("ERROR", "OK");
                    TestUI.Click(chart, "CMDref");
                    Assert.True(told());
                    Assert.Equal(2, chart.Traces.Count);
                }
            }
        }

        [Fact]
        public void Limits_DrawLinesColourPointsInsertCrossingsAndRemove()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                // With limits -25 and -20, a crossing row is inserted at index 4 with x 1.2 and y
                // -20, between the 1 m and 1.5 m points.
                main.Limit.Text = "-25";
                main.Limit2.Text = "-20";
                Assert.Equal(1.2, (double)chart.CurrentTrace.Points.Rows[4][0]);
                Assert.Equal(-20.0, (double)chart.CurrentTrace.Points.Rows[4][1], 3);
                // -12.4 lies above both lines and turns Yellow, -22 lies only above -25 and turns
                // Red, and -30.5 lies below both and keeps no colour.
                Assert.Equal(Color.Yellow, Points(chart).First(p => p.XValue == 1.5).Color);
                Assert.Equal(Color.Red, Points(chart).First(p => p.XValue == 2.5).Color);
                Assert.True(Points(chart).First(p => p.XValue == 0).Color.IsEmpty);

                // Removing Limit2 clears its box and turns the 1.5 m point Red; removing Limit1
                // clears every colour.
                ToolButton(main, "cmd_remove_limit2").PerformClick();
                Assert.Equal("", main.Limit2.Text);
                Assert.Equal(Color.Red, Points(chart).First(p => p.XValue == 1.5).Color);
                ToolButton(main, "cmd_remove_limit1").PerformClick();
                Assert.True(Points(chart).All(p => p.Color.IsEmpty));

                // Text that is not a number raises ERROR and empties the box.
                Func<bool> told = TestUI.Answer("ERROR", "OK");
                main.Limit.Text = "x";
                TestUI.Pump();
                Assert.True(told());
                Assert.Equal("", main.Limit.Text);
            }
        }

        [Fact]
        public void Reset_BringsBackTheFilesTraceAloneWithoutLimits()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                // An added trace and a limit are set up so that Reset has both to undo.
                TestUI.ChooseFile(TestUI.Write("second.csv", TestUI.Dtf));
                TestUI.Click(chart, "CMDref");
                main.Limit.Text = "-20";
                // Reset keeps only the file's own trace and series, makes that trace current,
                // empties the limit box and clears the point colours.
                TestUI.Click(chart, "cmdReset");
                Assert.Single(chart.Traces);
                Assert.Equal(1, chart.chart1.Series.Count);
                Assert.Same(chart.OriginTrace, chart.CurrentTrace);
                Assert.Equal("", main.Limit.Text);
                Assert.True(Points(chart).All(p => p.Color.IsEmpty));
            }
        }

        [Fact]
        public void SaveOnClose_YesWritesTheTraceCancelKeepsNoDiscards()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                main.CmdMarkers.PerformClick();
                // The minimum marker marks the trace as edited, so closing asks in an "alarm" box
                // whether to save.
                TestUI.Click(chart, "MnuMinMarker");

                // Cancel keeps the window open and the file unchanged.
                TestUI.Answer("alarm", "Cancel");
                chart.Close();
                TestUI.Pump();
                Assert.Single(main.MdiChildren);
                Assert.Equal(TestUI.Dtf, File.ReadAllText(dtf));

                // The file is held open with no sharing, so Yes cannot write it; an ERROR box
                // comes and the window stays open.
                using (new FileStream(dtf, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Func<bool> inUse = TestUI.Answer("ERROR", "OK");
                    TestUI.Answer("alarm", "Yes");
                    chart.Close();
                    TestUI.Pump();
                    Assert.True(inUse());
                    Assert.Single(main.MdiChildren);
                }

                // Yes with the file free writes it: the marker lines follow the six header lines,
                // and the last point is -26.1 written with two decimals.
                TestUI.Answer("alarm", "Yes");
                chart.Close();
                TestUI.Pump();
                Assert.Empty(main.MdiChildren);
                string[] lines = File.ReadAllLines(dtf);
                Assert.Equal(new[] { "M1,1.5 m", "M2,0 m" }, lines.Skip(6).Take(2));
                Assert.Contains("Distance ( Meter ),RetLoss(dB)", lines);
                Assert.Equal("3.50,-26.10", lines.Last());

                main.OpenFiles(new[] { dtf });
                TestUI.Pump();
                chart = TestUI.Chart(main, dtf);
                // Reopening shows both saved markers.
                Assert.Equal(2, chart.CurrentTrace.Markers.Count);
                TestUI.Click(chart, "deleteAllToolStripMenuItem");
                // No closes without saving, so the file keeps M2.
                TestUI.Answer("alarm", "No");
                chart.Close();
                TestUI.Pump();
                Assert.Empty(main.MdiChildren);
                Assert.Contains("M2,0 m", File.ReadAllText(dtf));

                main.OpenFiles(new[] { dtf });
                TestUI.Pump();
                chart = TestUI.Chart(main, dtf);
                // With the markers deleted and an added trace made current, Yes still writes the
                // opened file and leaves the added trace's file untouched.
                TestUI.Click(chart, "deleteAllToolStripMenuItem");
                string second = TestUI.Write("second.csv", TestUI.Dtf);
                TestUI.ChooseFile(second);
                TestUI.Click(chart, "CMDref");
                main.MenuSelectData.DropDownItems.OfType<ToolStripMenuItem>().First(x => x.Text == "second.csv").PerformClick();
                TestUI.Answer("alarm", "Yes");
                chart.Close();
                TestUI.Pump();
                Assert.DoesNotContain("M2,0 m", File.ReadAllText(dtf));
                Assert.Equal(TestUI.Dtf, File.ReadAllText(second));
            }
        }

        [Fact]
        public void PointerReadout_StatusBarAndTooltipFollowThePointer()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(dtf))
            {
                Charts chart = TestUI.Chart(main, dtf);
                string tip = null;
                // Records the tooltip text the chart asks for.
                chart.chart1.GetToolTipText += (s, e) => tip = e.Text;
                TestUI.Point(chart, 1.5, -12.4);
                Assert.Equal("1.5,-12.4", tip);
                // The pointer passes through a whole pixel, so the status bar may show more digits
                // than the point has; the pattern allows for them.
                Assert.Matches(@"^1\.5\d* Meter , -12\.\d+$", main.statusStrip1.Items["StatusPosition"].Text);
            }
        }

        [Fact]
        public void TracesAndProperties_ListSelectStoreSiteDataAndRemoveOnClose()
        {
            string dtf = TestUI.Write("dtf.csv", TestUI.Dtf), vswr = TestUI.Write("vswr.csv", TestUI.Vswr);
            using (Main main = TestUI.Open(dtf, vswr))
            {
                // With the VSWR file opened last and active, the property grid shows its three
                // header entries; the DTF file has four.
                Assert.Equal(3, main.DGVprop.Rows.Count);
                main.DGVtraces.CurrentCell = main.DGVtraces.Rows[0].Cells[0];
                main.DGVtraces.Rows[0].Cells[0].Selected = true;
                // OnCellClick is raised by reflection as a real click would raise it, activating
                // the DTF chart and its properties.
                typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(main.DGVtraces, new object[] { new DataGridViewCellEventArgs(0, 0) });
                TestUI.Pump();
                Assert.Equal(dtf, main.ActiveMdiChild.Name);
                Assert.Equal(4, main.DGVprop.Rows.Count);
                Assert.True(main.DGVtraces.Rows[0].Selected);

                // Editing the second row's Site ID cell stores the value in the project under that
                // file's path.
                main.DGVtraces.CurrentCell = main.DGVtraces.Rows[1].Cells[2];
                main.DGVtraces.BeginEdit(false);
                main.DGVtraces.EditingControl.Text = "S-17";
                main.DGVtraces.EndEdit();
                Assert.Equal("S-17", main.proj.Find_Trace(vswr)["Site ID"]);

                // Closing a chart removes its grid row; closing the last empties the grid and
                // unbinds the property grid.
                TestUI.Chart(main, dtf).Close();
                TestUI.Pump();
                Assert.Equal(vswr, main.DGVtraces.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                TestUI.Chart(main, vswr).Close();
                TestUI.Pump();
                Assert.Equal(0, main.DGVtraces.Rows.Count);
                Assert.Null(main.DGVprop.DataSource);
            }
        }
    }
}
