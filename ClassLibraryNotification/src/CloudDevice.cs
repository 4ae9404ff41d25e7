/*
 * Wraps a CloudThread in a control, passes queued jobs straight to it, and re-raises its three
 * events. Before forwarding a message, it appends a time-stamped line to the read-only log.
 */
using System;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace ClassLibraryNotification
{
    /// <summary>
    /// FrmCloud's control: runs the queued cloud jobs on a CloudThread, shows their messages and
    /// passes their events on.
    /// </summary>
    public class CloudDevice : UserControlBase
    {
        private readonly RichTextBox RichTextBoxLog = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
        private readonly CloudThread Thread;

        public event EventHandler OnThreadTerminated;
        public event EventHandler<ThreadResultControl> OnMessageAvailable;
        public event EventHandler<ThreadResultControl> OnJobStatusAvailable;

        public CloudDevice()
        {
            Controls.Add(RichTextBoxLog);
            Thread = new CloudThread(this);
            // The sender is replaced with this control, so subscribers see the CloudDevice rather
            // than the inner CloudThread.
            Thread.OnThreadTerminated += (sender, e) => OnThreadTerminated?.Invoke(this, e);
            Thread.OnMessageAvailable += (sender, e) =>
            {
                // Each entry is prefixed with the local time, for example "14:05:09 - ", and ends
                // with CtrlString.LF so the next message starts on a new line.
                RichTextBoxLog.AppendText(DateTime.Now.ToString("HH:mm:ss - ") + e.MsgString + CtrlString.LF);
                OnMessageAvailable?.Invoke(this, e);
            };
            Thread.OnJobStatusAvailable += (sender, e) => OnJobStatusAvailable?.Invoke(this, e);
        }

        public void AddQueue(ThreadJobControl JobCtrl)
        {
            Thread.AddQueue(JobCtrl);
        }
    }
}
