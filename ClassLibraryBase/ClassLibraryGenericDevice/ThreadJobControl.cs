/*
 * Defines the records passed to and from a cloud worker thread. A ThreadJobControl names the job
 * and carries the connection details, the time zone and the span and channels to fetch. A
 * ThreadResultControl wraps that same job object with a status and a message, as event arguments.
 * ConnectInfoType saves and loads only the cloud fields to XML through XmlControlBase. CloudInfo
 * and DataRetrievalJob are get-only objects created with their owner, so callers fill them in
 * place rather than replace them.
 */
using System;
using System.Xml;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;

namespace ClassLibraryGenericDevice
{
    public enum ThreadJobType
    {
        Stop,
        GetDeviceInfo,
        RetrieveData,
    }

    public enum ThreadJobStatusType
    {
        Queued,
        Started,
        Processing,
        Processed,
        Finished,
        Completed,
        Failed,
        ExecFail,
        ExpireFetch,
        Discarded,
    }

    public enum CloudType
    {
        GsCloud,
    }

    public enum ConnectType
    {
        Cloud,
    }

    /// <summary>What the cloud service needs to find a device.</summary>
    public class CloudInfoType
    {
        public string ApiKey { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public bool DayLightSaving { get; set; }
    }

    public class ConnectInfoType
    {
        public ConnectType ConnectType { get; private set; }
        public CloudType CloudType { get; private set; }
        /// <summary>
        /// Created once with the owner; PopConnectInfo writes into this same instance.
        /// </summary>
        public CloudInfoType CloudInfo { get; } = new CloudInfoType();

        /// <summary>
        /// Choosing a cloud type implies a cloud connection, so ConnectType is set to Cloud here.
        /// </summary>
        public ConnectInfoType(CloudType CloudType)
        {
            this.ConnectType = ConnectType.Cloud;
            this.CloudType = CloudType;
        }

        /// <summary>
        /// CloudType is left at its default, the enum's first member GsCloud.
        /// </summary>
        public ConnectInfoType(ConnectType ConnectType)
        {
            this.ConnectType = ConnectType;
        }

        /// <summary>
        /// Only CloudInfo is written; ConnectType and CloudType come from the constructor and are
        /// not saved.
        /// </summary>
        public void PushConnectInfo(XmlControlBase Xml, XmlNode Node)
        {
            Xml.AddXmlNode(Node, "ApiKey", CloudInfo.ApiKey);
            Xml.AddXmlNode(Node, "SerialNumber", CloudInfo.SerialNumber);
            Xml.AddXmlNode(Node, "DayLightSaving", CloudInfo.DayLightSaving);
        }

        /// <summary>
        /// Unlike SenderInfo.PopFromXML, ApiKey and SerialNumber are overwritten with what the
        /// one-argument GetItemValue returns rather than kept. DayLightSaving falls back to false.
        /// </summary>
        public void PopConnectInfo(XmlControlBase Xml, XmlNode Node)
        {
            CloudInfo.ApiKey = XmlControlBase.GetItemValue(Xml.Search(Node, "ApiKey", false));
            CloudInfo.SerialNumber = XmlControlBase.GetItemValue(Xml.Search(Node, "SerialNumber", false));
            CloudInfo.DayLightSaving = XmlControlBase.GetItemValue(Xml.Search(Node, "DayLightSaving", false), false);
        }
    }

    /// <summary>The time span and channels of a data job, and what the job returns.</summary>
    public class DataRetrievalJobType
    {
        /// <summary>Local time of this computer.</summary>
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        /// <summary>The channels asked for; none means every channel.</summary>
        public ChannelProcessorSet JobCondition { get; set; }
        /// <summary>A config job's ChannelProcessorSet, a data job's List of GsCloudFieldDef.</summary>
        public object JobResultDataTag { get; set; }
    }

    /// <summary>One job for a cloud thread.</summary>
    public class ThreadJobControl
    {
        /// <summary>
        /// Fixed at construction, so a job cannot change kind after it is queued.
        /// </summary>
        public ThreadJobType JobToDo { get; private set; }
        public ConnectInfoType ConnectInfo { get; set; }
        public string TimeZoneID { get; set; } = string.Empty;
        /// <summary>The device's standard offset from UTC.</summary>
        public long TimeZoneOffsetInMilliSecond { get; set; }
        /// <summary>
        /// Get-only, so its fields are set in place. The result event carries this same job object,
        /// so a worker can hand back data through JobResultDataTag.
        /// </summary>
        public DataRetrievalJobType DataRetrievalJob { get; } = new DataRetrievalJobType();

        public ThreadJobControl(ThreadJobType JobToDo)
        {
            this.JobToDo = JobToDo;
        }
    }

    public class ThreadResultControl : EventArgs
    {
        public ThreadJobControl JobCtrl { get; private set; }
        /// <summary>
        /// Read through JobCtrl, so a result built with a null job throws NullReferenceException
        /// here.
        /// </summary>
        public ThreadJobType JobToDo { get { return JobCtrl.JobToDo; } }
        public ThreadJobStatusType JobStatus { get; private set; }
        public string MsgString { get; private set; }

        public ThreadResultControl(ThreadJobControl JobCtrl, ThreadJobStatusType JobStatus, string MsgString)
        {
            this.JobCtrl = JobCtrl;
            this.JobStatus = JobStatus;
            this.MsgString = MsgString;
        }
    }
}
