/*
 * Enables visual styles, then runs Main's message loop until that window closes.
 */
using System;
using System.Windows.Forms;

namespace DrameVia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must precede creating any window, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
