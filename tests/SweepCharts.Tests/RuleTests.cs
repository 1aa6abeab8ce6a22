/*
 * Checks the rules beneath the user actions. These are how CSV.GetDataFromCSV splits a sweep
 * export, and how Trace takes its header, unit, scale, markers and points from that table. They
 * also cover how CSV.WriteCsv picks its column heading, how project looks up traces by path, and
 * how mode conversion, the limit box and a decimal-comma culture behave once a file is open in
 * Main. The parsing tests build a Trace directly through Read, while the rest open the file
 * through TestUI so the same paths run as for a user. Every test writes to its own fresh temporary
 * directory, so no file is shared between tests.
 */
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DrameVia;
using DrameVia.Entities;
using Xunit;

namespace SweepCharts.Tests
{
    /// <summary>The rules, branches and error paths that the user actions rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Builds a Trace straight from the parsed table, with no window, so parsing can be checked
        /// on its own.
        /// </summary>
        static Trace Read(string name, string text)
        {
            string path = TestUI.Write(name, text);
            return new Trace(new FileInfo(path), CSV.GetDataFromCSV(path), 0);
        }

        [Fact]
        public void Trace_ReadsHeaderMarkersAndPoints()
        {
            // The expected key order is not the file's order, where Model comes before Serial
            // Number, so any change to how Header is filled shows up here.
            Trace trace = Read("dtf.csv", TestUI.Dtf);
            Assert.Equal(new[] { "Serial Number:", "Model:", "Mode:", "Scale:" }, trace.Header.Keys);
            Assert.Equal("RTLS", trace.Header["Scale:"]);
            Assert.Equal("Distance", trace.X_Col_name);
            Assert.Equal("RetLoss", trace.Y_Col_name);
            Assert.Equal(8, trace.Points.Rows.Count);
            // Marker 1 is keyed by the float 1.5 and holds the point at 1.5 m, the fourth data
            // row, whose value is -12.4.
            Assert.Equal(-12.4, trace.Markers[1][1.5f].YValues[0]);
            Assert.Equal("Meter", trace.Unit);
            Assert.Equal("RTLS", trace.graphScale);
        }

        [Fact]
        public void Trace_UnitColumnsAndScaleFollowTheHeadingAndFirstValue()
        {
            // There is no Scale line here: the unit comes from the parentheses of "Distance ( Feet
            // )", and graphScale still comes out VSWR for a VSWR column whose first value is 1.2.
            Trace feet = Read("feet.csv", "  \nModel:,SWEEP-1\nMode:,DTF\nMarkers:,\n  \nDistance ( Feet ),VSWR\n0,1.2\n1,1.5\n");
            Assert.Equal("Feet", feet.Unit);
            Assert.Equal("Distance", feet.X_Col_name);
            Assert.Equal("VSWR", feet.graphScale);
            // The Frequency heading carries no unit in parentheses, yet the unit is MHz, which
            // this sample has only on its marker lines.
            Trace frequency = Read("vswr.csv", TestUI.Vswr);
            Assert.Equal("MHz", frequency.Unit);
            Assert.Equal(2, frequency.Markers.Count);
        }

        [Fact]
        public void Trace_AMarkerThatMatchesNoPointEndsMarkerLoading()
        {
            // M1 at 1 m matches a point and M2 at 1.25 m matches none, so M3 at 2 m is dropped
            // too, although a point at 2 exists; all eight points are still kept.
            Trace trace = Read("dtf.csv", TestUI.Dtf.Replace("M1,1.5 m\n", "M1,1 m\nM2,1.25 m\nM3,2 m\n"));
            Assert.Equal(new[] { 1 }, trace.Markers.Keys);
            Assert.Equal(8, trace.Points.Rows.Count);
        }

        [Fact]
        public void GetDataFromCSV_KeepsAThirdFieldAndGivesNullForAMissingFile()
        {
            // A line with three fields keeps everything after the first comma in one cell.
            DataTable table = CSV.GetDataFromCSV(TestUI.Write("three.csv", "Model:,a,b\n"));
            Assert.Equal("a,b", table.Rows[0][1]);
            Assert.Null(CSV.GetDataFromCSV(Path.Combine(Path.GetTempPath(), "no such file.csv")));
        }

