/*
 * Hosts a message-processing device control, lists each message job in a grid with the newest row
 * on top, and passes new jobs on to the device's queue. Callers hand jobs to AddQueue from any
 * thread; it moves the work to the UI thread through the Exec delegate, which only
 * StartMessageDevice creates, so StartMessageDevice has to run before AddQueue is called off the
 * UI thread. ExecAddQueue matches jobs by CRC16. A job whose CRC16 is already in the grid gets a
 * Discarded row and goes no further. Otherwise it gets a Processing row, is logged and is queued.
 * Device events later update that row and the status label, then are raised again to this form's
 * subscribers.
 */
#define TRACE
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDevice;



namespace ClassLibraryNotification
{
    public partial class FrmMessageCenter : FormBase
    {
        #region Processed Message Table

        /// <summary>
        /// The values are column indexes into DataGridViewProcessedMessage and must follow the order
        /// in which the designer adds the columns.
        /// </summary>
        private enum FieldName : int
        {
            StationName,
            MsgType,
            Subject,
            MsgBody,
            TimeStamp,
            Status,
            CRC16,
        }

        #endregion Processed Message Table

        /// <summary>
        /// Has the same signature as ExecAddQueue, so BeginInvoke can run that method on the UI
        /// thread.
        /// </summary>
        private delegate void DelegateAddQueue(MessageJobControl JobCtrl);
        /// <summary>
        /// Null until StartMessageDevice assigns it, and AddQueue passes it to BeginInvoke when
        /// called off the UI thread.
        /// </summary>
        private DelegateAddQueue Exec;
        

        #region Windows Events

        protected override void OnWindowsColorToneChanged()
        {
            base.OnWindowsColorToneChanged();
            // Runs after the base handling, so SyncColor sees the form in its updated state.
            NativeDllImport.SyncColor(this);
        }

        public FrmMessageCenter()
        {
            InitializeComponent();
        }

        ~FrmMessageCenter()
        {
            // The finalizer hides the tray icon, and any exception is swallowed so the finalizer
            // itself never throws.
            try
            {
                NotifyIconSystem.Visible = false;
            }
            catch
            {
            }
        }


        private void FrmMessageCenter_Load(object sender, EventArgs e)
        {
            // Creating the device control is skipped in the designer and happens only at run time.
            if (!DesignMode)
            {
                MessageDevice.CreateControl();
            }
        }


        private void FrmMessageCenter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the device thread runs, the close is cancelled and a stop is requested;
            // EnableCloseWindowTimer receives the same cancel flag.
            e.Cancel = MessageDevice.IsThreadRunning;

            if (e.Cancel) 
            {
                MessageDevice.Stop();
            }

            EnableCloseWindowTimer(e.Cancel);
        }


        public void Restore()
        {
            Show();
            WindowState = FormWindowState.Normal;
            BringToFront();

            // WorkingArea leaves out the taskbar. Placing the form at its right and bottom edges
            // minus its own size puts it at the bottom-right corner, wherever the taskbar is
            // docked, clamped at 0 when the form is larger than the area.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;         // WorkingArea excluded the Tray Bar

            // Example: a working area whose Right is 1920 and a form 852 wide gives Left 1068.
            Left = Math.Max(0, area.Right - Width);
            Top = Math.Max(0, area.Bottom - Height);
        }

        private void FrmMessageCenter_Resize(object sender, EventArgs e)
        {
            // Minimizing while the tray icon is shown hides the form, leaving only the tray icon;
            // Restore brings it back.
            if (NotifyIconSystem.Visible && (WindowState == FormWindowState.Minimized))
            {
                Hide();
            }
        }


