/*
 * A user control that sends e-mail, SMS and Twitter messages from a queue on a background thread
 * and shows a time-stamped log of each step. AddQueue only adds a job to the queue. Nothing is
 * sent until Start has created the window handle and the worker thread, which then calls Send for
 * each job in order. Send picks SendMail or PostStatus by job type and reports through Report,
 * which posts to the control's thread to update the log and raise the events.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// Sends the queued messages one after another on a background thread: e-mail through the
    /// job's SMTP account, SMS as e-mail to each recipient's SMS gateway address, Twitter as a
    /// status update signed with OAuth 1.0a to the address of the setting TwitterServiceUrl.
    /// Each job reports Processing, then Processed or Failed; a failed job does not stop the
    /// queue. The events come on the thread that started the device.
    /// </summary>
    public class MessageDevice0010 : UserControl
    {
        /// <summary>
        /// With IntegralHeight off, the docked list fills the control exactly instead of snapping
        /// to whole rows.
        /// </summary>
        private readonly ListBox ListBoxLog = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly JobQueueThread<MessageJobControl> Worker;

        public event EventHandler OnThreadStarted;
        public event EventHandler OnThreadTerminated;
        public event EventHandler<MessageResultControl> OnMessageAvailable;
        public event EventHandler<MessageResultControl> OnJobStatusAvailable;

        public MessageDevice0010()
        {
            Controls.Add(ListBoxLog);
            Worker = new JobQueueThread<MessageJobControl>(Send, () => JobQueueThread<MessageJobControl>.Post(this, () => OnThreadTerminated?.Invoke(this, EventArgs.Empty)));
        }

        public bool IsThreadRunning { get { return Worker.IsRunning; } }
        public int JobCount { get { return Worker.Count; } }

        public void Start()
        {
            if (IsThreadRunning)
                return;
            // Creating the handle here makes Post deliver reports with BeginInvoke on this thread;
            // without a handle they would run on the worker thread.
            Handle.ToString();
            Worker.Start();
            // OnThreadStarted is raised directly on the caller's thread, unlike the other events.
            OnThreadStarted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Ends the thread after the job in hand.</summary>
        public void Stop()
        {
            Worker.Stop();
        }

        public void AddQueue(MessageJobControl JobCtrl)
        {
            // Unlike GsCloudThread.AddQueue, adding a job here does not start the thread; jobs
            // wait until Start is called.
            Worker.Add(JobCtrl);
        }

        private void Report(MessageJobControl Job, ThreadJobStatusType Status, string Message)
        {
            MessageResultControl Result = new MessageResultControl(Job, Status, Message);
            JobQueueThread<MessageJobControl>.Post(this, () =>
            {
                // The newest entry goes to the top of the log.
                ListBoxLog.Items.Insert(0, DateTime.Now.ToString("HH:mm:ss ") + Message);
                OnMessageAvailable?.Invoke(this, Result);
                OnJobStatusAvailable?.Invoke(this, Result);
            });
        }

        private void Send(MessageJobControl Job)
        {
            Report(Job, ThreadJobStatusType.Processing, Job.JobToDo + " " + Job.MessageToGo.Subject);
            try
            {
                switch (Job.JobToDo)
                {
                    case MessageJobType.Email:
                        SendMail(Job, Job.MailRecipientList.ListTO, Job.MailRecipientList.ListCC, Job.MailRecipientList.ListBCC);
                        break;
                    case MessageJobType.SMS:
                        // SMS goes through the same SMTP path as e-mail, with To addresses only.
                        SendMail(Job, Job.SmsRecipientList.ListTO, new MessageJobRecipient[0], new MessageJobRecipient[0]);
                        break;
                    case MessageJobType.Twitter:
                        PostStatus(Job.TwitterRecipient, Job.MessageToGo.MsgBody);
                        break;
                    default:
                        // An unknown job type throws here, and the catch below turns that into a
                        // Failed report.
                        throw new NotSupportedException("No way to send " + Job.JobToDo);
                }
                Report(Job, ThreadJobStatusType.Processed, Job.JobToDo + " sent: " + Job.MessageToGo.Subject);
            }
            catch (Exception Ex)
            {
                // GetBaseException gives the innermost message, for example the socket error
                // beneath an SmtpException.
                Report(Job, ThreadJobStatusType.Failed, Job.JobToDo + " failed: " + Ex.GetBaseException().Message);
            }
        }

        private static void SendMail(MessageJobControl Job, IEnumerable<MessageJobRecipient> To, IEnumerable<MessageJobRecipient> Cc, IEnumerable<MessageJobRecipient> Bcc)
        {
            SenderInfo Smtp = Job.SmtpInfo;
            using (MailMessage Mail = new MailMessage { From = new MailAddress(Smtp.From), Subject = Job.MessageToGo.Subject, Body = Job.MessageToGo.MsgBody })
            using (SmtpClient Client = new SmtpClient(Smtp.SmtpServerAddress, Smtp.SmtpServerPort) { EnableSsl = Smtp.UseSSL, Timeout = 30000 })
            {
                AddAddresses(Mail.To, To);
                AddAddresses(Mail.CC, Cc);
                AddAddresses(Mail.Bcc, Bcc);
                // Credentials are set only when a user name is given; otherwise none are assigned.
                if (!string.IsNullOrEmpty(Smtp.UserName))
                    Client.Credentials = new NetworkCredential(Smtp.UserName, Smtp.Password);
                Client.Send(Mail);
            }
        }

        /// <summary>An address field may hold several addresses separated by ';' or ','.</summary>
        private static void AddAddresses(MailAddressCollection List, IEnumerable<MessageJobRecipient> Recipients)
        {
            foreach (MessageJobRecipient Recipient in Recipients.Where(Recipient => !string.IsNullOrWhiteSpace(Recipient.Address)))
                List.Add(Recipient.Address.Replace(';', ','));
        }

        private static void PostStatus(TwitterRecipientType Account, string Status)
        {
            // Text beyond 280 characters is cut off before signing, so the status that is signed
            // and the status that is sent match.
            Status = Status.Length > 280 ? Status.Substring(0, 280) : Status;
            string Url = ConfigurationManager.AppSettings["TwitterServiceUrl"].TrimEnd('/') + "/1.1/statuses/update.json";
            // Ordinal sorting puts the parameter names in the byte order that the signature base
            // string needs.
            SortedDictionary<string, string> OAuth = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "oauth_consumer_key", Account.ConsumerKey },
                { "oauth_nonce", Guid.NewGuid().ToString("N") },
                { "oauth_signature_method", "HMAC-SHA1" },
                { "oauth_timestamp", (AccessoryLibrary.EpochMilli(DateTime.UtcNow) / 1000).ToString() },
                { "oauth_token", Account.Token },
                { "oauth_version", "1.0" },
            };
            // The signature covers the OAuth parameters plus the status form field, sorted
            // together by name.
            SortedDictionary<string, string> Signed = new SortedDictionary<string, string>(OAuth, StringComparer.Ordinal) { { "status", Status } };
            // The base string is the method, the escaped URL and the escaped '&'-joined parameter
            // list, so each parameter ends up escaped twice.
            string SignatureBase = "POST&" + Uri.EscapeDataString(Url) + "&"
                + Uri.EscapeDataString(string.Join("&", Signed.Select(Pair => Uri.EscapeDataString(Pair.Key) + "=" + Uri.EscapeDataString(Pair.Value))));
            // The key is the escaped consumer secret and the escaped token secret joined by '&'.
            using (HMACSHA1 Hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Uri.EscapeDataString(Account.ConsumerSecret) + "&" + Uri.EscapeDataString(Account.TokenSecret))))
                OAuth["oauth_signature"] = Convert.ToBase64String(Hmac.ComputeHash(Encoding.ASCII.GetBytes(SignatureBase)));

            HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(Url);
            Request.Method = "POST";
            Request.Timeout = 30000;
            Request.ContentType = "application/x-www-form-urlencoded";
            // The header carries the OAuth parameters with the signature but not the status, which
            // goes in the body.
            Request.Headers["Authorization"] = "OAuth " + string.Join(", ", OAuth.Select(Pair => Uri.EscapeDataString(Pair.Key) + "=\"" + Uri.EscapeDataString(Pair.Value) + "\""));
            byte[] Body = Encoding.ASCII.GetBytes("status=" + Uri.EscapeDataString(Status));
            using (System.IO.Stream Upload = Request.GetRequestStream())
                Upload.Write(Body, 0, Body.Length);
            // An error status from the service makes GetResponse throw, and Send then reports the
            // job as Failed.
            Request.GetResponse().Dispose();
        }
    }
}
