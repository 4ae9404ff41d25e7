/*
 * Holds shared settings and file names for a notification tool, plus the per-node logic that polls
 * a device and checks its data against message rules. CommonNodeArea keeps static references to
 * the root, user and selected nodes and to the history page that shows messages. For a device
 * node, RetrieveData saves pending edits of the node and the shared user node, then starts
 * retrieval of the flagged channels and hands the result or failure to the rule set.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;
using ClassLibraryCloudProcessors;
using ClassLibraryNotification;

namespace ClassLibraryNotification
{
    public class UtilityFunc
    {
        public static readonly string DateTimeFormatCSV = "yyyy-MM-dd HH:mm:ss";
        static readonly string FileNameDeviceXML = "Device.XML";
        static readonly string FileNameUserSetXML = "Recipient.XML";
        static readonly string FileNameRuleSetXML = "MsgRul.XML";
        public static readonly string NewUserName = "NewUser";

        //the offset in minutes to allow normal retrieval to happen before making the call for retry
        public static int PollingOffsetInMinutes = 2;
        public static int ScanRateInSeconds = 30;

        /// <summary>
        /// Each of the three getters joins the given folder with a fixed file name, so a node's
        /// three XML files sit side by side in that folder.
        /// </summary>
        public static string GetDeviceXmlFileName(string FullPath)
        {
            return Path.Combine(FullPath, UtilityFunc.FileNameDeviceXML);
        }

        public static string GetUserSetXmlFileName(string FullPath)
        {
            return Path.Combine(FullPath, UtilityFunc.FileNameUserSetXML);
        }

        public static string GetRuleSetXmlFileName(string FullPath)
        {
            return Path.Combine(FullPath, UtilityFunc.FileNameRuleSetXML);
        }
    }

    public class CommonNodeArea
    {
        /// <summary>
        /// Every message method below forwards to this field, so SetMsgCtrl must be called first;
        /// until then the calls throw NullReferenceException.
        /// </summary>
        private static HistoryPageControl MsgCtrl = null;
        public static NotifyTreeNodeControl RootNodeCtrl { get; set; }
        public static NotifyTreeNodeControl UserNodeCtrl { get; set; }
        public static NotifyTreeNodeControl SelectedNodeCtrl { get; set; }
        public static void SetMsgCtrl(HistoryPageControl MessageCtrl)
        {
            MsgCtrl = MessageCtrl;
        }
        public static void ClearPollingMsg()
        {
            MsgCtrl.ClearPollingMsg();
        }
        public static void PushPollingMsg(string Msg)
        {
            MsgCtrl.PushPollingMsg(Msg);
        }
        public static void LineFeedPollingMsg()
        {
            MsgCtrl.LineFeedPollingMsg();
        }
        public static void ClearTriggeredMsg()
        {
            MsgCtrl.ClearTriggeredMsg();
        }
        public static void PushTriggeredMsg(string Msg, bool WithTimeTag = true)
        {
            MsgCtrl.PushTriggeredMsg(Msg, WithTimeTag);
        }
        public static void LineFeedTriggeredMsg()
        {
            MsgCtrl.LineFeedTriggeredMsg();
        }
    }

    public class NotifyTreeNodeControl
    {
        /// <summary>
        /// Created a unit node control with its device control and user selected channel and procs control
        /// </summary>
        public NotifyTreeNodeControl(NtfTreeNodeType NodeType, TreeNode Node, String FullPath, ModelType ModelType)
        {
            this.NodeType = NodeType;
            this.Node = Node;
            this.FullPath = FullPath;
            this.ModelType = ModelType;
            // User nodes get only a user set control and device nodes get a device and a rule set
            // control; other node types leave all three null, so members using DeviceCtrl or
            // RuleSetCtrl apply to device nodes only.
            switch (NodeType)
            {
                case NtfTreeNodeType.User:
                    UserSetCtrl = new UserSetControl(FullPath);
                    break;
                case NtfTreeNodeType.Device:
                    DeviceCtrl = new DeviceControl(ModelType, FullPath);
                    RuleSetCtrl = new RuleSetControl(FullPath);
                    break;
            }
        }
        public Boolean IsModified { get; set; }
        public TreeNode Node { get; private set; }
        public NtfTreeNodeType NodeType { get; private set; }
        public ModelType ModelType { get; private set; }
        public String FullPath { get; private set; }
        public DeviceControl DeviceCtrl { get; private set; }
        public UserSetControl UserSetCtrl { get; private set; }
        public RuleSetControl RuleSetCtrl { get; private set; }
        public DateTime NextTime { get; private set; }
        /// <summary>
        /// Picks the first slot not earlier than now on a grid starting at the current hour plus
        /// PollingOffsetInMinutes and stepping by SpanToPoll minutes. Example: at 14:37 with offset
        /// 2 and span 15 the loop tries 14:02, 14:17, 14:32 and settles on 14:47. The loop assumes
        /// SpanToPoll is a positive number of minutes.
        /// </summary>
        public void ResetNextRetrieval()
        {
            DateTime TimeOfNext;
            int Period;
            TimeOfNext = DateTime.Now.Date;
            TimeOfNext = TimeOfNext.AddHours(DateTime.Now.Hour);
            TimeOfNext = TimeOfNext.AddMinutes(UtilityFunc.PollingOffsetInMinutes);
            Period = DeviceCtrl.SpanToPoll;
            while (TimeOfNext < DateTime.Now)
            {
                TimeOfNext = TimeOfNext.AddMinutes(Period);
            }
            NextTime = TimeOfNext;
        }
        public void RetrieveData(Boolean IsAuto)
        {
            // Pending edits are saved before polling: the rule set is rebuilt against the current
            // channels, the returned user list updates the user set, and both nodes are saved and
            // marked clean. CommonNodeArea.UserNodeCtrl must be set.
            if (this.IsModified == true || CommonNodeArea.UserNodeCtrl.IsModified == true)
            {
                UserInfoDataList HelpList = RuleSetCtrl.UpdateRuleSet(RuleSetCtrl.StnMsgRuleSet, DeviceCtrl.ChannelSet);
                DeviceCtrl.SaveToXML();
                RuleSetCtrl.SaveToXML();
                this.IsModified = false;
                CommonNodeArea.UserNodeCtrl.UserSetCtrl.UpdateUserSet(HelpList);
                CommonNodeArea.UserNodeCtrl.UserSetCtrl.SaveToXML();
                CommonNodeArea.UserNodeCtrl.IsModified = false;
            }
            if (DeviceCtrl.ExecPoll == true)
            {
                // Only channels with IsFlagSet are collected, in sequence order, into a separate
                // set that limits this retrieval.
                ChannelProcessorSet HelpChannelSet = new ChannelProcessorSet();
                for (int i = 0; i < DeviceCtrl.ChannelSet.Count; i++)
                {
                    ChannelProcessor HelpChannel = DeviceCtrl.ChannelSet.GetChannelBySequence(i);
                    if (HelpChannel.IsFlagSet == true)
                    {
                        HelpChannelSet.AddChannel(HelpChannel);
                    }
                }
                // Handlers are attached on each call and either one removes both when it runs, so
                // none are left attached for the next call.
                DeviceCtrl.OnDataRetrieved += new EventHandler<ThreadResultControl>(NodeCtrl_OnDataRetrieved);
                DeviceCtrl.OnDataRetrievalFailed += new EventHandler(NodeCtrl_OnDataRetrievalFailed);
                DeviceCtrl.RetrieveData(DeviceCtrl.SpanToPoll, HelpChannelSet, IsAuto);
            }
        }
        void NodeCtrl_OnDataRetrievalFailed(object sender, EventArgs e)
        {
            DeviceCtrl.OnDataRetrieved -= new EventHandler<ThreadResultControl>(NodeCtrl_OnDataRetrieved);
            DeviceCtrl.OnDataRetrievalFailed -= new EventHandler(NodeCtrl_OnDataRetrievalFailed);
            // On failure the rules are still checked, with the daylight flag false and no channel
            // set or data.
            RuleSetCtrl.CheckData(DeviceCtrl.SerialNumber, DeviceCtrl.SerialNumber, false, null, null);
        }
        void NodeCtrl_OnDataRetrieved(object sender, ThreadResultControl e)
        {
            DeviceCtrl.OnDataRetrieved -= new EventHandler<ThreadResultControl>(NodeCtrl_OnDataRetrieved);
            DeviceCtrl.OnDataRetrievalFailed -= new EventHandler(NodeCtrl_OnDataRetrievalFailed);
            // Rules are linked to the retrieved channels before checking; the job result goes
            // through an as cast, so a tag of any other type reaches CheckData as null.
            RuleSetCtrl.LinkUpRuleSet(DeviceCtrl.ChannelSet);
            RuleSetCtrl.CheckData(DeviceCtrl.SerialNumber, DeviceCtrl.SerialNumber, DeviceCtrl.DayLightSaving, DeviceCtrl.ChannelSet, e.JobCtrl.DataRetrievalJob.JobResultDataTag as List<GsCloudFieldDef>);
            DeviceCtrl.SaveToXML();
        }
    }
}
