/*
 * Shows two timestamped message logs, one for scanning messages and one for triggered messages,
 * plus two link labels that open a log folder or log file. The constructor reads the log folder
 * from LogFile and puts it on both links. The LogFileName setter later splits a full path so the
 * folder link gets the directory and the file link gets the name. Each link's Tag keeps the path
 * its click handler opens. Message text is only appended or cleared through the Push, LineFeed and
 * Clear methods.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;

using ClassLibraryBase;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public partial class HistoryPageControl : UserControlBase
    {
        public override void SyncControlColor()
        {
            base.SyncControlColor();

            NativeDllImport.SyncButton(this);
        }

        public HistoryPageControl()
        {
            InitializeComponent();

            LogFolderName = LogFile.GetLogFolder();

            LinkLabelLogFolder.Text = LogFolderName;
            LinkLabelLogFolder.Tag = LogFolderName;
            // The folder link starts hidden, so until LogFileName is assigned, the visible file
            // link shows and opens the folder path.
            LinkLabelLogFolder.Visible = false;

            LinkLabelLogFile.Text = LogFolderName;
            LinkLabelLogFile.Tag = LogFolderName;
            LinkLabelLogFile.Visible = true;
        }

        /// <summary>
        /// Stored on the folder link itself: the getter returns the link's Text, and the setter
        /// keeps Text and Tag equal.
        /// </summary>
        public string LogFolderName
        {
            set
            {
                LinkLabelLogFolder.Text = value;
                LinkLabelLogFolder.Tag = value;
            }
            get
            {
                return LinkLabelLogFolder.Text;
            }
        }

        public string LogFileName
        {
            set
            {
                // Example: assigning C:\Logs\a.log sets the folder link to C:\Logs, the file link
                // text to a.log and its Tag to the full path.
                LogFolderName = Path.GetDirectoryName(value);

                LinkLabelLogFile.Text = Path.GetFileName(value);
                LinkLabelLogFile.Tag = value;
            }
            get
            {
                return LinkLabelLogFile.Tag as string;
            }
        }

        private void LinkLabelLogFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string str = LinkLabelLogFolder.Tag as string;

            // Process.Start runs only when the Tag names an existing file or directory; a missing
            // path or null Tag makes the click do nothing.
            if (File.Exists(str))
            {
                Process.Start(str);
            }
            else if (Directory.Exists(str))
            {
                Process.Start(str);
            }
        }

        private void LinkLabelLogFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string str = LinkLabelLogFile.Tag as string;

            if (File.Exists(str))
            {
                Process.Start(str);
            }
            else if (Directory.Exists(str))
            {
                Process.Start(str);
            }
        }

        public void ClearPollingMsg()
        {
            RichTextBoxPollingMsg.Clear();
        }

        public void PushPollingMsg(string Msg)
        {
            RichTextBoxPollingMsg.AppendText(DateTime.Now.ToString(UtilityFunc.DateTimeFormatCSV) + " - ");
            RichTextBoxPollingMsg.AppendText(Msg);

            RichTextBoxPollingMsg.AppendText(CtrlString.LF);
        }

        public void LineFeedPollingMsg()
        {
            RichTextBoxPollingMsg.AppendText(CtrlString.LF);
        }

        public void ClearTriggeredMsg()
        {
            RichTextBoxTriggeredMsg.Clear();
        }

        public void PushTriggeredMsg(string Msg, bool WithTimeTag = true)
        {
            if (WithTimeTag)
            {
                RichTextBoxTriggeredMsg.AppendText(DateTime.Now.ToString(UtilityFunc.DateTimeFormatCSV) + " - ");
            }
            else
            {
                // Pads with spaces as wide as the format string plus the three characters of " -
                // ". In the monospaced box, untagged lines then line up with tagged ones when the
                // formatted time is as long as its format string.
                RichTextBoxTriggeredMsg.AppendText(string.Empty.PadRight(UtilityFunc.DateTimeFormatCSV.Length + 3));
            }

            RichTextBoxTriggeredMsg.AppendText(Msg);

            RichTextBoxTriggeredMsg.AppendText(CtrlString.LF);
        }

        public void LineFeedTriggeredMsg()
        {
            RichTextBoxTriggeredMsg.AppendText(CtrlString.LF);
        }


    }
}
