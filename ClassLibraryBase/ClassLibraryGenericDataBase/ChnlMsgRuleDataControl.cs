using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassLibraryGenericDataBase
{
    /// <summary>A channel rule: fires when a reading of its channel meets Condition against Threshold.</summary>
    public class ChnlMsgRuleDataControl : MsgRuleDataControlBase
    {
        private static readonly string[] Comparisons = { ">", ">=", "<", "<=", "=", "<>" };

        /// <summary>The channel's table name.</summary>
        public string ParentID { get; set; }
        public double Threshold { get; set; }
        public string DataCategory { get; set; }
        /// <summary>The time of the reading that fired the rule, shown by the DateTime marker.</summary>
        public DateTime TriggeringTime { get; set; }

        public ChnlMsgRuleDataControl(string ParentID, long ID, bool RuleEnabled, double Threshold, string Condition, string FormattedMessage, string DataCategory)
            : base(ID, RuleEnabled, Condition, FormattedMessage)
        {
            this.ParentID = ParentID;
            this.Threshold = Threshold;
            this.DataCategory = DataCategory ?? string.Empty;
        }

        public DataTableType DataCategoryID
        {
            get { return Enum.TryParse(DataCategory, out DataTableType Category) ? Category : DataTableType.Aux; }
        }

        public static void FillPickList(ComboBox PickList)
        {
            PickList.Items.AddRange(Comparisons);
        }

        /// <summary>Whether the value meets the condition against the threshold.</summary>
        public bool IsMet(double Value)
        {
            switch (Condition)
            {
                case ">": return Value > Threshold;
                case ">=": return Value >= Threshold;
                case "<": return Value < Threshold;
                case "<=": return Value <= Threshold;
                case "=": return Value == Threshold;
                case "<>": return Value != Threshold;
                default: return false;
            }
        }

        public string Subject(string StationName, string AliasName)
        {
            return StationName + " - " + AliasName + " " + Condition + " " + Threshold;
        }

        /// <summary>The formatted message with its markers replaced, or a plain line naming the channel and the value.</summary>
        public string MsgBody(string StationName, string AliasName, string Value)
        {
            if (string.IsNullOrWhiteSpace(FormattedMessage))
                return StationName + ": " + AliasName + " is " + Value + " (" + Condition + " " + Threshold + ")";
            return ReplaceMarkers(FormattedMessage, Name =>
                Name == StationNameMarker ? StationName : Name == DateTimeMarker ? TriggeringTime.ToString(MomentFormat) : Name == AliasName ? Value : null);
        }
    }

    public class ChnlMsgRuleDataList : MsgRuleDataList<ChnlMsgRuleDataControl>
    {
    }

    public class ChnlMsgRuleTableControl
    {
        public static readonly int FormattedMessageLength = 512;
    }
}
