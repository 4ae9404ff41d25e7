/*
 * Static front end to a background message window (FrmMessageCenter) that sends email, SMS and
 * Twitter notifications. StartMessageCenter must run first: it creates the window, subscribes to
 * its two events and re-raises them through this class's static events. The Fire methods and
 * EditSmtpSetting then build MessageJobControl objects, and AddQueue passes them to that window.
 * SMTP sender settings are loaded once from an INI file, cached in _SmtpInfo and attached to every
 * queued job. StopMessageCenter may need to be called repeatedly until the window's background
 * thread has ended.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    public class MessageCenter
    {
        /// <summary>
        /// Single shared window that owns the job queue and the background sending thread; null or
        /// disposed means the center is not running, and AddQueue, ShowMessageCenter and
        /// IsBackGroundThreadRunning all check for that state.
        /// </summary>
        private static FrmMessageCenter MessageCenterWindow = null;
        /// <summary>
        /// One-shot timer created by StartMessageCenter that minimizes the window shortly after it
        /// is shown.
        /// </summary>
        private static Timer TimerHide = null;
        /// <summary>
        /// Static event, so subscribers stay attached for the life of the process; it survives
        /// StopMessageCenter and restarts.
        /// </summary>
        public static event EventHandler<MessageResultControl> OnMessageAvailable;
        /// <summary>
        /// Relays the window's message event unchanged, with the window as the sender, to whoever
        /// subscribed to OnMessageAvailable.
        /// </summary>
        private static void MessageCenterWindow_OnMessageAvailable(object sender, MessageResultControl e)
        {
            if (OnMessageAvailable != null)
            {
                OnMessageAvailable(sender, e);
            }
        }
        public static event EventHandler<MessageResultControl> OnJobStatusAvailable;
        /// <summary>
        /// Handles job status reports from the window and then re-raises them on
        /// OnJobStatusAvailable. This happens for every status and also when e or its JobCtrl is
        /// null.
        /// </summary>
        private static void MessageCenterWindow_OnJobStatusAvailable(object sender, MessageResultControl e)
        {
            if (e != null && e.JobCtrl != null)
            {
                ThreadJobStatusType Status = e.JobStatus;
                // Only an expired fetch or a failed execution leads to a recipient summary being
                // built. For Email it lists TO, CC and BCC entries, each followed by ';'. For SMS
                // it lists the TO entries, and for Twitter it adds the single recipient name.
                if (Status == ThreadJobStatusType.ExpireFetch || Status == ThreadJobStatusType.ExecFail)
                {
                    string ActionTo = "To: ";
                    switch (e.JobCtrl.JobToDo)
                    {
                        case MessageJobType.Email:
                            foreach (EmailMessageJobRecipient TO in e.JobCtrl.MailRecipientList.ListTO)
                            {
                                ActionTo += TO.ToString() + ";";
                            }
                            foreach (EmailMessageJobRecipient CC in e.JobCtrl.MailRecipientList.ListCC)
                            {
                                ActionTo += CC.ToString() + ";";
                            }
                            foreach (EmailMessageJobRecipient BCC in e.JobCtrl.MailRecipientList.ListBCC)
                            {
                                ActionTo += BCC.ToString() + ";";
                            }
                            break;
                        case MessageJobType.SMS:
                            foreach (SmsMessageJobRecipient TO in e.JobCtrl.SmsRecipientList.ListTO)
                            {
                                ActionTo += TO.ToString() + ";";
                            }
                            break;
                        case MessageJobType.Twitter:
                            ActionTo += e.JobCtrl.TwitterRecipient.RecipientName;
                            break;
                        case MessageJobType.None:
                        case MessageJobType.ClassifyContract:
                        default:
                            break;
                    }
                }
            }
            if (OnJobStatusAvailable != null)
            {
                OnJobStatusAvailable(sender, e);
            }
        }

        /// <summary>
        /// Disabling the timer on its first tick makes it fire once, about 100 ms after start, so
        /// the window ends up minimized instead of staying open on screen.
        /// </summary>
        private static void TimerHide_Tick(object sender, EventArgs e)
        {
            TimerHide.Enabled = false;
            MessageCenterWindow.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Does nothing if a live window already exists, so repeated calls are harmless. The window
        /// is shown and sent to the back before the message device starts, and the hide timer is
        /// started last.
        /// </summary>
        public static void StartMessageCenter()
        {
            if (MessageCenterWindow == null || MessageCenterWindow.IsDisposed)
            {
                MessageCenterWindow = new FrmMessageCenter();
                // Subscribing before StartMessageDevice means status and message events raised as
                // soon as the device starts are already relayed.
                MessageCenterWindow.OnJobStatusAvailable += MessageCenterWindow_OnJobStatusAvailable;
                MessageCenterWindow.OnMessageAvailable += MessageCenterWindow_OnMessageAvailable;
                MessageCenterWindow.Show();
                MessageCenterWindow.SendToBack();
                MessageCenterWindow.StartMessageDevice();
                TimerHide = new Timer();
                TimerHide.Interval = 100;
                TimerHide.Tick += TimerHide_Tick;
                TimerHide.Enabled = true;
            }
        }

        /// <summary>
        /// Returns false without closing anything while the background thread is still running; it
        /// only asks the device to stop. Callers must call again until it returns true. It also
        /// returns true when the center was never started or is already disposed.
        /// </summary>
        public static bool StopMessageCenter()
        {
            if (MessageCenterWindow != null && !MessageCenterWindow.IsDisposed)
            {
                if (MessageCenterWindow.IsBackGroundThreadRunning)
                {
                    MessageCenterWindow.StopMessageDevice();
                    return false;
                }
                MessageCenterWindow.Close();
                MessageCenterWindow.Dispose();
                MessageCenterWindow = null;
                // TimerHide is disposed but not set to null; StartMessageCenter replaces it with a
                // new timer on the next start.
                TimerHide.Dispose();
            }
            return true;
        }
        /// <summary>
        /// For each triggered station rule, every action becomes one queued job with exactly one
        /// recipient. One station rule with two actions (Email and Sms) produces two jobs. Actions
        /// of type None or unknown produce nothing. Jobs are queued through AddQueue, so they are
        /// dropped if the center is not running.
        /// </summary>
        public static void FireStationLevelMessage(string StationCode, string StationName, StnMsgRuleDataList StnMsgRuleSet, ChannelProcessorSet ChannelSet)
        {
            foreach (StnMsgRuleDataControl stnRDC in StnMsgRuleSet)
            {
                if (stnRDC.IsTriggered)
                {
                    // Taken once per triggered rule, so the subject and body of every job from
                    // that rule carry the same timestamp.
                    DateTime Moment = DateTime.Now;
                    foreach (MsgActionDataControl maDC in stnRDC.ActionSet)
                    {
                        switch (maDC.NotifyType)
                        {
                            case MsgActionDataControl.MsgNotifyType.Email:
                                MessageCenter.AddQueue(new MessageJobControl(StationCode, StationName, MessageJobType.Email)
                                {
                                    MailRecipientList =
                                    {
                                        ListTO = 
                                        { 
                                            new EmailMessageJobRecipient(maDC.UserCtrl) 
                                        }
                                    },
                                    MessageToGo =
                                    {
                                        Subject = stnRDC.Subject(StationName, Moment),
                                        MsgBody = stnRDC.MsgBody(StationName, Moment, ChannelSet),
                                    }
                                });
                                break;
                            case MsgActionDataControl.MsgNotifyType.Sms:
                                MessageCenter.AddQueue(new MessageJobControl(StationCode, StationName, MessageJobType.SMS)
                                {
                                    SmsRecipientList =
                                    {
                                        ListTO = 
                                        { 
                                            new SmsMessageJobRecipient(maDC.UserCtrl) 
                                        }
                                    },
                                    MessageToGo =
                                    {
                                        Subject = stnRDC.Subject(StationName, Moment),
                                        MsgBody = stnRDC.MsgBody(StationName, Moment, ChannelSet),
                                    }
                                });
                                break;
                            case MsgActionDataControl.MsgNotifyType.Twitter:
                                // Twitter jobs combine the application-wide consumer key and
                                // secret from TwitterInfo with the token and secret stored on the
                                // individual user.
                                MessageCenter.AddQueue(new MessageJobControl(StationCode, StationName, MessageJobType.Twitter)
                                {
                                    TwitterRecipient =
                                    {
                                        RecipientName = maDC.UserCtrl.UserName,
                                        ConsumerKey = TwitterInfo.ConsumerKey,
                                        ConsumerSecret = TwitterInfo.ConsumerSecret,
                                        Token =               maDC.UserCtrl.TwitterToken,
                                        TokenSecret =               maDC.UserCtrl.TwitterSecret,
                                    },
                                    MessageToGo =
                                    {
                                        Subject = stnRDC.Subject(StationName, Moment),
                                        MsgBody = stnRDC.MsgBody(StationName, Moment, ChannelSet),
                                    }
                                });
                                break;
                            case MsgActionDataControl.MsgNotifyType.None:
                            default:
                                break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Works like FireStationLevelMessage, but per channel. A job is queued only when the
        /// channel processor is non-null and triggered and the rule itself is also triggered. Text
        /// is built from the channel alias and its formatted value rather than from a timestamp.
        /// </summary>
        public static void FireChannelLevelMessage(string StationCode, string StationName, ChannelProcessorSet ChannelSet)
        {
            foreach (ChannelProcessor chlProc in ChannelSet.ChannelDefList)
            {
                // A triggered channel with no triggered rules queues nothing. The reverse case, a
                // triggered rule on an untriggered channel, is never reached.
                if (chlProc != null && chlProc.IsTriggered)
                {
                    foreach (ChnlMsgRuleDataControl chlRDC in chlProc.RuleSet)
                    {
                        if (chlRDC.IsTriggered)
                        {
                            foreach (MsgActionDataControl maDC in chlRDC.ActionSet)
                            {
                                switch (maDC.NotifyType)
                                {
                                    case MsgActionDataControl.MsgNotifyType.Email:
                                        MessageCenter.AddQueue(new MessageJobControl(StationCode, StationName, MessageJobType.Email)
                                        {
                                            MailRecipientList =
                                            {
                                                ListTO = 
                                                { 
                                                    new EmailMessageJobRecipient(maDC.UserCtrl) 
                                                }
                                            },
                                            MessageToGo =
                                            {
                                                Subject = chlRDC.Subject(StationName, chlProc.AliasName),
                                                MsgBody = chlRDC.MsgBody(StationName, chlProc.AliasName, chlProc.FormatValue),
                                            }
                                        });
                                        break;
                                    case MsgActionDataControl.MsgNotifyType.Sms:
                                        MessageCenter.AddQueue(new MessageJobControl(StationCode, StationName, MessageJobType.SMS)
                                        {
                                            SmsRecipientList =
                                            {
                                                ListTO = 
                                                { 
                                                    new SmsMessageJobRecipient(maDC.UserCtrl) 
                                                }
                                            },
                                            MessageToGo =
                                            {
                                                Subject = chlRDC.Subject(StationName, chlProc.AliasName),
                                                MsgBody = chlRDC.MsgBody(StationName, chlProc.AliasName, chlProc.FormatValue),
                                            }
                                        });
                                        break;
                                    case MsgActionDataControl.MsgNotifyType.Twitter:
                                        MessageCenter.AddQueue(new MessageJobControl(StationCode, StationName, MessageJobType.Twitter)
                                        {
                                            TwitterRecipient =
                                            {
                                                RecipientName = maDC.UserCtrl.UserName,
                                                ConsumerKey = TwitterInfo.ConsumerKey,
                                                ConsumerSecret = TwitterInfo.ConsumerSecret,
                                                Token = maDC.UserCtrl.TwitterToken,
                                                TokenSecret = maDC.UserCtrl.TwitterSecret,
                                            },
                                            MessageToGo =
                                            {
                                                Subject = chlRDC.Subject(StationName, chlProc.AliasName),
                                                MsgBody = chlRDC.MsgBody(StationName, chlProc.AliasName, chlProc.FormatValue),
                                            }
                                        });
                                        break;
                                    case MsgActionDataControl.MsgNotifyType.None:
                                    default:
                                        break;
                                }
                            }

                        }
                    }
                }
            }
        }

        #region SMTP Control
        /// <summary>
        /// Cache behind SmtpInfo; null means the INI file has not been read yet. SetSmtpInfo and
        /// EditSmtpSetting replace it.
        /// </summary>
        private static SenderInfo _SmtpInfo = null;
        /// <summary>
        /// Loads the settings lazily on first access. Later reads return the same cached object
        /// until it is replaced.
        /// </summary>
        public static SenderInfo SmtpInfo
        {
            get
            {
                if (_SmtpInfo == null)
                {
                    _SmtpInfo = GetSmtpInfo();
                }
                return _SmtpInfo;
            }
        }

        /// <summary>
        /// False whenever the window is absent or disposed, so callers can poll it after
        /// StopMessageCenter without null checks.
        /// </summary>
        public static bool IsBackGroundThreadRunning
        {
            get
            {
                return MessageCenterWindow != null && !MessageCenterWindow.IsDisposed && MessageCenterWindow.IsBackGroundThreadRunning;
            }
        }
        /// <summary>
        /// Member names become text in the INI file through ToString(). SMTP is both the section
        /// name and the name passed for the settings folder, and the others are key names. Renaming
        /// a member therefore changes where settings are read from and written to.
        /// </summary>
        private enum IniTag
        {
            SMTP,
            Address,
            Port,
            UserName,
            Password,
            UseSSL,
            From,
        };
        /// <summary>
        /// Key string passed to Encrypt.ExecEncrypt by both EncryptSmtpPassword and
        /// DecryptSmtpPassword; changing it makes passwords saved earlier decode differently.
        /// </summary>
        private static string EncryptCode = "SMPT";
        private static string IniFileName = "SMTP.INI";

        /// <summary>
        /// Builds the full path of SMTP.INI inside the folder returned by
        /// DirectoryFunc.GetProjectUserIniFolder for the SMTP tag.
        /// </summary>
        private static string GetSmtpIniFileName()
        {
            return System.IO.Path.Combine(DirectoryFunc.GetProjectUserIniFolder(IniTag.SMTP.ToString(), true), IniFileName);
        }
        /// <summary>
        /// Reads each SMTP field from the SMTP section. Each call passes the matching value of a
        /// freshly constructed SenderInfo as the third argument.
        /// </summary>
        private static SenderInfo GetSmtpInfo()
        {
            SenderInfo smtpsi = new SenderInfo();
            AsciiIniControl smtpini = new AsciiIniControl(GetSmtpIniFileName());

            smtpsi.SmtpServerAddress = smtpini.PopIniRecord(IniTag.SMTP.ToString(), IniTag.Address.ToString(), smtpsi.SmtpServerAddress);
            smtpsi.SmtpServerPort = smtpini.PopIniRecord(IniTag.SMTP.ToString(), IniTag.Port.ToString(), smtpsi.SmtpServerPort);
            smtpsi.From = smtpini.PopIniRecord(IniTag.SMTP.ToString(), IniTag.From.ToString(), smtpsi.From);
            smtpsi.UserName = smtpini.PopIniRecord(IniTag.SMTP.ToString(), IniTag.UserName.ToString(), smtpsi.UserName);
            smtpsi.UseSSL = smtpini.PopIniRecord(IniTag.SMTP.ToString(), IniTag.UseSSL.ToString(), smtpsi.UseSSL);
            if (String.IsNullOrWhiteSpace(smtpsi.From))
            {
                smtpsi.From = smtpsi.UserName;
            }
            // The password is stored encoded in the file and is decoded here before it goes into
            // the settings object.
            string PasswordRead = smtpini.PopIniRecord(IniTag.SMTP.ToString(), IniTag.Password.ToString(), smtpsi.Password);
            smtpsi.Password = DecryptSmtpPassword(PasswordRead);

            return smtpsi;
        }

        /// <summary>
        /// Updates the cache at once and then writes all six keys into a new, empty INI object that
        /// is saved over the file. Any other content of the file is not carried forward. The
        /// password is written only in encoded form.
        /// </summary>
        public static void SetSmtpInfo(SenderInfo SmtpInfo)
        {
            _SmtpInfo = SmtpInfo;
            AsciiIniControl smtpini = new AsciiIniControl();
            smtpini.PushIniRecord(IniTag.SMTP.ToString(), IniTag.Address.ToString(), SmtpInfo.SmtpServerAddress);
            smtpini.PushIniRecord(IniTag.SMTP.ToString(), IniTag.Port.ToString(), SmtpInfo.SmtpServerPort);
            smtpini.PushIniRecord(IniTag.SMTP.ToString(), IniTag.From.ToString(), SmtpInfo.From);
            smtpini.PushIniRecord(IniTag.SMTP.ToString(), IniTag.UserName.ToString(), SmtpInfo.UserName);
            smtpini.PushIniRecord(IniTag.SMTP.ToString(), IniTag.UseSSL.ToString(), SmtpInfo.UseSSL);
            smtpini.PushIniRecord(IniTag.SMTP.ToString(), IniTag.Password.ToString(), EncryptSmtpPassword(SmtpInfo.Password));

            smtpini.SaveToFile(GetSmtpIniFileName());
        }

        /// <summary>
        /// Reverses the storage steps in the opposite order to EncryptSmtpPassword: printable text
        /// is first converted back to raw characters, then passed through ExecEncrypt with
        /// EncryptCode.
        /// </summary>
        public static string DecryptSmtpPassword(string Password)
        {
            Password = ProjectUserAccountControl.PrintableStringToAscii(Password);
            Password = Encrypt.ExecEncrypt(Password, EncryptCode);
            return Password;
        }
        /// <summary>
        /// Runs ExecEncrypt first and then converts the result into printable characters, so the
        /// stored value fits in a text INI file.
        /// </summary>
        public static string EncryptSmtpPassword(string Password)
        {
            Password = Encrypt.ExecEncrypt(Password, EncryptCode);
            Password = ProjectUserAccountControl.AsciiToPrintableString(Password);
            return Password;
        }
        #endregion
        #region user interface

        /// <summary>
        /// Restores the message window if the center is running and returns true; returns false
        /// when it was never started or has been disposed.
        /// </summary>
        public static bool ShowMessageCenter()
        {
            if(MessageCenterWindow!=null&&!MessageCenterWindow.IsDisposed)
            {
                MessageCenterWindow.Restore();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Touching SmtpInfo here triggers the lazy load. A blank UserName counts as not
        /// configured: the user sees an explanation and then the settings dialog, and that dialog's
        /// result is returned. Otherwise the result is OK without any UI.
        /// </summary>
        public static DialogResult CheckSmtp()
        {
            if (String.IsNullOrWhiteSpace(SmtpInfo.UserName))
            {
                StringBuilder sbShow = new StringBuilder();
                sbShow.AppendLine("Program requires an email account");
                sbShow.AppendLine("to send email and Text Message Notification.");
                sbShow.AppendLine("All email and Text Message will be sent via this eMail Account");
                sbShow.AppendLine("Following is to enter your email credentials information");
                MessageBox.Show(sbShow.ToString(), "email", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return EditSmtpSetting();
            }
            return DialogResult.OK;
        }
        /// <summary>
        /// Opens the settings dialog with the current settings. Only on OK are they saved and the
        /// cache reloaded from the file.
        /// </summary>
        public static DialogResult EditSmtpSetting()
        {
            FrmSmtpSetting fsp = new FrmSmtpSetting();
            fsp.SmtpInfo = SmtpInfo;
            if (fsp.ShowDialog() == DialogResult.OK)
            {
                SetSmtpInfo(fsp.SmtpInfo);
                // Reloading after the save makes the cache match what was stored, including the
                // From fallback and the password after its encode/decode pass, rather than keeping
                // the dialog's object.
                _SmtpInfo = GetSmtpInfo();
                string TestEmail = fsp.TestEmail;
                // When a test address was entered, one email job is built with that address as
                // both user name and recipient, and a timestamped subject such as "Test -
                // 2000/01/31 13:45:00".
                if (!String.IsNullOrWhiteSpace(TestEmail))
                {
                    MessageJobControl JobCtrl = new MessageJobControl(String.Empty,"Test Mail", MessageJobType.Email);
                    UserInfoDataControl userActDC = new UserInfoDataControl();
                    userActDC.UserName = TestEmail;
                    userActDC.EmailAddress = TestEmail;
                    JobCtrl.MailRecipientList.ListTO.Add(new EmailMessageJobRecipient(userActDC));
                    JobCtrl.MessageToGo.Subject = "Test - " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    JobCtrl.MessageToGo.MsgBody = "This is a test email";
                    // Goes through AddQueue, so the test mail is queued only while the message
                    // center window is running.
                    MessageCenter.AddQueue(JobCtrl);
                }
               // Both exit paths dispose the dialog after its values have been read.
               fsp.Dispose();
               return DialogResult.OK;
            }
            fsp.Dispose();
            return DialogResult.Cancel;
        }

         #endregion  

        #region Background Thread Job Queue Control
        /// <summary>
        /// Returns false and queues nothing when the center is not running. Otherwise it stamps the
        /// current SMTP settings on the job, so every job carries the settings in force when it was
        /// queued, and then hands it to the window's queue.
        /// </summary>
        public static bool AddQueue(MessageJobControl JobCtrl)
        {
            if(MessageCenterWindow!=null&&!MessageCenterWindow.IsDisposed)
            {
                JobCtrl.SmtpInfo = SmtpInfo;
                MessageCenterWindow.AddQueue(JobCtrl);
                return true;
            }
            return false;
        }
        #endregion
    }
    /// <summary>
    /// Application-wide Twitter consumer credentials, read by both Fire methods and combined there
    /// with each user's own token and secret.
    /// </summary>
    public class TwitterInfo
    {
        // These values are provided by Twitter on setting up your credentials
        public static string ConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
        public static string ConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";
    }
}
