/*
 * Drives MainForm end to end on the UI thread, finding tree nodes by node path and reaching
 * private controls through Ui.Field. Start clears the static selection left by an earlier form,
 * shows the form and waits for MessageCenter's background thread. Close settles the message loop,
 * closes the form and waits for disposal, so each Start is paired with a Close. Settings,
 * recipients and device folders are written to disk and read back by the next Start, which the
 * restart and ScanON checks rely on. The cloud and mail tests first start the local servers in
 * TestServices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryCloudProcessors;
using ClassLibraryGenericDataBase;
using ClassLibraryNotification;
using Xunit;

namespace NotifyMe.Tests
{
    /// <summary>The jobs of the program, through MainForm as the program starts it.</summary>
    public class ProgramTests
    {
        private static MainForm Start()
        {
            // A new process starts with no selected node; an earlier MainForm of this process left one.
            CommonNodeArea.SelectedNodeCtrl = null;
            MainForm Main = new MainForm();
            Main.Show();
            // PumpUntil keeps processing UI messages while it waits, and the assert fails if the
            // thread never starts.
            Assert.True(Ui.PumpUntil(() => MessageCenter.IsBackGroundThreadRunning));
            return Main;
        }

        /// <summary>Closes as the close button does, waiting for the message thread.</summary>
        private static void Close(MainForm Main)
        {
            // The condition never holds, so this only pumps messages until the limit of 300 runs
            // out, letting queued UI work finish before the close.
            Ui.PumpUntil(() => false, 300);
            Main.Close();
            Assert.True(Ui.PumpUntil(() => Main.IsDisposed));
        }

        private static TreeNode FindNode(TreeNodeCollection Nodes, string FullPath)
        {
            foreach (TreeNode Child in Nodes)
            {
                // Matches on the Tag's node path rather than the shown text, depth first, so the
                // first match wins; every node's Tag must be a NotifyTreeNodeControl or the cast
                // throws.
                if (((NotifyTreeNodeControl)Child.Tag).FullPath == FullPath)
                    return Child;
                TreeNode Found = FindNode(Child.Nodes, FullPath);
                if (Found != null)
                    return Found;
            }
            return null;
        }

        private static void Select(MainForm Main, string FullPath)
        {
            // Setting SelectedNode fires the tree's selection events; a path that isn't found
            // gives null, which clears the selection.
            Ui.Field<TreeView>(Main, "TreeViewCtrl").SelectedNode = FindNode(Ui.Field<TreeView>(Main, "TreeViewCtrl").Nodes, FullPath);
        }

        private static string ModelFolder
        {
            // Device folders of the cloud model sit in a GS_Cloud folder under the project root
            // folder in the user's Documents; AddDevice creates them there.
            get { return Path.Combine(DirectoryFunc.GetProjectFolder(Environment.SpecialFolder.Personal, NtfTreeNodeType.RootFolder.ToString(), true), ModelType.GS_Cloud.ToString()); }
        }

        [Fact]
        public void StartShowsRootUserAndCloudModelNodesAndStatusAndCloseSavesTheSettings()
        {
            Ui.Run(() =>
            {
                MainForm Main = Start();
                TreeNode Root = Ui.Field<TreeView>(Main, "TreeViewCtrl").Nodes[0];
                Assert.Equal(RegistryLibrary.ProjectTitleReg, Root.Text);
                Assert.Equal(new[] { "User", "GS_Cloud" }, Root.Nodes.Cast<TreeNode>().Select(Child => Child.Text).Take(2));
                Assert.Equal(RegistryLibrary.ProjectTitleReg, Ui.Field<ToolStripStatusLabel>(Main, "ToolStripStatusLabelProjectName").Text);
                Assert.Equal(AccessoryLibrary.MainProgramVersion, Ui.Field<ToolStripStatusLabel>(Main, "ToolStripStatusLabelVersion").Text);
                // Selecting the User node just before closing lets the test check that its path is
                // saved as LastNodePath.
                Select(Main, CommonNodeArea.UserNodeCtrl.FullPath);
                Close(Main);

                Assert.False(MessageCenter.IsBackGroundThreadRunning);
                Assert.Equal(CommonNodeArea.UserNodeCtrl.FullPath, AccessoryLibrary.SystemIniCtrl.PopIniRecord("MainForm", "LastNodePath", ""));
                // The default given is true, so the check passes only if a false value was stored.
                Assert.False(AccessoryLibrary.SystemIniCtrl.PopIniRecord("MainForm", "ScanON", true));
            });
        }

        [Fact]
        public void RecipientAddedOnTheUserPageIsThereAfterARestart()
        {
            Ui.Run(() =>
            {
                MainForm Main = Start();
                Select(Main, CommonNodeArea.UserNodeCtrl.FullPath);
                UserPageControl Page = Ui.Field<UserPageControl>(Main, "PageCtrlUser");
                // No save button is pressed: leaving the page by selecting the root node, then
                // closing, must carry the new recipient to disk for the second start to find.
                Ui.Field<Button>(Page, "ButtonAdd").PerformClick();
                UserInfoEditControl Editor = Ui.Field<UserInfoEditControl>(Page, "UserInfoEditCtrl");
                Ui.Field<MaskedTextBox>(Editor, "MaskedTextBoxUserName").Text = "Dora";
                Ui.Field<ComboBox>(Editor, "ComboBoxEmailAddress").Text = "dora@example.com";
                Select(Main, CommonNodeArea.RootNodeCtrl.FullPath);
                Close(Main);

                Main = Start();
                // Single also fails if Dora was stored twice.
                UserInfoDataControl Dora = CommonNodeArea.UserNodeCtrl.UserSetCtrl.UserSet.Single(User => User.UserName == "Dora");
                Assert.Equal("dora@example.com", Dora.EmailAddress);
                Close(Main);
            });
        }

        private static string AddDevice(string Serial)
        {
            string Folder = Path.Combine(ModelFolder, Serial);
            Directory.CreateDirectory(Folder);
            // Writes only the device XML with a serial number and API key; the next Start shows
            // the folder as a device node.
            new DeviceControl(ModelType.GS_Cloud, Folder) { SerialNumber = Serial, ApiKey = "3f2a9c1e-7b4d-4e21-9a6f-0c5d8e1b2a47" }.SaveToXML();
            return Folder;
        }

        [Fact]
        public void DevicePageGetsTheConfigAndRetrievesTheRecordsFromTheCloud()
        {
            TestServices.StartStandIns();
            string Device = AddDevice("GS1001");
            Ui.Run(() =>
            {
                MainForm Main = Start();
                Select(Main, Device);
                DevicePageControl Page = Ui.Field<DevicePageControl>(Main, "PageCtrlDevice");
                // Two neighbouring channels that the device no longer has.
                CommonNodeArea.SelectedNodeCtrl.DeviceCtrl.ChannelSet.AddChannel(new ChannelProcessor(8) { ChannelName = "CH8" });
                CommonNodeArea.SelectedNodeCtrl.DeviceCtrl.ChannelSet.AddChannel(new ChannelProcessor(9) { ChannelName = "CH9" });
                // Get Config must replace the channel set with the device's own: the grid then
                // lists only the three cloud channels by alias, so CH8 and CH9 are gone.
                Ui.Field<Button>(Page, "ButtonGetConfig").PerformClick();
                DataGridView Channels = Ui.Field<DataGridView>(Page, "DataGridViewChannel");
                RichTextBox Output = Ui.Field<RichTextBox>(Page, "RichTextBoxDeviceOptr");
                // The job runs in the background, so the test waits for the completion line in the
                // output box.
                Assert.True(Ui.PumpUntil(() => Output.Text.Contains("GetDeviceInfo...Completed")));
                Assert.Equal(new[] { "Temperature", "Humidity", "Battery" }, Channels.Rows.Cast<DataGridViewRow>().Select(Row => Row.Cells[2].Value));
                // RichTextBox text separates lines with \n. The offset is the zone's standard one:
                // the server sends BaseUtcOffset, -18000000 ms, which is -05:00 whatever the
                // season.
                Assert.Contains("Time Zone  : America/New_York\nTime Offset: -05:00", Ui.Field<RichTextBox>(Page, "RichTextBoxDeviceInfo").Text);

                DeviceControl Cloud = CommonNodeArea.SelectedNodeCtrl.DeviceCtrl;
                List<GsCloudFieldDef> Fields = null;
                // The retrieved fields are taken from the job's result tag, which holds a List of
                // GsCloudFieldDef.
                Cloud.OnDataRetrieved += (sender, e) => Fields = (List<GsCloudFieldDef>)e.JobCtrl.DataRetrievalJob.JobResultDataTag;
                Ui.Field<Button>(Page, "ButtonRetrieveData").PerformClick();
                Assert.True(Ui.PumpUntil(() => Output.Text.Contains("RetrieveData...Completed")));
                Assert.Contains("CH1/Temperature - RecCnt: 3", Output.Text);
                // The cloud gives the records newest first, with the times of the device's zone.
                GsCloudDataRecord[] Records = Fields.Single(Field => Field.FieldId == "CH1").Data.ToArray();
                // The EpochMilli sequence must equal itself sorted in descending order; the local
                // cloud server writes records oldest first, so the program reverses them.
                Assert.Equal(Records.Select(Record => Record.EpochMilli).OrderByDescending(Milli => Milli), Records.Select(Record => Record.EpochMilli));
                DateTime Utc = new DateTime(1970, 1, 1).AddMilliseconds(Records[0].EpochMilli);
                // StandardTime is UTC minus a fixed five hours, while LocalTime follows New York's
                // daylight rules: 1 July 12:00 UTC gives 07:00 standard and 08:00 local.
                Assert.Equal((Utc.AddHours(-5), TimeZoneInfo.ConvertTimeFromUtc(Utc, TimeZoneInfo.FindSystemTimeZoneById("America/New_York"))), (Records[0].StandardTime, Records[0].LocalTime));
                // LastRecUtc is expected to be the newest record's epoch milliseconds, which is
                // the first in the array.
                Assert.Equal(Records[0].EpochMilli, Cloud.LastRecUtc);

                // Answers that come after the tree moved on go to the device that asked; one left
                // unshown is saved, so it shows its config when selected again.
                AddDevice("GS1001");
                // The device XML was just rewritten by AddDevice, so the three rows after
                // reselecting and the CH3 entry in the file at the end can only come from answers
                // that arrived while another node was selected.
                Ui.Field<Button>(Page, "ButtonGetConfig").PerformClick();
                Select(Main, CommonNodeArea.UserNodeCtrl.FullPath);
                // The button being enabled again shows that the job ended while the User node was
                // shown.
                Assert.True(Ui.PumpUntil(() => Ui.Field<Button>(Page, "ButtonGetConfig").Enabled));
                Select(Main, Device);
                Assert.Equal(3, Channels.Rows.Count);
                Ui.Field<Button>(Page, "ButtonRetrieveData").PerformClick();
                Select(Main, CommonNodeArea.RootNodeCtrl.FullPath);
                // Waits for the retrieval to finish before closing.
                Assert.True(Ui.PumpUntil(() => Ui.Field<Button>(Page, "ButtonRetrieveData").Enabled));
                Close(Main);
                // Close must have saved the config answer into the device XML; CH3 is one of the
                // channels it brought.
                Assert.Contains("<ChnlName>CH3</ChnlName>", File.ReadAllText(UtilityFunc.GetDeviceXmlFileName(Device)));
            });
        }

        [Fact]
        public void RemovingADeviceWhoseSerialWasRemovedBeforeRetiresItUnderTheNextFreeName()
        {
            string Device = AddDevice("GS3003");
            // A folder with the -Removed suffix already exists, so removal must use -Removed2, the
            // next free name.
            Directory.CreateDirectory(Device + "-Removed");
            Ui.Run(() =>
            {
                MainForm Main = Start();
                Select(Main, Device);
                // Queues OK as the reply to the message box titled Remove Device, so the
                // confirmation doesn't block the click below.
                Ui.Answer("Remove Device", "OK");
                Ui.Field<Button>(Main, "ButtonDelDevice").PerformClick();
                Assert.Null(FindNode(Ui.Field<TreeView>(Main, "TreeViewCtrl").Nodes, Device));
                Assert.True(File.Exists(UtilityFunc.GetDeviceXmlFileName(Device + "-Removed2")));
                Assert.False(Directory.Exists(Device));
                Close(Main);
            });
        }

        [Fact]
        public void ScanOfADeviceFiresItsRulesIntoTheHistoryTheLogAndTheMail()
        {
            TestServices.StartStandIns();
            TestServices.StartSmtp();
            string Device = AddDevice("GS1001");
            Ui.Run(() =>
            {
                MainForm Main = Start();
                // After the start, which reads the account saved with the address book.
                MessageCenter.SetSmtpInfo(new ClassLibraryGenericDevice.SenderInfo { SmtpServerAddress = "127.0.0.1", SmtpServerPort = TestServices.SmtpPort, UserName = "notifyme@example.com", From = "notifyme@example.com" });
                NotifyTreeNodeControl Node = (NotifyTreeNodeControl)FindNode(Ui.Field<TreeView>(Main, "TreeViewCtrl").Nodes, Device).Tag;
                UserInfoDataControl Erin = new UserInfoDataControl { UserName = "Erin", EmailAddress = "erin@example.com" };
                CommonNodeArea.UserNodeCtrl.UserSetCtrl.UserSet.Add(Erin);
                // Marker brackets around StationName make a placeholder, which the mail below is
                // expected to show replaced by GS1001.
                StnMsgRuleDataControl NewData = new StnMsgRuleDataControl(-1, true, "", "") { ConditionID = StnMsgRuleDataControl.ConditionType.NewStnData, FormattedMessage = "Fresh data from " + MsgRuleDataControlBase.MarkerBracket + "StationName" + MsgRuleDataControlBase.MarkerBracket };
                NewData.ActionSet.Add(new MsgActionDataControl(NewData.ID, -1, Erin.ID, MsgActionDataControl.MsgNotifyType.Email) { UserCtrl = Erin });
                Node.RuleSetCtrl.StnMsgRuleSet.Add(NewData);
                // As the rule and user pages save them.
                Node.RuleSetCtrl.UpdateRuleSet(Node.RuleSetCtrl.StnMsgRuleSet, Node.DeviceCtrl.ChannelSet);
                Node.RuleSetCtrl.SaveToXML();
                CommonNodeArea.UserNodeCtrl.UserSetCtrl.SaveToXML();

                Select(Main, CommonNodeArea.RootNodeCtrl.FullPath);
                // With scan on, the history page is expected to list each device's next scan.
                Ui.Field<Button>(Main, "ButtonScan").PerformClick();
                HistoryPageControl History = Ui.Field<HistoryPageControl>(Main, "PageCtrlHistory");
                Assert.Contains("GS1001 Next Scan", Ui.Field<RichTextBox>(History, "RichTextBoxPollingMsg").Text);
                // Mails received earlier are set aside so that only a mail from this scan counts.
                string[] MailsBefore = TestServices.Mails();
                // What the scan timer does for a device whose time has come.
                Node.RetrieveData(true);
                // The firing is checked three ways: the mail received by the SMTP server, the
                // history line naming Erin, and a log file entry.
                Assert.True(Ui.PumpUntil(() => TestServices.Mails().Except(MailsBefore).Any(Mail => Mail.Contains("Fresh data from GS1001"))));
                Assert.Contains("Email [ Erin ]", Ui.Field<RichTextBox>(History, "RichTextBoxTriggeredMsg").Text);
                Assert.Contains(Directory.GetFiles(LogFile.GetLogFolder()), Log => File.ReadAllText(Log).Contains("Fresh data from GS1001"));
                Close(Main);
                // The scan was left on, so Close must have stored ScanON as true; the default of
                // false means a missing entry fails.
                Assert.True(AccessoryLibrary.SystemIniCtrl.PopIniRecord("MainForm", "ScanON", false));
                // The next start of the tests' MainForm is not to scan by itself.
                AccessoryLibrary.SystemIniCtrl.PushIniRecord("MainForm", "ScanON", false);
                // Erin was added in memory and saved by SaveToXML, so her address must be in the
                // user set file after the close.
                Assert.Contains("erin@example.com", File.ReadAllText(UtilityFunc.GetUserSetXmlFileName(CommonNodeArea.UserNodeCtrl.FullPath)));
            });
        }
    }
}
