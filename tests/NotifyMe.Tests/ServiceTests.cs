/*
 * Tests device retrieval and the message center against local services started by TestServices.
 * Results arrive as events, so each test runs inside Ui.Run and waits with Ui.PumpUntil.
 * StartMessageCenter sets the SMTP account, collects job status events, installs a history page
 * and starts the static MessageCenter. StopMessageCenter must be called before the test ends,
 * because it removes the collector through the static Stop field and shuts the center down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;
using ClassLibraryNotification;
using Xunit;

namespace NotifyMe.Tests
{
    public class ServiceTests
    {
        private static DeviceControl NewDevice(string ApiKey)
        {
            return new DeviceControl(ModelType.GS_Cloud, TestServices.NewFolder()) { SerialNumber = "GS1001", ApiKey = ApiKey };
        }

        /// <summary>
        /// A refused key must end in OnDataRetrievalFailed with no data event. With the services
        /// stopped, GetConfig must end in OnConfigRetrievalFailed rather than a hang. The services
        /// are started again afterwards so later tests find them running.
        /// </summary>
        [Fact]
        public void RefusedKeyOrNoServiceEndsInFailedRetrievalNotInAHang()
        {
            TestServices.StartStandIns();
            Ui.Run(() =>
            {
                DeviceControl Refused = NewDevice("WRONG-KEY");
                bool DataFailed = false, Retrieved = false;
                Refused.OnDataRetrievalFailed += (sender, e) => DataFailed = true;
                Refused.OnDataRetrieved += (sender, e) => Retrieved = true;
                Refused.RetrieveData(15, new ChannelProcessorSet(), true);
                Assert.True(Ui.PumpUntil(() => DataFailed));
                Assert.False(Retrieved);

                TestServices.StopStandIns();
                DeviceControl Unanswered = NewDevice("3f2a9c1e-7b4d-4e21-9a6f-0c5d8e1b2a47");
                bool NoAnswer = false;
                Unanswered.OnConfigRetrievalFailed += (sender, e) => NoAnswer = true;
                Unanswered.GetConfig();
                Assert.True(Ui.PumpUntil(() => NoAnswer));
                TestServices.StartStandIns();
            });
        }

        /// <summary>
        /// Two back-to-back calls of each kind must each be answered exactly once.
        /// </summary>
        [Fact]
        public void TwoAnswersInARowRaiseTheirEventsOnceEach()
        {
            TestServices.StartStandIns();
            Ui.Run(() =>
            {
                DeviceControl Device = NewDevice("3f2a9c1e-7b4d-4e21-9a6f-0c5d8e1b2a47");
                int Configs = 0, Records = 0;
                Device.OnConfigRetrieved += (sender, e) => Configs++;
                Device.OnDataRetrieved += (sender, e) => Records++;
                Device.GetConfig();
                Device.GetConfig();
                Device.RetrieveData(15, new ChannelProcessorSet(), true);
                Device.RetrieveData(15, new ChannelProcessorSet(), true);
                Assert.True(Ui.PumpUntil(() => Configs == 2 && Records == 2));
                // A predicate that never holds makes PumpUntil pump for the whole 1000 ms, which
                // gives any late duplicate event time to arrive before the counts are checked
                // again.
                Ui.PumpUntil(() => false, 1000);
                Assert.Equal((2, 2), (Configs, Records));
            });
        }

        private static List<MessageResultControl> StartMessageCenter(int SmtpPort)
        {
            MessageCenter.SetSmtpInfo(new SenderInfo { SmtpServerAddress = "127.0.0.1", SmtpServerPort = SmtpPort, UserName = "notifyme@example.com", From = "notifyme@example.com", Password = "pw" });
            List<MessageResultControl> Results = new List<MessageResultControl>();
            EventHandler<MessageResultControl> Collect = (sender, e) => Results.Add(e);
            MessageCenter.OnJobStatusAvailable += Collect;
            Stop = () => MessageCenter.OnJobStatusAvailable -= Collect;
            // As MainForm does: the triggered messages go to the history page.
            CommonNodeArea.SetMsgCtrl(new HistoryPageControl());
            MessageCenter.StartMessageCenter();
            return Results;
        }

        /// <summary>
        /// Set by StartMessageCenter and run by StopMessageCenter; it is null until the first
        /// start.
        /// </summary>
        private static Action Stop;

        private static void StopMessageCenter()
        {
            Stop();
            // The message center minimizes itself 100 ms after its start; that timer must be done.
            Ui.PumpUntil(() => false, 300);
            // Pumps until StopMessageCenter reports true.
            Assert.True(Ui.PumpUntil(MessageCenter.StopMessageCenter));
        }

        /// <summary>
        /// Builds one channel with a "&gt; 30" rule that has one action per requested way. It then
        /// pushes 31.2, so the rule is already triggered when the set reaches the message center.
        /// </summary>
        private static ChannelProcessorSet FiredChannel(UserInfoDataControl To, params MsgActionDataControl.MsgNotifyType[] Ways)
        {
            ChannelProcessorSet Set = new ChannelProcessorSet();
            ChannelProcessor Temperature = new ChannelProcessor(1) { ChannelName = "CH1", TableName = "CH1", AliasName = "Temperature", Unit = "C" };
            ChnlMsgRuleDataControl Hot = new ChnlMsgRuleDataControl("CH1", -1, true, 30, ">", "", "");
            foreach (MsgActionDataControl.MsgNotifyType Way in Ways)
                Hot.ActionSet.Add(new MsgActionDataControl(Hot.ID, -1, To.ID, Way) { UserCtrl = To });
            Temperature.RuleSet.Add(Hot);
            Set.AddChannel(Temperature);
            Temperature.PushRawValue_DisplayUnit(DateTime.Now, 31.2, "", false);
            return Set;
        }

        [Fact]
        public void FiredMessagesGoOutByEmailSmsGatewayAndTwitterAndARepeatIsDiscarded()
        {
            TestServices.StartStandIns();
            TestServices.StartSmtp();
            Ui.Run(() =>
            {
                List<MessageResultControl> Results = StartMessageCenter(TestServices.SmtpPort);
                UserInfoDataControl Alice = new UserInfoDataControl { UserName = "Alice", EmailAddress = "alice@example.com", SmsEmail = "5551234567@vtext.com", TwitterToken = "token-alice", TwitterSecret = "secret-alice" };
                ChannelProcessorSet Fired = FiredChannel(Alice, MsgActionDataControl.MsgNotifyType.Email, MsgActionDataControl.MsgNotifyType.Sms, MsgActionDataControl.MsgNotifyType.Twitter);
                string[] MailsBefore = TestServices.Mails();
                int StatusesBefore = TestServices.Statuses().Length;

                // Three actions make three jobs, and all of them must finish as Processed.
                MessageCenter.FireChannelLevelMessage("GS1001", "Station 1", Fired);
                // The repeat comes while the first is still being sent.
                MessageCenter.FireChannelLevelMessage("GS1001", "Station 1", FiredChannel(Alice, MsgActionDataControl.MsgNotifyType.Email));
                // The repeat Email for the same station and rule is Discarded. It appears only in
                // the grid, not among the three finished results.
                Assert.True(Ui.PumpUntil(() => Results.Count(Result => Result.JobStatus != ThreadJobStatusType.Processing) == 3));
                Assert.All(Results.Where(Result => Result.JobStatus != ThreadJobStatusType.Processing), Result => Assert.Equal(ThreadJobStatusType.Processed, Result.JobStatus));
                // The private static window is read by reflection. Column 5 of its grid holds job
                // status, with the discarded repeat in the first row.
                Form Window = (Form)typeof(MessageCenter).GetField("MessageCenterWindow", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                DataGridView Grid = Ui.Field<DataGridView>(Window, "DataGridViewProcessedMessage");
                Assert.Equal(new object[] { ThreadJobStatusType.Discarded, ThreadJobStatusType.Processed, ThreadJobStatusType.Processed, ThreadJobStatusType.Processed }, Grid.Rows.Cast<DataGridViewRow>().Select(Row => Row.Cells[5].Value).Take(4));

                // Only mail that arrived during this test is checked, so messages left over from
                // earlier tests do not match.
                string[] Mails = TestServices.Mails().Except(MailsBefore).ToArray();
                Assert.Contains(Mails, Mail => Mail.Contains("To: alice@example.com") && Mail.Contains("Subject: Station 1 - Temperature > 30") && Mail.Contains("Temperature is 31.2 C"));
                Assert.Contains(Mails, Mail => Mail.Contains("To: 5551234567@vtext.com"));
                Assert.Contains(TestServices.Statuses().Skip(StatusesBefore), Status => Status.Contains("@token-alice: Station 1: Temperature is 31.2 C"));
                StopMessageCenter();
            });
        }

        /// <summary>
        /// Nothing answers on the free SMTP port, so the Email job fails with "Email failed" in its
        /// text. The next job still goes out as Processed, so one failure does not stop the queue.
        /// </summary>
        [Fact]
        public void AFailedJobIsReportedWithItsReasonAndTheNextJobStillGoes()
        {
            TestServices.StartStandIns();
            Ui.Run(() =>
            {
                List<MessageResultControl> Results = StartMessageCenter(TestServices.FreePort());
                UserInfoDataControl Bob = new UserInfoDataControl { UserName = "Bob", EmailAddress = "bob@example.com", TwitterToken = "token-alice", TwitterSecret = "secret-alice" };
                MessageCenter.FireChannelLevelMessage("GS1001", "Station 1", FiredChannel(Bob, MsgActionDataControl.MsgNotifyType.Email, MsgActionDataControl.MsgNotifyType.Twitter));
                Assert.True(Ui.PumpUntil(() => Results.Count(Result => Result.JobStatus != ThreadJobStatusType.Processing) == 2));
                MessageResultControl Mail = Results.First(Result => Result.JobCtrl.JobToDo == MessageJobType.Email && Result.JobStatus != ThreadJobStatusType.Processing);
                Assert.Equal(ThreadJobStatusType.Failed, Mail.JobStatus);
                Assert.Contains("Email failed", Mail.MsgString);
                Assert.Equal(ThreadJobStatusType.Processed, Results.Last().JobStatus);
                StopMessageCenter();
            });
        }
    }
}
