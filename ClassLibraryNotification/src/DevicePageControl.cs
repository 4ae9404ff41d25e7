/*
 * Shows one device node of the notification tree and lets the user fetch its configuration or run
 * a one-off data scan. NodeCtrl_to_GUI loads the selected device node into the cloud settings,
 * poll controls, time-zone text and channel grid, and GUI_to_NodeCtrl copies edits back, marking
 * the node modified only on a real change. Each button disables itself, subscribes to the device's
 * completion and failure events, records the node in a field, logs a Queued line and starts the
 * job. The matching handler unsubscribes both events, logs the outcome and re-enables the button.
 * A scan test first saves a modified device, its rule set and the user set, then requests only the
 * channels flagged in the grid rows' tags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryCloudProcessors;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;

namespace ClassLibraryNotification {
    [System.ComponentModel.ToolboxItem(true)]
    public partial class DevicePageControl : UserControlBase {
        // The device nodes whose config and data requests run; the tree may have moved on to
        // another node by the time the answer comes.
        private NotifyTreeNodeControl ConfigNodeCtrl;
        /// <summary>
        /// Node of the pending data request, kept apart from ConfigNodeCtrl so each pair of
        /// handlers unsubscribes from the device it actually subscribed to.
        /// </summary>
        private NotifyTreeNodeControl DataNodeCtrl;

        public override void SyncControlColor() {
            base.SyncControlColor();

            NativeDllImport.SyncButton(this);
        }

        public DevicePageControl() {
            InitializeComponent();

            // Overrides the designer's EditEnabled = true, so the cloud settings start read-only
            // on this page.
            CloudSettingCtrl.EditEnabled = false;
        }

        private void GroupBoxDeviceInfo_SizeChanged(object sender, EventArgs e) {
            // Gives the info box one third of the two boxes' combined width, never under 200
            // pixels, and the docked-Fill operation box takes the rest; e.g. 229 + 318 = 547, 547
            // / 3 = 182, so 200 is used, while a combined 900 gives 300.
            RichTextBoxDeviceInfo.Width = Math.Max(200, ((RichTextBoxDeviceInfo.Width + RichTextBoxDeviceOptr.Width) / 3));
        }

        private void RichTextBoxDeviceOptr_DoubleClick(object sender, EventArgs e) {
            // Double-clicking the operation log empties it.
            RichTextBoxDeviceOptr.Clear();
        }

        /// <summary>
        /// Does nothing unless the selected node is a device. The spin value is floored at 5, its
        /// Minimum, so a stored span of 0 shows as 5. IsModified is cleared last because filling
        /// the controls is not a user edit.
        /// </summary>
        public void NodeCtrl_to_GUI() {
            if (CommonNodeArea.SelectedNodeCtrl.NodeType == NtfTreeNodeType.Device) {
                NotifyTreeNodeControl nodeCtrl;
                nodeCtrl = CommonNodeArea.SelectedNodeCtrl;

                RichTextBoxDeviceOptr.Clear();
                PushChnlSetToGridView();

                CheckBoxExecPoll.Checked = nodeCtrl.DeviceCtrl.ExecPoll;
                NumericUpDownDuration.Value = Math.Max(5, nodeCtrl.DeviceCtrl.SpanToPoll);

                nodeCtrl.IsModified = false;
            }
        }

        /// <summary>
        /// Each setting is written and flags the node only when it differs, so an untouched page
        /// leaves IsModified as it was and causes no save on the next scan test.
        /// </summary>
        public void GUI_to_NodeCtrl() {
            NotifyTreeNodeControl nodeCtrl = CommonNodeArea.SelectedNodeCtrl;

            if (nodeCtrl.NodeType == NtfTreeNodeType.Device) {
                if (nodeCtrl.DeviceCtrl.ApiKey != CloudSettingCtrl.ApiKey) {
                    nodeCtrl.DeviceCtrl.ApiKey = CloudSettingCtrl.ApiKey;
                    nodeCtrl.IsModified = true;
                }

                if (nodeCtrl.DeviceCtrl.SerialNumber != CloudSettingCtrl.SerialNumber) {
                    nodeCtrl.DeviceCtrl.SerialNumber = CloudSettingCtrl.SerialNumber;
                    nodeCtrl.IsModified = true;
                }

                if (nodeCtrl.DeviceCtrl.DayLightSaving != CloudSettingCtrl.DayLightSaving) {
                    nodeCtrl.DeviceCtrl.DayLightSaving = CloudSettingCtrl.DayLightSaving;
                    nodeCtrl.IsModified = true;
                }

                if (nodeCtrl.DeviceCtrl.ExecPoll != CheckBoxExecPoll.Checked) {
                    nodeCtrl.DeviceCtrl.ExecPoll = CheckBoxExecPoll.Checked;
                    nodeCtrl.IsModified = true;
                }

                if (nodeCtrl.DeviceCtrl.SpanToPoll != (int)NumericUpDownDuration.Value) {
                    nodeCtrl.DeviceCtrl.SpanToPoll = (int)NumericUpDownDuration.Value;
                    nodeCtrl.IsModified = true;
                }
            }
        }

        /// <summary>
        /// The button stays disabled until one of the two handlers re-enables it. Handlers are
        /// attached before GetConfig is started so the outcome of the job reaches them.
        /// </summary>
        private void ButtonGetConfig_Click(object sender, EventArgs e) {
            NotifyTreeNodeControl nodeCtrl = CommonNodeArea.SelectedNodeCtrl;

            ButtonGetConfig.Enabled = false;

            nodeCtrl.DeviceCtrl.OnConfigRetrieved += new EventHandler<ThreadResultControl>(NodeCtrl_OnConfigRetrieved);
            nodeCtrl.DeviceCtrl.OnConfigRetrievalFailed += new EventHandler(NodeCtrl_OnConfigRetrievalFailed);
            ConfigNodeCtrl = nodeCtrl;

            RichTextBoxDeviceOptr.Clear();

            RichTextBoxDeviceOptr.AppendText(
                DateTime.Now.ToString("HH:mm:ss - ") +
                ThreadJobType.GetDeviceInfo.ToString() +
                "..." +
                ThreadJobStatusType.Queued.ToString() + "\n"
                );

            nodeCtrl.DeviceCtrl.GetConfig();
        }

        private void NodeCtrl_OnConfigRetrievalFailed(object sender, EventArgs e) {
            // The handlers act on the node the request was made for, even if the selection has
            // changed while the job ran.
            NotifyTreeNodeControl nodeCtrl = ConfigNodeCtrl;

            // Removing with a new delegate instance works because delegate removal matches on
            // target and method; without it the next request would run these handlers twice.
            nodeCtrl.DeviceCtrl.OnConfigRetrieved -= new EventHandler<ThreadResultControl>(NodeCtrl_OnConfigRetrieved);
            nodeCtrl.DeviceCtrl.OnConfigRetrievalFailed -= new EventHandler(NodeCtrl_OnConfigRetrievalFailed);

            RichTextBoxDeviceOptr.AppendText(
                DateTime.Now.ToString("HH:mm:ss - ") +
                ThreadJobType.GetDeviceInfo.ToString() +
                "..." +
                ThreadJobStatusType.Failed.ToString() + "\n"
                );

            ButtonGetConfig.Enabled = true;
        }

        private void NodeCtrl_OnConfigRetrieved(object sender, ThreadResultControl e) {
            NotifyTreeNodeControl nodeCtrl = ConfigNodeCtrl;

            nodeCtrl.DeviceCtrl.OnConfigRetrieved -= new EventHandler<ThreadResultControl>(NodeCtrl_OnConfigRetrieved);
            nodeCtrl.DeviceCtrl.OnConfigRetrievalFailed -= new EventHandler(NodeCtrl_OnConfigRetrievalFailed);

            // The fetched config changes the channel set, so the node is marked modified and the
            // next scan test saves it. A node no longer shown is saved now, since selecting it
            // again reloads it from its file.
            nodeCtrl.IsModified = true;

            if (nodeCtrl == CommonNodeArea.SelectedNodeCtrl)
                PushChnlSetToGridView();
            else
                nodeCtrl.DeviceCtrl.SaveToXML();

            RichTextBoxDeviceOptr.AppendText(
                DateTime.Now.ToString("HH:mm:ss - ") +
                ThreadJobType.GetDeviceInfo.ToString() +
                "..." +
                ThreadJobStatusType.Completed.ToString() + "\n"
                );

            ButtonGetConfig.Enabled = true;
        }

        /// <summary>
        /// Reads the currently selected node, not a parameter, which is why the config handler only
        /// calls it when its node is still the selected one.
        /// </summary>
        private void PushChnlSetToGridView() {
            NotifyTreeNodeControl nodeCtrl = CommonNodeArea.SelectedNodeCtrl;

            CloudSettingCtrl.ApiKey = nodeCtrl.DeviceCtrl.ApiKey;
            CloudSettingCtrl.SerialNumber = nodeCtrl.DeviceCtrl.SerialNumber;
            CloudSettingCtrl.DayLightSaving = nodeCtrl.DeviceCtrl.DayLightSaving;

            // Clearing the text box and, further down, the grid rows keeps repeated loads from
            // appending duplicates.
            RichTextBoxDeviceInfo.Clear();

            RichTextBoxDeviceInfo.AppendText(
                "Time Zone  : " + nodeCtrl.DeviceCtrl.TimeZoneID + "\n"
                );

            string offsetSign;
            offsetSign = "+";
            // The sign is built separately because a custom TimeSpan format such as hh:mm omits
            // it; e.g. -18,000,000 ms gives "-" + "05:00" = "-05:00". Only the hour and minute
            // components are shown, so whole days would not appear.
            if (nodeCtrl.DeviceCtrl.TimeZoneOffsetInMilliSecond < 0) {
                offsetSign = "-";
            }

            TimeSpan offsetHHmm;
            offsetHHmm = TimeSpan.FromMilliseconds((double)nodeCtrl.DeviceCtrl.TimeZoneOffsetInMilliSecond);

            string HHmm;
            HHmm = offsetHHmm.ToString(@"hh\:mm");

            RichTextBoxDeviceInfo.AppendText(
                "Time Offset: " +
                offsetSign + HHmm +
                "\n"
                );

            DataGridViewChannel.Rows.Clear();

            ChannelProcessorSet cnlSet;
            cnlSet = nodeCtrl.DeviceCtrl.ChannelSet;

            ChannelProcessor cnl;

            for (int ii = 0; ii < cnlSet.Count; ii++) {
                cnl = cnlSet.GetChannelBySequence(ii);

                int iRow;
                iRow = DataGridViewChannel.Rows.Add();

                // Pads the channel number to three digits, so channel 7 shows as "007".
                DataGridViewChannel[ColChnlNumber.Index, iRow].Value = cnl.ChannelNumber.ToString("000");
                DataGridViewChannel[ColChnlName.Index, iRow].Value = cnl.ChannelName;
                DataGridViewChannel[ColChnlAlias.Index, iRow].Value = cnl.AliasName;
                DataGridViewChannel[ColUnit.Index, iRow].Value = cnl.Unit;
                DataGridViewChannel[ColDataType.Index, iRow].Value = cnl.DataTypeString;

                // Flagged channels show "Yes" in the Scan column; these are the ones a scan test
                // requests.
                if (cnl.IsFlagSet) {
                    DataGridViewChannel[ColScan.Index, iRow].Value = "Yes";
                }
                else {
                    DataGridViewChannel[ColScan.Index, iRow].Value = string.Empty;
                }

                // The row keeps the ChannelProcessor itself, which the scan test and
                // ConditionalRuleChanged read back through the Tag.
                DataGridViewChannel.Rows[iRow].Tag = cnl;
            }

        }

        private void ButtonRetrieveData_Click(object sender, EventArgs e) {
            NotifyTreeNodeControl nodeCtrl = CommonNodeArea.SelectedNodeCtrl;

            ButtonRetrieveData.Enabled = false;

            // Saving runs when either the device node or the shared user node is modified. The
            // controls are copied into the node first so the saved XML holds the current edits.
            // The rule set is updated against the channel set before the user set, because
            // UpdateRuleSet produces the user list that UpdateUserSet consumes.
            if (nodeCtrl.IsModified || CommonNodeArea.UserNodeCtrl.IsModified) {
                GUI_to_NodeCtrl();

                UserInfoDataList userList;
                userList = nodeCtrl.RuleSetCtrl.UpdateRuleSet(nodeCtrl.RuleSetCtrl.StnMsgRuleSet, nodeCtrl.DeviceCtrl.ChannelSet);

                nodeCtrl.DeviceCtrl.SaveToXML();
                nodeCtrl.RuleSetCtrl.SaveToXML();
                nodeCtrl.IsModified = false;

                CommonNodeArea.UserNodeCtrl.UserSetCtrl.UpdateUserSet(userList);
                CommonNodeArea.UserNodeCtrl.UserSetCtrl.SaveToXML();
                CommonNodeArea.UserNodeCtrl.IsModified = false;
            }

            // A fresh set is built from the grid rows' tags at click time, so it reflects each
            // ChannelProcessor's current flag rather than the Scan column text.
            ChannelProcessorSet cnlSet;
            cnlSet = new ChannelProcessorSet();
            ChannelProcessor cnl;

            for (int ii = 0; ii < DataGridViewChannel.Rows.Count; ii++) {
                cnl = DataGridViewChannel.Rows[ii].Tag as ChannelProcessor;
                if (cnl.IsFlagSet) {
                    cnlSet.AddChannel(cnl);
                }
            }

            nodeCtrl.DeviceCtrl.OnDataRetrieved += new EventHandler<ThreadResultControl>(NodeCtrl_OnDataRetrieved);
            nodeCtrl.DeviceCtrl.OnDataRetrievalFailed += new EventHandler(NodeCtrl_OnDataRetrievalFailed);
            DataNodeCtrl = nodeCtrl;

            RichTextBoxDeviceOptr.Clear();

            RichTextBoxDeviceOptr.AppendText(
                DateTime.Now.ToString("HH:mm:ss - ") +
                ThreadJobType.RetrieveData.ToString() +
                "..." +
                ThreadJobStatusType.Queued.ToString() + "\n"
                );

            // Passes the spin value, shown as the scan rate in minutes, as the request span along
            // with only the flagged channels.
            nodeCtrl.DeviceCtrl.RetrieveData((int)NumericUpDownDuration.Value, cnlSet, false);
        }

        /// <summary>
        /// Even on failure the rule set is run, with false for daylight saving and null for both
        /// channel set and data, so CheckData is told the scan produced nothing.
        /// </summary>
        private void NodeCtrl_OnDataRetrievalFailed(object sender, EventArgs e) {
            NotifyTreeNodeControl nodeCtrl = DataNodeCtrl;

            nodeCtrl.DeviceCtrl.OnDataRetrieved -= new EventHandler<ThreadResultControl>(NodeCtrl_OnDataRetrieved);
            nodeCtrl.DeviceCtrl.OnDataRetrievalFailed -= new EventHandler(NodeCtrl_OnDataRetrievalFailed);

            RichTextBoxDeviceOptr.AppendText(
                DateTime.Now.ToString("HH:mm:ss - ") +
                ThreadJobType.RetrieveData.ToString() +
                "..." +
                ThreadJobStatusType.Failed.ToString() + "\n"
                );

            nodeCtrl.RuleSetCtrl.CheckData(
                nodeCtrl.DeviceCtrl.SerialNumber,
                nodeCtrl.DeviceCtrl.SerialNumber,
                false,
                null,
                null
                );

            ButtonRetrieveData.Enabled = true;
        }

        /// <summary>
        /// Writes the result to the log in two passes: first one line per channel with no records,
        /// then, if any channel had records, each such channel's header followed by its
        /// tab-indented records with local time and value. CheckData then receives the full field
        /// list.
        /// </summary>
        private void NodeCtrl_OnDataRetrieved(object sender, ThreadResultControl e) {
            NotifyTreeNodeControl nodeCtrl = DataNodeCtrl;

            nodeCtrl.DeviceCtrl.OnDataRetrieved -= new EventHandler<ThreadResultControl>(NodeCtrl_OnDataRetrieved);
            nodeCtrl.DeviceCtrl.OnDataRetrievalFailed -= new EventHandler(NodeCtrl_OnDataRetrievalFailed);

            RichTextBoxDeviceOptr.AppendText(
                DateTime.Now.ToString("HH:mm:ss - ") +
                ThreadJobType.RetrieveData.ToString() +
                "..." +
                ThreadJobStatusType.Completed.ToString() + "\n"
                );

            List<GsCloudFieldDef> gsCloudFieldDefs;
            // The job's result tag holds one field definition per requested channel, each with its
            // list of data records.
            gsCloudFieldDefs = e.JobCtrl.DataRetrievalJob.JobResultDataTag as List<GsCloudFieldDef>;

            if (gsCloudFieldDefs.Count > 0) {
                bool isDataContentOut;
                // Records whether any channel returned records, so the second pass and its leading
                // blank line only appear when there is something to list.
                isDataContentOut = false;

                RichTextBoxDeviceOptr.AppendText(CtrlString.LF);

                for (int ii = 0; ii < gsCloudFieldDefs.Count; ii++) {
                    if (gsCloudFieldDefs[ii].Data.Count == 0) {
                        // Channels are numbered by list position plus one, not by ChannelNumber;
                        // index 2 prints as "Channel(003)".
                        RichTextBoxDeviceOptr.AppendText(
                            "Channel(" + (ii + 1).ToString("000") + ") " +
                            gsCloudFieldDefs[ii].FieldId + "/" + gsCloudFieldDefs[ii].FieldName + " - " +
                            "RecCnt: " + gsCloudFieldDefs[ii].Data.Count + "\n"
                            );
                    }
                    else {
                        isDataContentOut = true;
                    }
                }

                if (isDataContentOut) {
                    RichTextBoxDeviceOptr.AppendText(CtrlString.LF);

                    for (int ii = 0; ii < gsCloudFieldDefs.Count; ii++) {
                        if (gsCloudFieldDefs[ii].Data.Count > 0) {
                            RichTextBoxDeviceOptr.AppendText(
                                "Channel(" + (ii + 1).ToString("000") + ") " +
                                gsCloudFieldDefs[ii].FieldId + "/" + gsCloudFieldDefs[ii].FieldName + " - " +
                                "RecCnt: " + gsCloudFieldDefs[ii].Data.Count + "\n"
                                );

                            for (int jj = 0; jj < gsCloudFieldDefs[ii].Data.Count; jj++) {
                                RichTextBoxDeviceOptr.AppendText(
                                    "\t[" +
                                    gsCloudFieldDefs[ii].Data[jj].LocalTime.ToString(CloudProcessor.AnsiDateTimeFormat) + "]\t" +
                                    gsCloudFieldDefs[ii].Data[jj].Data.ToString() + "\n"
                                    );
                            }

                            RichTextBoxDeviceOptr.AppendText(CtrlString.LF);
                        }
                    }
                }
            }

            // The serial number is given for both of the first two arguments, as on the failure
            // path.
            nodeCtrl.RuleSetCtrl.CheckData(
                nodeCtrl.DeviceCtrl.SerialNumber,
                nodeCtrl.DeviceCtrl.SerialNumber,
                nodeCtrl.DeviceCtrl.DayLightSaving,
                nodeCtrl.DeviceCtrl.ChannelSet,
                gsCloudFieldDefs
                );

            ButtonRetrieveData.Enabled = true;
        }

        /// <summary>
        /// Rewrites only the Scan column from each row's ChannelProcessor flag, leaving the other
        /// cells and row order as they are, so flag changes made elsewhere show without rebuilding
        /// the grid.
        /// </summary>
        public void ConditionalRuleChanged() {
            ChannelProcessor cnl;

            for (int ii = 0; ii < DataGridViewChannel.Rows.Count; ii++) {
                cnl = DataGridViewChannel.Rows[ii].Tag as ChannelProcessor;

                if (cnl.IsFlagSet) {
                    DataGridViewChannel[ColScan.Index, ii].Value = "Yes";
                }
                else {
                    DataGridViewChannel[ColScan.Index, ii].Value = string.Empty;
                }
            }

        }
    }
}
