/*
 * Tests that message rules survive an XML round trip, fire on channel readings and station
 * conditions, and fill their message templates. The helpers build a user node in the static
 * CommonNodeArea, a fresh two-channel set, and channel or station rules that each carry one action
 * aimed at a user. The loaded rules find their channels and recipients only through LinkUpRuleSet,
 * so the user node and channel set must exist before it is called. CheckData and
 * PushRawValue_DisplayUnit set the triggered state that MsgBody later reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibraryCloudProcessors;
using ClassLibraryGenericDataBase;
using ClassLibraryNotification;
using Xunit;

namespace NotifyMe.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Bracket character placed around placeholder names in formatted messages, so a template
        /// such as M + "StationName" + M is replaced by the station name.
        /// </summary>
        private static readonly char M = MsgRuleDataControlBase.MarkerBracket;

        /// <summary>
        /// Replaces the static CommonNodeArea.UserNodeCtrl with a new node over Folder, which drops
        /// any users added by an earlier test, and adds one user whose ID the actions then point
        /// at.
        /// </summary>
        private static UserInfoDataControl NewUserNode(string Folder)
        {
            CommonNodeArea.UserNodeCtrl = new NotifyTreeNodeControl(NtfTreeNodeType.User, new TreeNode("User"), Folder, ModelType.None);
            UserInfoDataControl Alice = new UserInfoDataControl { UserName = "Alice", EmailAddress = "alice@example.com", SmsEmail = "5551234567@vtext.com" };
            CommonNodeArea.UserNodeCtrl.UserSetCtrl.UserSet.Add(Alice);
            return Alice;
        }

        /// <summary>
        /// Channel 1 is Temperature in C and channel 2 Humidity in %. Their table names, CH1 and
        /// CH2, are the parent IDs that channel rules are matched on. Each call returns a new set
        /// with empty rule sets.
        /// </summary>
        private static ChannelProcessorSet Channels()
        {
            ChannelProcessorSet Set = new ChannelProcessorSet();
            Set.AddChannel(new ChannelProcessor(1) { ChannelName = "CH1", TableName = "CH1", AliasName = "Temperature", Unit = "C" });
            Set.AddChannel(new ChannelProcessor(2) { ChannelName = "CH2", TableName = "CH2", AliasName = "Humidity", Unit = "%" });
            return Set;
        }

        /// <summary>
        /// The rule's parent is the channel's table name, its message is empty and its data
        /// category is "Aux". Its single SMS action gets UserCtrl set directly, so rules can fire
        /// without any link-up step.
        /// </summary>
        private static ChnlMsgRuleDataControl AddChannelRule(ChannelProcessor Channel, string Condition, double Threshold, UserInfoDataControl To)
        {
            ChnlMsgRuleDataControl Rule = new ChnlMsgRuleDataControl(Channel.TableName, -1, true, Threshold, Condition, "", "Aux");
            Rule.ActionSet.Add(new MsgActionDataControl(Rule.ID, -1, To.ID, MsgActionDataControl.MsgNotifyType.Sms) { UserCtrl = To });
            Channel.RuleSet.Add(Rule);
            return Rule;
        }

        /// <summary>
        /// Station rule with the default new-data message and one Email action for the given user.
        /// </summary>
        private static StnMsgRuleDataControl AddStationRule(RuleSetControl Rules, StnMsgRuleDataControl.ConditionType Condition, UserInfoDataControl To)
        {
            StnMsgRuleDataControl Rule = new StnMsgRuleDataControl(-1, true, "", "") { ConditionID = Condition, FormattedMessage = StnMsgRuleDataControl.DefaultFormattedMessageForNewDataAvailable };
            Rule.ActionSet.Add(new MsgActionDataControl(Rule.ID, -1, To.ID, MsgActionDataControl.MsgNotifyType.Email) { UserCtrl = To });
            Rules.StnMsgRuleSet.Add(Rule);
            return Rule;
        }

        [Fact]
        public void RulesSavedToMsgRulXmlLoadAndLinkBackToTheSameChannelsActionsAndRecipients()
        {
            // Saves one station rule and one channel rule, loads them into a new control over the
            // same folder, and links them against a freshly built channel set.
            string Folder = TestServices.NewFolder();
            UserInfoDataControl Alice = NewUserNode(Folder);
            RuleSetControl Saved = new RuleSetControl(Folder);
            StnMsgRuleDataControl NewData = AddStationRule(Saved, StnMsgRuleDataControl.ConditionType.NewStnData, Alice);
            ChannelProcessorSet SavedChannels = Channels();
            ChnlMsgRuleDataControl Hot = AddChannelRule(SavedChannels.GetChannelByNumber(1), ">", 30.5, Alice);
            // UpdateRuleSet lists the user once, even though two actions name that user.
            Assert.Equal(new[] { Alice }, Saved.UpdateRuleSet(Saved.StnMsgRuleSet, SavedChannels).ToArray());
            Saved.SaveToXML();

            RuleSetControl Loaded = new RuleSetControl(Folder);
            Loaded.LoadFromXML();
            // New channels with empty rule sets; LinkUpRuleSet must put the CH1 rule on channel 1
            // and leave channel 2 empty.
            ChannelProcessorSet LoadedChannels = Channels();
            Loaded.LinkUpRuleSet(LoadedChannels);

            StnMsgRuleDataControl Station = Assert.Single(Loaded.StnMsgRuleSet);
            Assert.Equal((NewData.ID, true, StnMsgRuleDataControl.ConditionType.NewStnData, NewData.FormattedMessage), (Station.ID, Station.RuleEnabled, Station.ConditionID, Station.FormattedMessage));
            MsgActionDataControl StationAction = Assert.Single(Station.ActionSet);
            Assert.Equal((MsgActionDataControl.MsgNotifyType.Email, Alice), (StationAction.NotifyType, StationAction.UserCtrl));

            ChnlMsgRuleDataControl Channel = Assert.Single(LoadedChannels.GetChannelByNumber(1).RuleSet);
            Assert.Empty(LoadedChannels.GetChannelByNumber(2).RuleSet);
            Assert.Equal((Hot.ID, "CH1", ">", 30.5, "Aux"), (Channel.ID, Channel.ParentID, Channel.Condition, Channel.Threshold, Channel.DataCategory));
            Assert.Equal(MsgActionDataControl.MsgNotifyType.Sms, Assert.Single(Channel.ActionSet).NotifyType);
            // The user now holds both loaded actions, one Email and one SMS. A second
            // LinkUpRuleSet leaves the count at 2, so linking can be repeated without adding
            // duplicates.
            Assert.Equal(2, Alice.ActionList.Count);
            Loaded.LinkUpRuleSet(LoadedChannels);
            Assert.Equal(2, Alice.ActionList.Count);
        }

        /// <summary>
        /// Each row pairs a reading that meets the condition against 30 with one that does not. For
        /// "&gt;=", 30 fires because equality counts and 29.9 does not. For "&lt;&gt;", 31 fires
        /// and 30 does not.
        /// </summary>
        [Theory]
        [InlineData(">", 31, 30)]
        [InlineData(">=", 30, 29.9)]
        [InlineData("<", 29, 30)]
        [InlineData("<=", 30, 30.1)]
        [InlineData("=", 30, 31)]
        [InlineData("<>", 31, 30)]
        public void ChannelRuleFiresOnAReadingThatMeetsItsConditionAgainstThirtyAndNotOnOneThatDoesNot(string Condition, double Fires, double DoesNot)
        {
            ChannelProcessorSet Set = Channels();
            ChannelProcessor Temperature = Set.GetChannelByNumber(1);
            ChnlMsgRuleDataControl Rule = AddChannelRule(Temperature, Condition, 30, new UserInfoDataControl());

            // The failing reading goes first, so a wrong trigger shows up before the firing
            // reading sets the state.
            Temperature.PushRawValue_DisplayUnit(DateTime.Now, DoesNot, "", false);
            Assert.False(Rule.IsTriggered || Temperature.IsTriggered);
            Temperature.PushRawValue_DisplayUnit(DateTime.Now, Fires, "", false);
            Assert.True(Rule.IsTriggered && Temperature.IsTriggered);

            // ResetMessageRuleSet clears the channel's triggered state. Once the rule is disabled,
            // the same firing reading leaves the channel untriggered.
            Set.ResetMessageRuleSet();
            Assert.False(Temperature.IsTriggered);
            Rule.RuleEnabled = false;
            Temperature.PushRawValue_DisplayUnit(DateTime.Now, Fires, "", false);
            Assert.False(Temperature.IsTriggered);
        }

        [Fact]
        public void CheckDataWithoutDataFiresRetrievalFailedRulesAndWithDataFiresNewDataRules()
        {
            UserInfoDataControl Alice = NewUserNode(TestServices.NewFolder());
            RuleSetControl Rules = new RuleSetControl(TestServices.NewFolder());
            StnMsgRuleDataControl Failed = AddStationRule(Rules, StnMsgRuleDataControl.ConditionType.StnRetrieveFailed, Alice);
            StnMsgRuleDataControl NewData = AddStationRule(Rules, StnMsgRuleDataControl.ConditionType.NewStnData, Alice);
            StnMsgRuleDataControl Disabled = AddStationRule(Rules, StnMsgRuleDataControl.ConditionType.StnRetrieveFailed, Alice);
            Disabled.RuleEnabled = false;

            // A null channel set and a null field list count as a failed retrieval, so only the
            // enabled StnRetrieveFailed rule fires.
            Rules.CheckData("GS1001", "GS1001", false, null, null);
            Assert.Equal((true, false, false), (Failed.IsTriggered, NewData.IsTriggered, Disabled.IsTriggered));

            // Data arriving, even an empty field list, fires the NewStnData rule and clears the
            // earlier failed trigger, so each CheckData call evaluates the triggers again. The
            // disabled rule never fires.
            Rules.CheckData("GS1001", "GS1001", false, Channels(), new List<GsCloudFieldDef>());
            Assert.Equal((false, true, false), (Failed.IsTriggered, NewData.IsTriggered, Disabled.IsTriggered));
        }

        [Fact]
        public void CheckDataPushesRecordsOldestFirstAndTheMessageShowsTheLastCrossingReadingAtItsLocalOrStandardTime()
        {
            ChannelProcessorSet Set = Channels();
            ChannelProcessor Temperature = Set.GetChannelByNumber(1);
            ChnlMsgRuleDataControl Hot = AddChannelRule(Temperature, ">", 30, new UserInfoDataControl());
            Hot.FormattedMessage = M + "Temperature" + M + " at " + M + "DateTime" + M;
            // Rule on channel 2 with threshold 0. No CH2 data arrive, so it must stay untriggered.
            ChnlMsgRuleDataControl Humid = AddChannelRule(Set.GetChannelByNumber(2), ">", 0, new UserInfoDataControl());
            // As the cloud gives them: newest first; the local time is an hour ahead of the standard time.
            DateTime Standard = new DateTime(2026, 7, 1, 10, 0, 0);
            // The loop steps back five minutes per record, giving 29.0 at 09:55, 31.25 at 09:50
            // and 30.5 at 09:45 standard time. Pushed oldest first, 30.5 and 31.25 cross 30 and
            // the final 29.0 does not. The rule stays triggered, and its message shows 31.25 at
            // 09:50.
            GsCloudFieldDef Field = new GsCloudFieldDef { FieldId = "CH1", FieldName = "Temperature" };
            foreach (double Value in new[] { 29.0, 31.25, 30.5 })
            {
                Standard = Standard.AddMinutes(-5);
                Field.Data.Add(new GsCloudDataRecord { LocalTime = Standard.AddHours(1), StandardTime = Standard, Data = Value });
            }
            // Field CH9 matches no channel. It comes first in the list, and its value is ignored
            // without affecting the other field.
            GsCloudFieldDef Unknown = new GsCloudFieldDef { FieldId = "CH9", FieldName = "Elsewhere" };
            Unknown.Data.Add(new GsCloudDataRecord { Data = 99 });
            RuleSetControl Rules = new RuleSetControl(TestServices.NewFolder());

            // The same rules and channels are reused in both passes. DayLightSaving true shows the
            // record's LocalTime (10:50) and false its StandardTime (09:50). FormatValue prints
            // 31.25 as "31.3 C".
            foreach (bool DayLightSaving in new[] { true, false })
            {
                Rules.CheckData("GS1001", "Station 1", DayLightSaving, Set, new List<GsCloudFieldDef> { Unknown, Field });
                Assert.True(Hot.IsTriggered);
                Assert.False(Humid.IsTriggered);
                Assert.Equal("31.3 C at 2026-07-01 " + (DayLightSaving ? "10:50:00" : "09:50:00"), Hot.MsgBody("Station 1", Temperature.AliasName, Temperature.FormatValue));
            }
        }

        [Fact]
        public void SubjectAndBodyReplaceTheMarkersWithStationMomentAndChannelValue()
        {
            ChannelProcessorSet Set = Channels();
            // Gives Temperature a current value, which the Temperature placeholder in the station
            // body is replaced with.
            Set.GetChannelByNumber(1).PushRawValue_DisplayUnit(DateTime.Now, 21.5, "", false);
            DateTime Moment = new DateTime(2026, 12, 13, 10, 30, 0);
            StnMsgRuleDataControl NewData = new StnMsgRuleDataControl(-1, true, "", "")
            {
                ConditionID = StnMsgRuleDataControl.ConditionType.NewStnData,
                FormattedMessage = M + "StationName" + M + " at " + M + "DateTime" + M + ": " + M + "Temperature" + M + ", " + M + "Unknown" + M,
            };
            // DateTime is written as yyyy-MM-dd HH:mm:ss, and a marker name with no match stays in
            // the text with its brackets.
            Assert.Equal("Station 1 at 2026-12-13 10:30:00: 21.5 C, " + M + "Unknown" + M, NewData.MsgBody("Station 1", Moment, Set));
            Assert.Contains("Station 1", NewData.Subject("Station 1", Moment));
            Assert.Contains("2026-12-13 10:30:00", NewData.Subject("Station 1", Moment));

            // A failed-retrieval rule with an empty message falls back to a built-in sentence
            // naming the station and the moment.
            StnMsgRuleDataControl Failed = new StnMsgRuleDataControl(-1, true, "", "") { ConditionID = StnMsgRuleDataControl.ConditionType.StnRetrieveFailed };
            Assert.Equal("Data retrieval from Station 1 failed at 2026-12-13 10:30:00", Failed.MsgBody("Station 1", Moment, Set));

            ChnlMsgRuleDataControl Channel = new ChnlMsgRuleDataControl("CH1", -1, true, 30, ">", M + "StationName" + M + ": " + M + "Temperature" + M + " too hot", "");
            Assert.Equal("Station 1: 31.0 C too hot", Channel.MsgBody("Station 1", "Temperature", "31.0 C"));
            // A channel subject is the station, then the alias, condition and threshold, with 30
            // printed without decimals.
            Assert.Equal("Station 1 - Temperature > 30", Channel.Subject("Station 1", "Temperature"));
        }
    }
}
