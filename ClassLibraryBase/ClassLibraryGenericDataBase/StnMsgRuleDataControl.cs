using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassLibraryGenericDataBase
{
    /// <summary>A station rule: new data available, or data retrieval failed.</summary>
    public class StnMsgRuleDataControl : MsgRuleDataControlBase
    {
        public enum ConditionType
        {
            NewStnData,
            System,
            StnRetrieveFailed,
            LessThan_DatetimeElapsed,
            LessThan_DataTimeElapsed,
        }

        private static readonly string NewStnDataText = "New Data Available";
        private static readonly string StnRetrieveFailedText = "Data Retrieval Failed";

        public static readonly string DefaultFormattedMessageForNewDataAvailable =
            "New data from " + Marker(StationNameMarker) + " at " + Marker(DateTimeMarker);

        public StnMsgRuleDataControl(long ID, bool RuleEnabled, string Condition, string FormattedMessage)
            : base(ID, RuleEnabled, Condition, FormattedMessage)
        { }

        /// <summary>The condition as a type; setting it sets the condition text.</summary>
        public ConditionType ConditionID
        {
            get { return Condition == StnRetrieveFailedText ? ConditionType.StnRetrieveFailed : Condition == NewStnDataText ? ConditionType.NewStnData : ConditionType.System; }
            set { Condition = value == ConditionType.StnRetrieveFailed ? StnRetrieveFailedText : value == ConditionType.NewStnData ? NewStnDataText : value.ToString(); }
        }

        public static void FillPickList(ComboBox.ObjectCollection Items)
        {
            Items.Add(NewStnDataText);
            Items.Add(StnRetrieveFailedText);
        }

        /// <summary>
        /// The kind of a condition text: System for a condition whose message is the rule's own
        /// formatted message (new data), else the condition itself.
        /// </summary>
        public static ConditionType GetConditionType(string Condition)
        {
            return Condition == StnRetrieveFailedText ? ConditionType.StnRetrieveFailed : ConditionType.System;
        }

        public string Subject(string StationName, DateTime Moment)
        {
            return StationName + " - " + Condition + " - " + Moment.ToString(MomentFormat);
        }

        /// <summary>
        /// The formatted message with its markers replaced by the station name, the moment and
        /// the channels' last values; a retrieval-failed rule without a message says so plainly.
        /// </summary>
        public string MsgBody(string StationName, DateTime Moment, ChannelProcessorSet ChannelSet)
        {
            if (ConditionID == ConditionType.StnRetrieveFailed && string.IsNullOrWhiteSpace(FormattedMessage))
                return "Data retrieval from " + StationName + " failed at " + Moment.ToString(MomentFormat);

            return ReplaceMarkers(FormattedMessage, Name =>
            {
                if (Name == StationNameMarker) return StationName;
                if (Name == DateTimeMarker) return Moment.ToString(MomentFormat);
                ChannelProcessor Channel = ChannelSet == null ? null : ChannelSet.ChannelDefList.Find(CP => CP.AliasName == Name);
                return Channel == null ? null : Channel.FormatValue;
            });
        }
    }

    public class StnMsgRuleDataList : MsgRuleDataList<StnMsgRuleDataControl>
    {

        /// <summary>
        /// Marks which enabled rules fire: a check without data (LessThan_DatetimeElapsed, after a
        /// failed retrieval) fires the retrieval-failed rules, a check of retrieved data
        /// (LessThan_DataTimeElapsed) the new-data rules.
        /// </summary>
        public void CheckMessageRuleSet(DateTime Moment, StnMsgRuleDataControl.ConditionType CheckType, string StationCode, string StationName)
        {
            StnMsgRuleDataControl.ConditionType Fires = CheckType == StnMsgRuleDataControl.ConditionType.LessThan_DatetimeElapsed
                ? StnMsgRuleDataControl.ConditionType.StnRetrieveFailed
                : StnMsgRuleDataControl.ConditionType.NewStnData;
            foreach (StnMsgRuleDataControl Rule in this)
                Rule.IsTriggered = Rule.RuleEnabled && Rule.ConditionID == Fires;
        }
    }

    public class StnMsgRuleTableControl
    {
        public static readonly int FormattedMessageLength = 512;
    }
}