        /// <summary>
        /// The heading ends in (dB) for DTF in RTLS or with no scale, and for Cable Loss; it is
        /// plain RetLoss for a VSWR scale or VSWR mode.
        /// </summary>
        [Theory]
        [InlineData("Mode:,DTF\nScale:,VSWR", "Distance ( Meter ),RetLoss")]
        [InlineData("Mode:,DTF\nScale:,RTLS", "Distance ( Meter ),RetLoss(dB)")]
        [InlineData("Mode:,DTF", "Distance ( Meter ),RetLoss(dB)")]
        [InlineData("Mode:,Cable Loss", "Distance ( Meter ),RetLoss(dB)")]
        [InlineData("Mode:,VSWR", "Distance ( Meter ),RetLoss")]
        public void WriteCsv_HeadingFollowsTheModeAndScale(string mode, string heading)
        {
            Trace trace = Read("dtf.csv", TestUI.Dtf.Replace("Mode:,DTF\nScale:,RTLS", mode));
            string path = TestUI.Write("out.csv", "");
            Assert.True(CSV.WriteCsv(trace, path));
            string[] lines = File.ReadAllLines(path);
            // The eight points fill the last eight lines, so the heading is ninth from the end and
            // the first point is written with two decimals.
            Assert.Equal(heading, lines[lines.Length - 9]);
            Assert.Equal("0.00,-30.50", lines[lines.Length - 8]);
        }

        [Fact]
        public void Project_FindsStoresAndRemovesTracesByPath()
        {
            project proj = new project();
            // The row holds file name, path, Site ID and Site NO; every lookup goes by the path,
            // and an unknown path gives null or false.
            proj.traces.Rows.Add("a.csv", "/x/a.csv", "", "");
            Assert.Null(proj.Find_Trace("/x/b.csv"));
            Assert.False(proj.Insert_SiteData("/x/b.csv", "1", "2"));
            Assert.True(proj.Insert_SiteData("/x/a.csv", "S-1", "7"));
            Assert.Equal("7", proj.Find_Trace("/x/a.csv")["Site NO"]);
            Assert.False(proj.RemoveTrace("/x/b.csv"));
            Assert.True(proj.RemoveTrace("/x/a.csv"));
        }

        [Fact]
        public void Conversion_OutOfRangeValuesGoToTheScaleLimits()
        {
            // At 0 dB the reflection is total and VSWR would be infinite, so the value goes to 66,
            // the top of the VSWR axis; a VSWR of exactly 1 converted back to RTLS goes to -66.
            string path = TestUI.Write("edge.csv", TestUI.Dtf.Replace("0.5,-28.1", "0.5,0"));
            using (Main main = TestUI.Open(path))
            {
                Charts chart = TestUI.Chart(main, path);
                main.MnuMode_VSWR.PerformClick();
                Assert.Equal(66.0, (double)chart.CurrentTrace.Points.Rows[1][1]);
                chart.CurrentTrace.Points.Rows[2][1] = 1.0;
                main.MnuMode_RTLS.PerformClick();
                Assert.Equal(-66.0, (double)chart.CurrentTrace.Points.Rows[2][1]);
            }
        }

        [Fact]
        public void DrawLimit_ALoneMinusDrawsNothing()
        {
            string path = TestUI.Write("dtf.csv", TestUI.Dtf);
            using (Main main = TestUI.Open(path))
            {
                Charts chart = TestUI.Chart(main, path);
                // A lone minus stays in the box but sets no limit line and inserts no crossing
                // points.
                main.Limit.Text = "-";
                Assert.Equal("-", main.Limit.Text);
                Assert.Equal(0, chart.LimitLine);
                Assert.Equal(8, chart.CurrentTrace.Points.Rows.Count);
            }
        }

        [Fact]
        public void DecimalCommaCulture_ReadsMarksConvertsAndWritesPointNumbers()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so "2,4" below is typed as such a user would
            // type it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string dtf = TestUI.Write("dtf.csv", TestUI.Dtf);
                using (Main main = TestUI.Open(dtf))
                {
                    Charts chart = TestUI.Chart(main, dtf);
                    main.CmdMarkers.PerformClick();
                    main.MnuMode_VSWR.PerformClick();
                    TestUI.MarkPosition(chart, "2,4");
                    TestUI.Answer("alarm", "Yes");
                    chart.Close();
                    TestUI.Pump();
                }
                string[] lines = File.ReadAllLines(dtf);
                // The saved marker lines and points use a decimal point despite the culture. M2
                // lands on 2.5, and the last point, -26.1 dB converted to VSWR, reads 1.10: ρ =
                // 10^(-26.1/20) ≈ 0.0496 gives (1+ρ)/(1−ρ) ≈ 1.104.
                Assert.Equal(new[] { "M1,1.5 m", "M2,2.5 m" }, lines.Skip(6).Take(2));
                Assert.Equal("3.50,1.10", lines.Last());
            }
            finally
            {
                // Restores the thread culture so later tests parse with it.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
