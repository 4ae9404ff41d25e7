/*
 * Entry point: turns on visual styles, draws control text with GDI instead of GDI+, and runs
 * MainForm until it closes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

[assembly: AssemblyTitle("NotifyMe")]
[assembly: AssemblyVersion("1.0.0.0")]

namespace NotifyMe
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
