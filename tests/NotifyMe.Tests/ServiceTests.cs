using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryCloudProcessors;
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

        [Fact]
        public void GetConfigThenRetrieveDataBringTheChannelsAndTheRecordsOfTheAskedSpanFromTheCloudService()
        {
            TestServices.StartStandIns();
            Ui.Run(() =>
            {
                DeviceControl Device = NewDevice("3f2a9c1e-7b4d-4e21-9a6f-0c5d8e1b2a47");
                ThreadResultControl Config = null, Data = null;
                Device.OnConfigRetrieved += (sender, e) => Config = e;
                Device.OnDataRetrieved += (sender, e) => Data = e;

                Device.GetConfig();
                Assert.True(Ui.PumpUntil(() => Config != null));
                Assert.Equal(new[] { "CH1", "CH2", "CH3" }, Device.ChannelSet.ChannelDefList.Select(Channel => Channel.ChannelName));
                Assert.Equal(new[] { "Temperature", "Humidity", "Battery" }, Device.ChannelSet.ChannelDefList.Select(Channel => Channel.AliasName));
                Assert.Equal(("America/New_York", -18000000L), (Device.TimeZoneID, Device.TimeZoneOffsetInMilliSecond));

                ChannelProcessorSet Asked = new ChannelProcessorSet();
                Asked.AddChannel(Device.ChannelSet.GetChannelByName("CH1"));
                DateTime Before = DateTime.UtcNow;
                Device.RetrieveData(30, Asked, true);
                Assert.True(Ui.PumpUntil(() => Data != null));

                GsCloudFieldDef Field = Assert.Single((List<GsCloudFieldDef>)Data.JobCtrl.DataRetrievalJob.JobResultDataTag);
                Assert.Equal(("CH1", "Temperature"), (Field.FieldId, Field.FieldName));
                Assert.InRange(Field.Data.Count, 6, 7);
                long From = (long)(Before.AddMinutes(-30) - new DateTime(1970, 1, 1)).TotalMilliseconds;
                Assert.All(Field.Data, Record => Assert.InRange(Record.EpochMilli, From, From + 31 * 60000));
                Assert.Equal(Field.Data.Select(Record => Record.EpochMilli).OrderByDescending(Milli => Milli), Field.Data.Select(Record => Record.EpochMilli));
                GsCloudDataRecord Newest = Field.Data[0];
                DateTime Utc = new DateTime(1970, 1, 1).AddMilliseconds(Newest.EpochMilli);
                Assert.Equal(Utc.AddHours(-5), Newest.StandardTime);
                Assert.Equal(TimeZoneInfo.ConvertTimeFromUtc(Utc, TimeZoneInfo.FindSystemTimeZoneById("America/New_York")), Newest.LocalTime);
                Assert.Contains(Newest.Data, new[] { 28.5, 29.0, 31.2, 30.4, 27.9, 29.6 });
                Assert.Equal(Newest.EpochMilli, Device.LastRecUtc);
            });
        }

        [Fact]
        public void RefusedKeyUnknownDeviceOrNoServiceEndsInFailedRetrievalNotInAHang()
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

                DeviceControl Unknown = NewDevice("3f2a9c1e-7b4d-4e21-9a6f-0c5d8e1b2a47");
                Unknown.SerialNumber = "NO-SUCH-DEVICE";
                bool ConfigFailed = false;
                Unknown.OnConfigRetrievalFailed += (sender, e) => ConfigFailed = true;
                Unknown.GetConfig();
                Assert.True(Ui.PumpUntil(() => ConfigFailed));
                Assert.Equal(0, Unknown.ChannelSet.Count);

                TestServices.StopStandIns();
                DeviceControl Unanswered = NewDevice("3f2a9c1e-7b4d-4e21-9a6f-0c5d8e1b2a47");
                bool NoAnswer = false;
                Unanswered.OnConfigRetrievalFailed += (sender, e) => NoAnswer = true;
                Unanswered.GetConfig();
                Assert.True(Ui.PumpUntil(() => NoAnswer));
                TestServices.StartStandIns();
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

        private static Action Stop;

        private static void StopMessageCenter()
        {
            Stop();
            // The message center minimizes itself 100 ms after its start; that timer must be done.
            Ui.PumpUntil(() => false, 300);
            Assert.True(Ui.PumpUntil(MessageCenter.StopMessageCenter));
        }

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
                ChannelProcessorSet Fired = FiredChannel(Alice, MsgActionDataControl.MsgNotifyType.Email, MsgActionDataControl.MsgNotifyType.SMS, MsgActionDataControl.MsgNotifyType.Twitter);
                string[] MailsBefore = TestServices.Mails();

                MessageCenter.FireChannelLevelMessage("GS1001", "Station 1", Fired);
                Assert.True(Ui.PumpUntil(() => Results.Count(Result => Result.JobStatus != ThreadJobStatusType.Processing) == 3));
                Assert.All(Results.Where(Result => Result.JobStatus != ThreadJobStatusType.Processing), Result => Assert.Equal(ThreadJobStatusType.Processed, Result.JobStatus));

                string[] Mails = TestServices.Mails().Except(MailsBefore).ToArray();
                Assert.Contains(Mails, Mail => Mail.Contains("To: alice@example.com") && Mail.Contains("Subject: Station 1 - Temperature > 30") && Mail.Contains("Temperature is 31.2 C"));
                Assert.Contains(Mails, Mail => Mail.Contains("To: 5551234567@vtext.com"));
                Assert.Contains("@token-alice: Station 1: Temperature is 31.2 C", File.ReadAllText(Path.Combine(TestServices.StubData, "statuses.txt")));

                MessageCenter.FireChannelLevelMessage("GS1001", "Station 1", FiredChannel(Alice, MsgActionDataControl.MsgNotifyType.Email));
                Form Window = (Form)typeof(MessageCenter).GetField("MessageCenterWindow", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                DataGridView Grid = Ui.Field<DataGridView>(Window, "DataGridViewProssedMessage");
                Assert.Equal(ThreadJobStatusType.Discarded, Grid[5, 0].Value);
                StopMessageCenter();
            });
        }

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
