using System;
using System.Collections.Generic;

namespace ClassLibraryGenericDataBase
{
    public enum LoggerModelType
    {
        LoggerModelStandard,
        LoggerModelDL,
        LoggerModelSlim,
        LoggerModelMulti,
        LoggerModelRHT,
        LoggerModelCurrent,
    }

    public class ChannelValue
    {
        public enum CalculatedDataType
        {
            Analog,
            Digital,
            Counter,
        }
    }

    /// <summary>
    /// One channel of a device: its description, the flag that marks it for scanning, its
    /// channel rules, and the readings pushed into it, which fire those rules.
    /// </summary>
    public class ChannelProcessor
    {
        private bool Flag;
        private double LastValue = double.NaN;
        private double TriggeringValue = double.NaN;

        public int ChannelNumber { get; set; }
        public string ChannelName { get; set; } = string.Empty;
        public string TableName { get; set; } = string.Empty;
        public string AliasName { get; set; } = string.Empty;
        public string Unit { get; set; } = string.Empty;
        public string DataTypeString { get; set; } = string.Empty;
        public bool NewTable { get; set; }
        public double FullVoltage { get; set; }
        public double OffSet { get; set; }
        public double Multiplier { get; set; } = 1;
        public int Precision { get; set; } = 1;
        public int RealTimeLoc { get; set; }
        public int DescriptorNumber { get; set; }
        public string ValueTypeString { get; set; } = string.Empty;
        public bool Visible { get; set; }
        public bool TopHour { get; set; }
        public ChnlMsgRuleDataList RuleSet { get; } = new ChnlMsgRuleDataList();

        public ChannelProcessor(int ChannelNumber)
        {
            this.ChannelNumber = ChannelNumber;
        }

        public ChannelProcessor(string ChannelName)
        {
            this.ChannelName = ChannelName;
            this.AliasName = ChannelName;
        }

        public static string GetNewChannelDataTableName()
        {
            return "Chnl" + MsgRuleDataControlBase.NewID();
        }

        public bool IsFlagSet { get { return Flag; } }
        public void SetFlag() { Flag = true; }
        public void ResetFlag() { Flag = false; }

        /// <summary>Whether a rule of this channel fired since the last reset.</summary>
        public bool IsTriggered { get { return RuleSet.Exists(Rule => Rule.IsTriggered); } }

        /// <summary>
        /// Takes one reading: every enabled rule whose condition it meets fires and stays fired
        /// until ResetRules.
        /// </summary>
        public void PushRawValue_DisplayUnit(DateTime Time, double Value, string Text, bool Flag)
        {
            LastValue = Value;
            foreach (ChnlMsgRuleDataControl Rule in RuleSet)
            {
                if (Rule.RuleEnabled && Rule.IsMet(Value))
                {
                    Rule.IsTriggered = true;
                    Rule.TriggeringTime = Time;
                    TriggeringValue = Value;
                }
            }
        }

        public void ResetRules()
        {
            foreach (ChnlMsgRuleDataControl Rule in RuleSet)
                Rule.IsTriggered = false;
            TriggeringValue = double.NaN;
        }

        /// <summary>The reading that last fired a rule (else the last reading) with the channel's precision and unit.</summary>
        public string FormatValue
        {
            get
            {
                double Value = double.IsNaN(TriggeringValue) ? LastValue : TriggeringValue;
                return double.IsNaN(Value) ? "-" : (Value.ToString("F" + Math.Max(0, Precision)) + " " + Unit).Trim();
            }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(AliasName) ? ChannelName : AliasName;
        }
    }

    /// <summary>A device's channels in order.</summary>
    public class ChannelProcessorSet
    {
        public List<ChannelProcessor> ChannelDefList { get; } = new List<ChannelProcessor>();

        public int Count { get { return ChannelDefList.Count; } }
        public void AddChannel(ChannelProcessor Channel) { ChannelDefList.Add(Channel); }
        public void RemoveChannel(ChannelProcessor Channel) { ChannelDefList.Remove(Channel); }
        public void Clear() { ChannelDefList.Clear(); }

        public ChannelProcessor GetChannelBySequence(int Sequence)
        {
            return Sequence >= 0 && Sequence < Count ? ChannelDefList[Sequence] : null;
        }

        public ChannelProcessor GetChannelByNumber(int ChannelNumber)
        {
            return ChannelDefList.Find(Channel => Channel.ChannelNumber == ChannelNumber);
        }

        public ChannelProcessor GetChannelByName(string ChannelName)
        {
            return ChannelDefList.Find(Channel => Channel.ChannelName == ChannelName);
        }

        /// <summary>Gives each channel the rules whose ParentID is its table name.</summary>
        public void AssignMessageRuleSet(ChnlMsgRuleDataList Rules)
        {
            foreach (ChannelProcessor Channel in ChannelDefList)
            {
                Channel.RuleSet.Clear();
                Channel.RuleSet.AddRange(Rules.FindAll(Rule => Rule.ParentID == Channel.TableName));
            }
        }

        /// <summary>Clears what fired in the last check, so a rule fires again only on a new reading.</summary>
        public void ResetMessageRuleSet()
        {
            foreach (ChannelProcessor Channel in ChannelDefList)
                Channel.ResetRules();
        }
    }
}
