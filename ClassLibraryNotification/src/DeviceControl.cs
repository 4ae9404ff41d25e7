/*
 * Keeps one cloud device's settings and channel list, saves them to and loads them from an XML
 * file derived from FullPath, and runs two background cloud jobs through FrmCloud: reading the
 * device configuration and fetching recent data. Each job reports back through
 * FrmCloudCtrl_OnJobStatusAvailable. On a finished config job the handler merges the reported
 * channels into ChannelSet. On a finished data job it records the newest record time. For either
 * job's result, success or failure, it then arms a Windows Forms timer, and that timer's tick
 * raises the matching public success or failure event. Connection details go out to FrmCloud
 * through GetConnectInfo and come back from a loaded file through SetConnectInfo.
 */
namespace ClassLibraryNotification {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    using ClassLibraryBase;
    using ClassLibraryCloudProcessors;
    using ClassLibraryGenericDataBase;
    using ClassLibraryGenericDevice;

    public class DeviceControl {
        public event EventHandler<ThreadResultControl> OnConfigRetrieved;
        public event EventHandler      OnConfigRetrievalFailed;
        /// <summary>
        /// Replaced by a new timer each time a config job finishes or fails, so it only refers to
        /// the latest one; the tick handler works on the timer passed as sender rather than on this
        /// field.
        /// </summary>
        private Timer                  TimerUpdateChannelTable;

        public event EventHandler<ThreadResultControl> OnDataRetrieved;
        public event EventHandler                      OnDataRetrievalFailed;
        /// <summary>
        /// Same pattern as TimerUpdateChannelTable, but for data retrieval results; a new timer is
        /// created per finished or failed data job.
        /// </summary>
        private Timer                            TimerGsDataRetrieved;

        /// <summary>
        /// LoadFromXML passes each property's current value as the second argument of GetItemValue,
        /// so the values set here (poll every 15 minutes, polling on, cloud device) are what those
        /// calls receive when a file is loaded. LastConnected is left at its Int64 default of 0.
        /// </summary>
        public DeviceControl(ModelType ModelType, String FullPath) {
            this.ModelType   = ModelType;
            this.FullPath    = FullPath;
            this.SerialNumber = String.Empty;
            this.ApiKey      = String.Empty;
            this.DayLightSaving = false;
            this.IsCloudDevice = true;
            this.ExecPoll = true;
            this.SpanToPoll = 15; // i.e. 15 minute span
            this.LastRecUtc = 0;
            this.TimeZoneID = String.Empty;
            this.TimeZoneOffsetInMilliSecond = 0;
            this.ChannelSet = new ChannelProcessorSet();
        }

        public ModelType      ModelType   { get; private set; }
        public String         FullPath    { get; private set; }
        public String         SerialNumber { get; set; }
        public String         ApiKey      { get; set; }
        public Boolean        DayLightSaving { get; set; }
        public Boolean        IsCloudDevice { get; set; }
        public String         TimeZoneID  { get; set; }
        public Int64          TimeZoneOffsetInMilliSecond { get; set; }
        public ChannelProcessorSet ChannelSet { get; private set; }
        public Int32          SpanToPoll   { get; set; }
        public Boolean        ExecPoll     { get; set; }
        public Int64          LastConnected { get; set; }
        public Int64          LastRecUtc   { get; set; }

        /// <summary>
        /// A new FrmCloud is created for every call and the shared handler is subscribed before the
        /// job starts. The result arrives later as a GetDeviceInfo job in
        /// FrmCloudCtrl_OnJobStatusAvailable, not as a return value.
        /// </summary>
        public void GetConfig() {
            FrmCloud CloudControl = new FrmCloud();
            CloudControl.OnJobStatusAvailable += FrmCloudCtrl_OnJobStatusAvailable;
            //--
            CloudControl.GetConfig(this.GetConnectInfo(), false);
        }

