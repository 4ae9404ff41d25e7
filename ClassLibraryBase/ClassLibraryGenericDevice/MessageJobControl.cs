/*
 * Describes one outgoing message: its station, the way it is sent, its subject and body, and the
 * recipients for each way. E-mail and SMS recipients wrap a UserInfoDataControl and differ only in
 * which of its addresses they give, so the same address book serves both. CRC16 folds the job's
 * content into a 16-bit value that is equal for two jobs carrying the same message to the same
 * recipients.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ClassLibraryGenericDataBase;

namespace ClassLibraryGenericDevice
{
    public enum MessageJobType
    {
        None,
        Email,
        SMS,
        Twitter,
        ClassifyContract,
    }

    /// <summary>A recipient of a message job and the address the message goes to.</summary>
    public abstract class MessageJobRecipient
    {
        public UserInfoDataControl Recipient { get; private set; }

        protected MessageJobRecipient(UserInfoDataControl Recipient)
        {
            this.Recipient = Recipient;
        }

        /// <summary>
        /// The address is read from the wrapped recipient each time, so edits to the address book
        /// show up in jobs still queued.
        /// </summary>
        public abstract string Address { get; }

        public override string ToString()
        {
            // This text, the name and the address, is what CRC16 uses for each recipient.
            return Recipient.UserName + " <" + Address + ">";
        }
    }

    public class EmailMessageJobRecipient : MessageJobRecipient
    {
        public EmailMessageJobRecipient(UserInfoDataControl Recipient) : base(Recipient) { }

        public override string Address { get { return Recipient.EmailAddress; } }
    }

    /// <summary>An SMS goes as an e-mail to the recipient's SMS gateway address.</summary>
    public class SmsMessageJobRecipient : MessageJobRecipient
    {
        public SmsMessageJobRecipient(UserInfoDataControl Recipient) : base(Recipient) { }

        /// <summary>
        /// Gives SmsEmail, the gateway address, not the phone number.
        /// </summary>
        public override string Address { get { return Recipient.SmsEmail; } }
    }

    public class MailRecipientListType
    {
        public List<EmailMessageJobRecipient> ListTO { get; } = new List<EmailMessageJobRecipient>();
        public List<EmailMessageJobRecipient> ListCC { get; } = new List<EmailMessageJobRecipient>();
        public List<EmailMessageJobRecipient> ListBCC { get; } = new List<EmailMessageJobRecipient>();
    }

    public class SmsRecipientListType
    {
        public List<SmsMessageJobRecipient> ListTO { get; } = new List<SmsMessageJobRecipient>();
    }

    public class TwitterRecipientType
    {
        public string RecipientName { get; set; } = string.Empty;
        public string ConsumerKey { get; set; } = string.Empty;
        public string ConsumerSecret { get; set; } = string.Empty;
        public string Token { get; set; } = string.Empty;
        public string TokenSecret { get; set; } = string.Empty;
    }

    public class MessageToGoType
    {
        public string Subject { get; set; } = string.Empty;
        public string MsgBody { get; set; } = string.Empty;
    }

    /// <summary>One message for the message device: what to send, to whom, and how.</summary>
    public class MessageJobControl
    {
        public string StationCode { get; private set; }
        public string StationName { get; private set; }
        public MessageJobType JobToDo { get; private set; }
        public MessageToGoType MessageToGo { get; } = new MessageToGoType();
        public MailRecipientListType MailRecipientList { get; } = new MailRecipientListType();
        public SmsRecipientListType SmsRecipientList { get; } = new SmsRecipientListType();
        public TwitterRecipientType TwitterRecipient { get; } = new TwitterRecipientType();
        /// <summary>
        /// Only e-mail and SMS jobs read this account; a Twitter job uses TwitterRecipient instead.
        /// </summary>
        public SenderInfo SmtpInfo { get; set; }

        public MessageJobControl(string StationCode, string StationName, MessageJobType JobToDo)
        {
            this.StationCode = StationCode;
            this.StationName = StationName;
            this.JobToDo = JobToDo;
        }

        /// <summary>CRC-16 (CCITT) of the way, the station, the recipients and the message: equal for a repeat of the same message.</summary>
        public int CRC16
        {
            get
            {
                StringBuilder Text = new StringBuilder();
                // StationCode is not part of the text, so jobs that differ only in their code get
                // the same CRC.
                Text.Append(JobToDo).Append('|').Append(StationName).Append('|');
                // Recipients are joined in list order, so the same people in a different order
                // give a different CRC.
                MailRecipientList.ListTO.ForEach(To => Text.Append(To).Append(';'));
                MailRecipientList.ListCC.ForEach(To => Text.Append(To).Append(';'));
                MailRecipientList.ListBCC.ForEach(To => Text.Append(To).Append(';'));
                SmsRecipientList.ListTO.ForEach(To => Text.Append(To).Append(';'));
                // For example, an Email job for station S1 with one To recipient R, no Twitter
                // name, subject Up and body Ok builds "Email|S1|R <address>;|Up|Ok".
                Text.Append(TwitterRecipient.RecipientName).Append('|').Append(MessageToGo.Subject).Append('|').Append(MessageToGo.MsgBody);

                // The register starts at 0xFFFF and bits are processed most significant first with
                // the polynomial 0x1021.
                int Crc = 0xFFFF;
                foreach (byte Byte in Encoding.UTF8.GetBytes(Text.ToString()))
                {
                    // Each byte is XORed into the high byte of the register and then shifted out
                    // over eight steps. The & 0xFFFF keeps the register at 16 bits, so the result
                    // lies between 0 and 65535.
                    Crc ^= Byte << 8;
                    for (int Bit = 0; Bit < 8; Bit++)
                        Crc = ((Crc & 0x8000) != 0 ? (Crc << 1) ^ 0x1021 : Crc << 1) & 0xFFFF;
                }
                return Crc;
            }
        }
    }

    public class MessageResultControl : EventArgs
    {
        public MessageJobControl JobCtrl { get; private set; }
        public ThreadJobStatusType JobStatus { get; private set; }
        public string MsgString { get; private set; }

        public MessageResultControl(MessageJobControl JobCtrl, ThreadJobStatusType JobStatus, string MsgString)
        {
            this.JobCtrl = JobCtrl;
            this.JobStatus = JobStatus;
            this.MsgString = MsgString;
        }
    }
}
