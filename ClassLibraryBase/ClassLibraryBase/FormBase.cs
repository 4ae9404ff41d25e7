using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// Base of every form: a one-time hook when the form is first shown, the colour-tone hook,
    /// a timer that retries Close() and the diagnostic trace lines.
    /// </summary>
    public class FormBase : Form
    {
        private bool FirstShown = true;
        private Timer TimerCloseWindow;

        protected override void OnShown(EventArgs e)
        {
            if (FirstShown)
            {
                FirstShown = false;
                OnWindowsColorToneChanged();
                ExecFirstThingWhenFormShown();
            }
            base.OnShown(e);
        }

        protected override void OnSystemColorsChanged(EventArgs e)
        {
            base.OnSystemColorsChanged(e);
            OnWindowsColorToneChanged();
        }

        /// <summary>Runs once, when the form is shown for the first time.</summary>
        protected virtual void ExecFirstThingWhenFormShown()
        { }

        /// <summary>Runs when the form is first shown and when the system colours change.</summary>
        protected virtual void OnWindowsColorToneChanged()
        { }

        /// <summary>
        /// Arms (or with false disarms) a one-shot timer that calls Close() again a moment later,
        /// for a close that had to be cancelled while a background thread was still running.
        /// </summary>
        protected void EnableCloseWindowTimer(bool Enable = true)
        {
            if (TimerCloseWindow == null)
            {
                TimerCloseWindow = new Timer();
                TimerCloseWindow.Interval = 500;
                TimerCloseWindow.Tick += (sender, e) => { TimerCloseWindow.Enabled = false; Close(); };
            }
            TimerCloseWindow.Enabled = Enable;
        }

        protected void WriteDiagnosticTitle(string Source, string Title)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + Source + " " + Title);
        }

        protected void WriteDiagnosticMessage(string Source, string Message)
        {
            Trace.WriteLine("    " + Source + ": " + Message);
        }
    }

    /// <summary>Base of every page and control, with the overridable colour hook.</summary>
    public class UserControlBase : UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SyncControlColor();
        }

        protected override void OnSystemColorsChanged(EventArgs e)
        {
            base.OnSystemColorsChanged(e);
            SyncControlColor();
        }

        public virtual void SyncControlColor()
        { }
    }
}