        /// <summary>
        /// Requests data for a window ending 2 minutes after the current local time. Example:
        /// DurationInMinute 30 (or -30) at 10:00 gives 09:30 to 10:02. The time zone offset sent is
        /// whatever the last config result or LoadFromXML stored, or 0 if neither has run.
        /// </summary>
        public void RetrieveData(Int32 DurationInMinute, ChannelProcessorSet ChnlSet, Boolean IsAuto) {
            FrmCloud     GsCloud = new FrmCloud();

            GsCloud.OnJobStatusAvailable += FrmCloudCtrl_OnJobStatusAvailable;
            //--
            DurationInMinute = System.Math.Abs(DurationInMinute);        // to ensure DurationInMinute is positive
            DateTime CurrLocalTime = DateTime.Now;
            GsCloud.RetrieveData(this.GetConnectInfo(),
                                 CurrLocalTime.AddMinutes(-DurationInMinute),
                                 CurrLocalTime.AddMinutes(2),
                                 this.TimeZoneOffsetInMilliSecond, ChnlSet, IsAuto);
        }
        /// <summary>
        /// Dispatches on job type, then on status. Started is ignored in both branches. Finished
        /// and Failed both end by arming a timer, so the public events fire on a later timer tick
        /// rather than inside this callback.
        /// </summary>
        private void FrmCloudCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e) {
            switch (e.JobToDo) {
                case ThreadJobType.GetDeviceInfo: // download device config
                    switch (e.JobStatus) {
                        case ThreadJobStatusType.Started:
                            break;
                        case ThreadJobStatusType.Finished:
                            // The device's time zone is cached here; RetrieveData and SaveToXML
                            // later use these two values.
                            this.TimeZoneID = e.JobCtrl.TimeZoneID;
                            this.TimeZoneOffsetInMilliSecond = e.JobCtrl.TimeZoneOffsetInMilliSecond;

                            ChannelProcessorSet          JobChannels = e.JobCtrl.DataRetrievalJob.JobResultDataTag as ChannelProcessorSet;
                            ChannelProcessorSet          ThisChannelSet = this.ChannelSet;

                            // First pass matches channels by ChannelNumber, not by position. An
                            // unknown number adds the job's channel object itself. A known number
                            // updates only the five descriptive fields, so the local channel's
                            // flag (the checked state saved as ChnlChecked) survives a config
                            // refresh.
                            for (Int32 index = 0; index < JobChannels.Count; ++index) {
                                ChannelProcessor            JobChannel = JobChannels.GetChannelBySequence(index);

                                // TableName is forced to the channel name before the merge, so
                                // both added and updated channels end up with TableName equal to
                                // ChannelName.
                                JobChannel.TableName = JobChannel.ChannelName;

                                ChannelProcessor            ThisChannel = ThisChannelSet.GetChannelByNumber(JobChannel.ChannelNumber);

                                if (ThisChannel == null) {
                                    ThisChannelSet.AddChannel(JobChannel);
                                }
                                else {
                                    ThisChannel.TableName = JobChannel.TableName;
                                    ThisChannel.ChannelName = JobChannel.ChannelName;
                                    ThisChannel.AliasName = JobChannel.AliasName;
                                    ThisChannel.Unit = JobChannel.Unit;
                                    ThisChannel.DataTypeString = JobChannel.DataTypeString;
                                }
                            }

                            // Second pass: any local channel whose number the device no longer
                            // reports is dropped from ChannelSet. It runs from the end, so a removal
                            // does not move the next channel into the index just checked.
                            for (Int32 index = ThisChannelSet.Count - 1; index >= 0; --index) {
                                ChannelProcessor ThisChannel = ThisChannelSet.GetChannelBySequence(index);
                                ChannelProcessor JobChannel = JobChannels.GetChannelByNumber(ThisChannel.ChannelNumber);

                                if (JobChannel == null) {
                                    // Job device does not have this channel anymore
                                    // remove this channel from ChannelSet
                                    ThisChannelSet.RemoveChannel(ThisChannel);
                                }
                            }

                            // Stored as epoch milliseconds of the local clock; SaveToXML persists
                            // it under LastConnected.
                            this.LastConnected = AccessoryLibrary.EpochMilli(DateTime.Now);
                            //-- waiting for UI refreshing complete
                            TimerUpdateChannelTable = new System.Windows.Forms.Timer();
                            // A non-null Tag marks success: the tick handler checks for a
                            // ThreadResultControl in Tag to choose between OnConfigRetrieved and
                            // OnConfigRetrievalFailed.
                            TimerUpdateChannelTable.Tag = e;
                            TimerUpdateChannelTable.Tick += TimerUpdateChannelTable_Tick;
                            TimerUpdateChannelTable.Enabled = true;
                            break;
                        case ThreadJobStatusType.Failed:
                            TimerUpdateChannelTable = new System.Windows.Forms.Timer();
                            // A null Tag is how the tick handler recognises a failed job.
                            TimerUpdateChannelTable.Tag = null;
                            TimerUpdateChannelTable.Tick += TimerUpdateChannelTable_Tick;
                            TimerUpdateChannelTable.Enabled = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case ThreadJobType.RetrieveData: // download device historic data
                    switch (e.JobStatus) {
                        case ThreadJobStatusType.Started:
                            break;
                        case ThreadJobStatusType.Finished: {
                                 // Only Data[0] of each field is read, and the largest of those
                                 // timestamps across all fields is kept. Example: fields whose
                                 // first entries are 1000 and 1500, plus one empty field, give
                                 // 1500. If every field is empty, LastRecUtc is overwritten with
                                 // 0.
                                 List<GsCloudFieldDef>        JobContainer = e.JobCtrl.DataRetrievalJob.JobResultDataTag as List<GsCloudFieldDef>;
                                 Int64                       LastRecordUtc = 0;

                                 for (Int32 FieldIndex = 0; FieldIndex < JobContainer.Count; FieldIndex++) {
                                     if (JobContainer[FieldIndex].Data.Count > 0) {
                                         LastRecordUtc = System.Math.Max(LastRecordUtc, JobContainer[FieldIndex].Data[0].EpochMilli);
                                     }
                                 }

                                 this.LastRecUtc = LastRecordUtc;
                                 this.LastConnected = AccessoryLibrary.EpochMilli(DateTime.Now);
                                 //-- waiting for UI refreshing complete
                                 TimerGsDataRetrieved = new System.Windows.Forms.Timer();
                                 // As with the config timer, Tag = e signals success to
                                 // TimerGsDataRetrieved_Tick and a null Tag signals failure.
                                 TimerGsDataRetrieved.Tag = e;
                                 TimerGsDataRetrieved.Tick += TimerGsDataRetrieved_Tick;
                                 TimerGsDataRetrieved.Enabled = true;
                             }
                             break;
                        case ThreadJobStatusType.Failed:
                            TimerGsDataRetrieved = new System.Windows.Forms.Timer();
                            TimerGsDataRetrieved.Tag = null;
                            TimerGsDataRetrieved.Tick += TimerGsDataRetrieved_Tick;
                            TimerGsDataRetrieved.Enabled = true;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The timer that ticked is disabled first, and its Tag read, so the event fires once per
        /// armed timer even when a later result has armed the next one. A Windows Forms timer
        /// ticks on the UI thread, so subscribers may touch controls.
        /// </summary>
        private void TimerUpdateChannelTable_Tick(Object sender, EventArgs e) {
            Timer TimerTicked = sender as Timer;
            TimerTicked.Enabled = false;

            if (TimerTicked.Tag is ThreadResultControl) {
                if (OnConfigRetrieved != null) {
                    OnConfigRetrieved(this, TimerTicked.Tag as ThreadResultControl);
                }
            }
            else {
                if (OnConfigRetrievalFailed != null) {
                    // The failure event carries the tick's EventArgs, not any job details, because
                    // a failed job stores nothing in Tag.
                    OnConfigRetrievalFailed(this, e);
                }
            }
        }

        /// <summary>
        /// Mirrors TimerUpdateChannelTable_Tick for data jobs: it disables the sender timer, then
        /// raises OnDataRetrieved with the stored result, or OnDataRetrievalFailed when Tag holds
        /// no ThreadResultControl.
        /// </summary>
        private void TimerGsDataRetrieved_Tick(Object sender, EventArgs e) {
            Timer TimerTicked = sender as Timer;
            TimerTicked.Enabled = false;

            if (TimerTicked.Tag is ThreadResultControl) {
                if (OnDataRetrieved != null) {
                    OnDataRetrieved(this, TimerTicked.Tag as ThreadResultControl);
                }
            }
            else {
                if (OnDataRetrievalFailed != null) {
                    OnDataRetrievalFailed(this, e);
                }
            }
        }

        /// <summary>
        /// Builds a new object on each call, carrying only the API key, serial number and
        /// daylight-saving flag. Both job methods and SaveToXML call this, so changes to those
        /// properties take effect on the next job or save.
        /// </summary>
        public ConnectInfoType GetConnectInfo() {
            // From this object to ConnectInfoType
            ConnectInfoType ConnectInfo = new ConnectInfoType(CloudType.GsCloud);

            ConnectInfo.CloudInfo.ApiKey = this.ApiKey;
            ConnectInfo.CloudInfo.SerialNumber = this.SerialNumber;
            ConnectInfo.CloudInfo.DayLightSaving = this.DayLightSaving;

            return ConnectInfo;
        }

        /// <summary>
        /// The inverse of GetConnectInfo, copying the same three fields; LoadFromXML uses it after
        /// reading the Connection node.
        /// </summary>
        public void SetConnectInfo(ConnectInfoType ConnectInfo) {
            // From ConnectInfoType to this object
            this.ApiKey = ConnectInfo.CloudInfo.ApiKey;
            this.SerialNumber = ConnectInfo.CloudInfo.SerialNumber;
            this.DayLightSaving = ConnectInfo.CloudInfo.DayLightSaving;
        }

        /// <summary>
        /// Returns without changing anything if the file is missing, cannot be read, or has no
        /// Device node. Past those checks, each scalar is read with the current property value
        /// passed as the second argument of GetItemValue.
        /// </summary>
        public void LoadFromXML() {
            String FileName = UtilityFunc.GetDeviceXmlFileName(this.FullPath);

            if (!File.Exists(FileName)) return;

            XmlControl  XmlCtrl = XmlControl.ReadXmlFile(FileName);

            if (XmlCtrl == null) return;

            XmlNode     Node1stLevel = XmlCtrl.Search(null, XmlTag.Device, true);

            if (Node1stLevel == null) return;

            XmlNode     NodeModel = XmlCtrl.Search(Node1stLevel, XmlTag.Model, true);
            String      sTemp = XmlControlBase.GetItemValue(NodeModel);
            ModelType   ModelType = ModelType.GS_Cloud;
            Enum.TryParse<ModelType>(sTemp, out ModelType);

            this.SerialNumber = XmlControlBase.GetItemValue(XmlCtrl.Search(Node1stLevel, XmlTag.SerialNumber, true));
            this.IsCloudDevice = XmlControlBase.GetItemValue(XmlCtrl.Search(Node1stLevel, XmlTag.IsCloudDevice, true), this.IsCloudDevice);
            this.ExecPoll = XmlControlBase.GetItemValue(XmlCtrl.Search(Node1stLevel, XmlTag.ExecPoll, true), this.ExecPoll);
            this.SpanToPoll = XmlControlBase.GetItemValue(XmlCtrl.Search(Node1stLevel, XmlTag.SpanToPoll, true), this.SpanToPoll);
            this.TimeZoneID = XmlControlBase.GetItemValue(XmlCtrl.Search(Node1stLevel, XmlTag.TimeZoneID, true), this.TimeZoneID);
            this.TimeZoneOffsetInMilliSecond = XmlControlBase.GetItemValue(XmlCtrl.Search(Node1stLevel, XmlTag.TimeZoneOffsetInMilliSecond, true), this.TimeZoneOffsetInMilliSecond);

            this.LastConnected = XmlControlBase.GetItemValue(XmlCtrl.Search(Node1stLevel, XmlTag.LastConnected, true), this.LastConnected);
            this.LastRecUtc = XmlControlBase.GetItemValue(XmlCtrl.Search(Node1stLevel, XmlTag.LastRecUtc, true), this.LastRecUtc);

            //--
            XmlNode     NodeConnection = XmlCtrl.UpdateXmlElement(Node1stLevel, XmlTag.Connection, null);
            ConnectInfoType  ConnInfo = new ConnectInfoType(ConnectType.Cloud);

            ConnInfo.PopConnectInfo(XmlCtrl, NodeConnection);
            this.SetConnectInfo(ConnInfo);

            //--
            this.ChannelSet.Clear();

            XmlNode     NodeChannelSet = XmlCtrl.UpdateXmlElement(Node1stLevel, XmlTag.ChannelSet, null);

            // Walks the direct children of the ChannelSet node in document order. Children whose
            // element name does not parse to ChnlInfo are skipped.
            for (XmlNode NodeChnlInfo = NodeChannelSet.FirstChild; NodeChnlInfo != null; NodeChnlInfo = NodeChnlInfo.NextSibling) {
                XmlTag          XmlTag = XmlTag.None;
                Enum.TryParse<XmlTag>(NodeChnlInfo.Name, out XmlTag);
                if (XmlTag != XmlTag.ChnlInfo) continue;

                // -1 is passed as the fallback, and any negative result skips the entry, so a
                // channel entry without a usable non-negative number is not loaded.
                Int32               ChannelNumber = XmlControlBase.GetItemValue(XmlCtrl.Search(NodeChnlInfo, XmlTag.ChnlNumber, true), -1);

                if (ChannelNumber < 0) continue;

                ChannelProcessor    ChannelProcessor = new ChannelProcessor(ChannelNumber);

                ChannelProcessor.TableName = XmlControlBase.GetItemValue(XmlCtrl.Search(NodeChnlInfo, XmlTag.TableName, true), ChannelProcessor.TableName);

                ChannelProcessor.ChannelName = XmlControlBase.GetItemValue(XmlCtrl.Search(NodeChnlInfo, XmlTag.ChnlName, true), ChannelProcessor.ChannelName);

                ChannelProcessor.AliasName = XmlControlBase.GetItemValue(XmlCtrl.Search(NodeChnlInfo, XmlTag.ChnlAlias, true), ChannelProcessor.AliasName);

                ChannelProcessor.Unit = XmlControlBase.GetItemValue(XmlCtrl.Search(NodeChnlInfo, XmlTag.ChnlUnit, true), ChannelProcessor.Unit);

                ChannelProcessor.DataTypeString = XmlControlBase.GetItemValue(XmlCtrl.Search(NodeChnlInfo, XmlTag.ChnlDataType, true), ChannelProcessor.DataTypeString);

                // The saved ChnlChecked value sets or clears the flag explicitly, so the new
                // channel's state matches the file either way.
                if (XmlControlBase.GetItemValue(XmlCtrl.Search(NodeChnlInfo, XmlTag.ChnlChecked, true), ChannelProcessor.IsFlagSet)) {
                    ChannelProcessor.SetFlag();
                }
                else {
                    ChannelProcessor.ResetFlag();
                }

                this.ChannelSet.AddChannel(ChannelProcessor);
            }
        }

        /// <summary>
        /// Builds a new document in memory and writes it to the same file name LoadFromXML reads,
        /// using the same tag layout.
        /// </summary>
        public void SaveToXML() {
            XmlControl      XmlCtrl = new XmlControl(XmlTag.Root);

            XmlNode Node1stLevel = XmlCtrl.AddXmlNode(null, XmlTag.Device, null);
            {
                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.Model,                 this.ModelType);
                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.SerialNumber,          this.SerialNumber);
                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.IsCloudDevice,         this.IsCloudDevice);
                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.ExecPoll,              this.ExecPoll);
                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.SpanToPoll,            this.SpanToPoll);
                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.TimeZoneID,            this.TimeZoneID);
                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.TimeZoneOffsetInMilliSecond, this.TimeZoneOffsetInMilliSecond);

                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.LastConnected,         this.LastConnected);
                XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.LastRecUtc,            this.LastRecUtc);

                XmlNode NodeConnection = XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.Connection, null);
                // The connection block is written from a fresh GetConnectInfo result, so the file
                // holds the three connection fields as they are at save time.
                this.GetConnectInfo().PushConnectInfo(XmlCtrl, NodeConnection);

                XmlNode NodeChannelSet = XmlCtrl.AddXmlNode(Node1stLevel, XmlTag.ChannelSet, null);
                // Channels are written in sequence order, which is the order LoadFromXML reads the
                // ChnlInfo nodes back.
                for (Int32 Seq = 0; Seq < this.ChannelSet.Count; Seq++) {
                    XmlNode NodeChnlInfo = XmlCtrl.AddXmlNode(NodeChannelSet, XmlTag.ChnlInfo,        null);

                    ChannelProcessor Channel = this.ChannelSet.GetChannelBySequence(Seq);

                    XmlCtrl.AddXmlNode(NodeChnlInfo, XmlTag.TableName,       Channel.TableName);
                    XmlCtrl.AddXmlNode(NodeChnlInfo, XmlTag.ChnlNumber,      Channel.ChannelNumber);
                    XmlCtrl.AddXmlNode(NodeChnlInfo, XmlTag.ChnlName,        Channel.ChannelName);
                    XmlCtrl.AddXmlNode(NodeChnlInfo, XmlTag.ChnlAlias,       Channel.AliasName);
                    XmlCtrl.AddXmlNode(NodeChnlInfo, XmlTag.ChnlUnit,        Channel.Unit);
                    XmlCtrl.AddXmlNode(NodeChnlInfo, XmlTag.ChnlDataType,    Channel.DataTypeString);
                    XmlCtrl.AddXmlNode(NodeChnlInfo, XmlTag.ChnlChecked,     Channel.IsFlagSet);
                }
            }

            String FileName = UtilityFunc.GetDeviceXmlFileName(this.FullPath);

            // The file name is derived from FullPath by the same call LoadFromXML uses, so a save
            // followed by a load uses the same file.
            XmlCtrl.WriteToFile(FileName);
        }
    }
}
