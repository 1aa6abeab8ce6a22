using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DrameVia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SweepCharts.Tests
{
    /// <summary>
    /// Sample sweep files and the user's hands: opening files through Main, clicking menu items,
    /// moving and double-clicking the pointer over a chart, and filling dialogs that open modally.
    /// </summary>
    static class TestUI
    {
        public const string Dtf = "  \nModel:,SWEEP-1\nSerial Number:,00123\nMode:,DTF\nScale:,RTLS\nMarkers:,\nM1,1.5 m\n  \n" +
            "Distance ( Meter ),RetLoss(dB)\n0,-30.5\n0.5,-28.1\n1,-25.2\n1.5,-12.4\n2,-20.3\n2.5,-22\n3,-18.5\n3.5,-26.1\n";
        public const string Vswr = "  \nModel:,SWEEP-1\nSerial Number:,00124\nMode:,VSWR\nMarkers:,\nM1,850 MHz\nM2,900 MHz\n  \n" +
            "Frequency,VSWR\n800,1.2\n825,1.35\n850,1.8\n875,1.5\n900,1.25\n";

        public static string Write(string name, string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "sweepchartstests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        public static Main Open(params string[] paths)
        {
            Main main = new Main();
            main.Show();
            main.OpenFiles(paths);
            Pump();
            return main;
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
            }
        }

        public static Charts Chart(Main main, string path)
        {
            return (Charts)main.MdiChildren.First(x => x.Name == path);
        }

        public static void Click(Charts chart, string item)
        {
            chart.chart1.ContextMenuStrip.Items.Find(item, true)[0].PerformClick();
            Pump();
        }

        /// <summary>Moves the pointer onto the point (x, y) of the plot, then double-clicks there when asked.</summary>
        public static void Point(Charts chart, double x, double y, bool doubleClick = false)
        {
            ChartArea area = chart.chart1.ChartAreas[0];
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 2, Pixel(area.AxisX, x), Pixel(area.AxisY, y), 0);
            Raise(chart.chart1, "OnMouseMove", e);
            if (doubleClick)
            {
                Raise(chart.chart1, "OnMouseDoubleClick", e);
            }
            Pump();
        }

        static int Pixel(Axis axis, double value)
        {
            double v0 = axis.PixelPositionToValue(0), v1 = axis.PixelPositionToValue(1000);
            return (int)Math.Round((value - v0) * 1000 / (v1 - v0));
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs the action on the first visible form of type T (with that caption, when one is
        /// given) that opens, from inside its modal loop.
        /// </summary>
        public static void WhenShown<T>(Action<T> action, string caption = null) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (caption == null || x.Text == caption));
                if (form == null)
                {
                    return;
                }
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>Answers the message box with that caption by its button, and tells whether it came.</summary>
        public static Func<bool> Answer(string caption, string button)
        {
            bool shown = false;
            WhenShown<Form>(f =>
            {
                shown = true;
                f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            }, caption);
            return () => shown;
        }

        /// <summary>Types the value into Mark Position's prompt and presses OK.</summary>
        public static void MarkPosition(Charts chart, string value)
        {
            WhenShown<Form>(f =>
            {
                f.Controls.OfType<TextBox>().First().Text = value;
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }, "add Position Marker");
            Click(chart, "MnuPosMarker");
        }

        /// <summary>Types the path into the open-file dialog and presses Open.</summary>
        public static void ChooseFile(string path)
        {
            // Mono's dialog starts in the Desktop folder and stops on a message where there is none.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            WhenShown<Form>(f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }, "Open");
        }

        public static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }
    }
}
