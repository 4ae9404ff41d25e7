using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace ClassLibraryGenericDataBase
{
    public enum DataTableType
    {
        Aux,
        HourlyTaggedData,
        DailyTaggedData,
    }

    /// <summary>
    /// What station and channel rules share: the ID, the enabled flag, the condition, the
    /// message with its markers, the actions and whether the rule fired in the last check.
    /// A marker is a name between two MarkerBrackets; Subject and MsgBody replace it with the
    /// station name, the moment or a channel's value.
    /// </summary>
    public class MsgRuleDataControlBase
    {
        public static readonly char MarkerBracket = '\u00A4';
        public static readonly int MarkerBracketValue = MarkerBracket;
        public static readonly string StationNameMarker = "StationName";
        public static readonly string DateTimeMarker = "DateTime";
        public static readonly Color ColorMarker = Color.Blue;
        public static readonly string MomentFormat = "yyyy-MM-dd HH:mm:ss";

        private static long LastID;

        /// <summary>A new ID, larger than every ID handed out before (time based, so also across runs).</summary>
        public static long NewID()
        {
            long Last, Next;
            do
            {
                Last = Interlocked.Read(ref LastID);
                Next = Math.Max(DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond, Last + 1);
            } while (Interlocked.CompareExchange(ref LastID, Next, Last) != Last);
            return Next;
        }

        public long ID { get; set; }
        public bool RuleEnabled { get; set; }
        public string Condition { get; set; }
        public string FormattedMessage { get; set; }
        public MsgActionDataList ActionSet { get; } = new MsgActionDataList();
        public bool IsTriggered { get; set; }

        protected MsgRuleDataControlBase(long ID, bool RuleEnabled, string Condition, string FormattedMessage)
        {
            this.ID = ID > 0 ? ID : NewID();
            this.RuleEnabled = RuleEnabled;
            this.Condition = Condition ?? string.Empty;
            this.FormattedMessage = FormattedMessage ?? string.Empty;
        }

        protected static string Marker(string Name)
        {
            return MarkerBracket + Name + MarkerBracket;
        }

        /// <summary>The text with each marker replaced by what Lookup gives for its name (unknown names stay).</summary>
        protected static string ReplaceMarkers(string Text, Func<string, string> Lookup)
        {
            string[] Parts = Text.Split(MarkerBracket);
            // Odd parts are marker names when the brackets pair up.
            for (int i = 1; i < Parts.Length - 1; i += 2)
                Parts[i] = Lookup(Parts[i]) ?? Marker(Parts[i]);
            return string.Join(string.Empty, Parts);
        }
    }

    public class MsgRuleDataList<T> : List<T> where T : MsgRuleDataControlBase
    {
        /// <summary>Gives each rule the actions whose ParentID is its ID.</summary>
        public void AssignActionSet(MsgActionDataList ActionSet)
        {
            foreach (T Rule in this)
            {
                Rule.ActionSet.Clear();
                Rule.ActionSet.AddRange(ActionSet.FindAll(Action => Action.ParentID == Rule.ID));
            }
        }
    }
}