        private void HideMinimizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a visible form is minimized, and the Resize handler then hides it.
            if (Visible)
            {
                WindowState = FormWindowState.Minimized;
            }
        }
       
        
        private void RestoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Restore();
        }

        private void NotifyIconSystem_DoubleClick(object sender, EventArgs e)
        {
            Restore();
        }
        private void NotifyIconSystem_Click(object sender, EventArgs e)
        {
            Restore();
        }


        private void ButtonHide_Click(object sender, EventArgs e)
        {
            // Setting Minimized raises Resize, which hides the form when the tray icon is visible.
            WindowState = FormWindowState.Minimized;
        }
       

        #endregion Windows Events
        #region MessageDevice

        public bool IsBackGroundThreadRunning
        {
            get
            {
                // Returns false instead of throwing when there is no device control.
                if (MessageDevice == null)
                {
                    return false;
                }

                return MessageDevice.IsThreadRunning;
            }
        }

        public void StartMessageDevice()
        {
            Exec = new DelegateAddQueue(ExecAddQueue);
            MessageDevice.Start();
        }

        public void StopMessageDevice()
        {
            MessageDevice.Stop();
        }


        private void ExecAddQueue(MessageJobControl JobCtrl)
        {
            #region Remove Old Message

            // New rows go in at index 0, so the last row is the oldest. Trimming happens before
            // the insert: 501 rows drop to 500, and the new row brings the count back to 501.
            while (DataGridViewProcessedMessage.Rows.Count > 500)
            {
                DataGridViewProcessedMessage.Rows.RemoveAt(DataGridViewProcessedMessage.Rows.Count - 1);
            }

            #endregion Remove Old Message
            #region If the Message is already listed, add it as discarded
            bool Processed = false;

            // Looks for an earlier row with the same CRC16, which marks the job as a duplicate.
            for (int rows = 0; rows < DataGridViewProcessedMessage.Rows.Count; rows++)
            {
                try
                {
                    // The unboxing cast throws when the cell is null or not an int; the empty
                    // catch then skips that row.
                    int ValueCRC16 = (int)DataGridViewProcessedMessage[(int)FieldName.CRC16, rows].Value;

                    if (ValueCRC16 == JobCtrl.CRC16)
                    {
                        // The duplicate gets its own Discarded row on top and is neither logged
                        // nor queued.
                        DataGridViewProcessedMessage.Rows.Insert(0,
                            JobCtrl.StationName,                            // Column StationName;
                            JobCtrl.JobToDo,                                // Column MsgType;
                            JobCtrl.MessageToGo.Subject,                    // Column Subject;
                            JobCtrl.MessageToGo.MsgBody,                    // Column MsgBody;
                            DateTime.Now,                                   // Column TimeStamp;
                            ThreadJobStatusType.Discarded,                 // Column Status;
                            JobCtrl.CRC16                                   // Column CRC16;
                        );
                        Processed = true;
                        break;
                    }
                }
                catch
                {
                }
            }
            #endregion If the Message is already listed, add it as discarded

            // A job whose CRC16 was not found, including any job arriving at an empty grid, is
            // treated as new.
            if (!Processed)
            {
                // The Processing status in this row is what the Processed/Failed handler later
                // overwrites.
                DataGridViewProcessedMessage.Rows.Insert(0,
                    JobCtrl.StationName,                             // Column StationName;
                    JobCtrl.JobToDo,                                 // Column MsgType;
                    JobCtrl.MessageToGo.Subject,                     // Column Subject;
                    JobCtrl.MessageToGo.MsgBody,                     // Column MsgBody;
                    DateTime.Now,                                    // Column TimeStamp;
                    ThreadJobStatusType.Processing,                 // Column Status;
                    JobCtrl.CRC16                                    // Column CRC16;
                );

                {
                    // Replaces each CtrlString.CRLF with a space, then turns " ;" into ";", so the
                    // body fits on one log line.
                    string msg = JobCtrl.MessageToGo.MsgBody.Replace(CtrlString.CRLF, " ").Replace(" ;", ";");
                    string RecipientName = string.Empty;
                    // The first TO recipient names the log entry, which needs at least one entry
                    // in that list; other job types leave the name empty.
                    switch (JobCtrl.JobToDo)
                    {
                        case MessageJobType.Email:
                            RecipientName = JobCtrl.MailRecipientList.ListTO[0].Recipient.UserName;
                            break;
                        case MessageJobType.SMS:
                            RecipientName = JobCtrl.SmsRecipientList.ListTO[0].Recipient.UserName;
                            break;
                    }
                    
                    // For example "ST1\tEmail [ Bob ] \tbody", using the flattened body from the
                    // line above.
                    string msgComposed = JobCtrl.StationName + "\t" + JobCtrl.JobToDo + " [ " + RecipientName + " ] \t" + msg;

                    // The same composed line goes both to CommonNodeArea and to the log file.
                    CommonNodeArea.PushTriggeredMsg(msgComposed, true);
                    LogFile.WriteLine(msgComposed);
                }


                // Only jobs not seen before reach the device queue.
                MessageDevice.AddQueue(JobCtrl);

            }
        }


        public void AddQueue(MessageJobControl JobCtrl)
        {
            if (InvokeRequired)
            {
                // BeginInvoke returns at once, so the row and queueing happen later on the UI
                // thread.
                BeginInvoke(Exec, JobCtrl);
                return;
            }

            ExecAddQueue(JobCtrl);
        }


        private void MessageDevice_OnThreadStarted(object sender, EventArgs e)
        {
            // Set from the device's thread-started event.
            LabelStatus.Text = "Message Processor Started";   
        }

        private void MessageDevice_OnThreadTerminated(object sender, EventArgs e)
        {
            LabelStatus.Text = "Message Processor Terminated";
        }

        #region OnMessageAvailable
        public event EventHandler<MessageResultControl> OnMessageAvailable;
        #endregion OnMessageAvailable
        private void MessageDevice_OnMessageAvailable(object sender, MessageResultControl e)
        {
            // The label shows the latest device message; the event is then raised again with this
            // form as sender.
            LabelStatus.Text = e.MsgString;

            if (OnMessageAvailable != null)
            {
                OnMessageAvailable(this, e);
            }
        }


        #region OnJobStatusAvailable
        public event EventHandler<MessageResultControl> OnJobStatusAvailable;
        #endregion OnJobStatusAvailable
        private void MessageDevice_OnJobStatusAvailable(object sender, MessageResultControl e)
        {
            // Processing writes a diagnostic block, while Processed and Failed update the job's
            // row; every status is then forwarded.
            switch (e.JobStatus)
            {
                case ThreadJobStatusType.Processing:
                    WriteDiagnosticTitle(e.JobCtrl.StationName, "[Alarm Message]");
                    WriteDiagnosticMessage(e.JobCtrl.StationName, e.JobCtrl.JobToDo.ToString());
                    WriteDiagnosticMessage(e.JobCtrl.StationName, e.JobCtrl.MessageToGo.Subject);
                    // Here CRLF is removed outright, unlike the space used when logging in
                    // ExecAddQueue.
                    WriteDiagnosticMessage(e.JobCtrl.StationName, e.JobCtrl.MessageToGo.MsgBody.Replace(CtrlString.CRLF, string.Empty));
                    break;
                case ThreadJobStatusType.Processed:
                case ThreadJobStatusType.Failed:
                    // The grid is scanned from the top, which holds the newest rows, so the first
                    // row with a matching CRC16 that was not discarded is the entry of this job.
                    for (int rows = 0; rows < DataGridViewProcessedMessage.Rows.Count; rows++)
                    {
                        try
                        {
                            // As in ExecAddQueue, rows whose cell cannot be unboxed to int are
                            // skipped by the empty catch.
                            int ValueRow = (int)DataGridViewProcessedMessage[(int)FieldName.CRC16, rows].Value;
                            if (ValueRow == e.JobCtrl.CRC16)
                            {
                                // Only update rows that were not discarded as duplicates
                                if ((ThreadJobStatusType)DataGridViewProcessedMessage[(int)FieldName.Status, rows].Value != ThreadJobStatusType.Discarded)
                                {
                                    // The row's time becomes the moment the job finished, not when
                                    // it was queued.
                                    DataGridViewProcessedMessage[(int)FieldName.TimeStamp, rows].Value = DateTime.Now;
                                    DataGridViewProcessedMessage[(int)FieldName.Status, rows].Value = e.JobStatus;

                                    WriteDiagnosticTitle(e.JobCtrl.StationName, "[Alarm Message].." + e.JobStatus.ToString());
                                    // Scanning goes on past Discarded rows of the same CRC16, to
                                    // the row of the job itself further down.
                                    break;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // After a job ends, the label shows how many jobs the device still holds.
                    LabelStatus.Text = "Job In Queue: " + MessageDevice.JobCount.ToString();
                    break;
            }
            // Subscribers receive every job status, including those the switch does not handle.
            if (OnJobStatusAvailable != null)
            {
                OnJobStatusAvailable(this, e);
            }
        }

        #endregion MessageDevice
    }
}
