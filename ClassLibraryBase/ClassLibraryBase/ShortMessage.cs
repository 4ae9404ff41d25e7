/*
 * Shows one self-closing notice at a time. Show closes any earlier notice, builds a topmost tool
 * window at the bottom right of the primary screen's working area, and starts a timer that closes
 * it after the given seconds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>A small notice at the bottom right of the screen that closes itself.</summary>
    public class ShortMessage
    {
        private static Form Notice;

        public static void Show(string Text, int Seconds)
        {
            Close();
            Notice = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(360, 90),
            };
            Notice.Controls.Add(new Label { Text = Text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Rectangle Area = Screen.PrimaryScreen.WorkingArea;
            Notice.Location = new Point(Area.Right - Notice.Width, Area.Bottom - Notice.Height);

            Timer TimerClose = new Timer { Interval = Seconds * 1000 };
            // The timer closes the form captured here, not whatever Notice holds when it ticks.
            Form Shown = Notice;
            TimerClose.Tick += (sender, e) => { TimerClose.Dispose(); Shown.Close(); };
            TimerClose.Start();
            Notice.Show();
        }

        public static void Close()
        {
            if (Notice != null && !Notice.IsDisposed)
                Notice.Close();
            // Cleared even when the form was already closed by its timer.
            Notice = null;
        }
    }
}
