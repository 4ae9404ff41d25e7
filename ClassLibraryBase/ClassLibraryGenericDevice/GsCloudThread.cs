/*
 * Fetches a device's configuration and its logged data from a cloud service over HTTP on a
 * background thread and reports each job's progress. AddQueue puts a job on a JobQueueThread,
 * which calls Execute for each job in order. Execute dispatches to GetConfig or GetData, and both
 * go through Ask to build the request URL and load the XML answer. Results are written back into
 * the job: the time zone and a ChannelProcessorSet, or a list of fields with their records. Status
 * events go through Post, which puts them on the parent control's thread when it has a handle.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;
using ClassLibraryCloudProcessors;
using ClassLibraryGenericDataBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// Runs cloud jobs in order on a background thread until a Stop job: a config job asks the
    /// cloud service (setting CloudServiceUrl) for the device's time zone and channels, a data
    /// job for the records of the asked channels in the asked span. Each job reports Started,
    /// then Finished or Failed; the events come on the thread that made the parent control.
    /// </summary>
    public class GsCloudThread
    {
        private readonly Control ParentCtrl;
        private readonly JobQueueThread<ThreadJobControl> Worker;

        public event EventHandler OnThreadTerminated;
        public event EventHandler<ThreadResultControl> OnMessageAvailable;
        public event EventHandler<ThreadResultControl> OnJobStatusAvailable;

        public GsCloudThread(object ParentCtrl)
        {
            // A parent that is not a Control leaves ParentCtrl null, and then Post raises every
            // event on the worker thread.
            this.ParentCtrl = ParentCtrl as Control;
            // The window handle lets the events reach this thread also when the parent is never shown.
            if (this.ParentCtrl != null && !this.ParentCtrl.IsHandleCreated)
                this.ParentCtrl.Handle.ToString();
            Worker = new JobQueueThread<ThreadJobControl>(Execute, () => JobQueueThread<ThreadJobControl>.Post(this.ParentCtrl, () => OnThreadTerminated?.Invoke(this, EventArgs.Empty)));
        }

        public void AddQueue(ThreadJobControl Job)
        {
            Worker.Add(Job);
            // Start does nothing while the thread runs, so this call only starts a thread for the
            // first job or after a Stop job has ended the earlier thread. Jobs queued after a Stop
            // job stay in the queue until a thread is started again.
            Worker.Start();
        }

        private void Report(ThreadJobControl Job, ThreadJobStatusType Status, string Message)
        {
            // The text joins the job type, the status and the detail, for example "GetDeviceInfo
            // Started" followed by the serial number.
            ThreadResultControl Result = new ThreadResultControl(Job, Status, Job.JobToDo + " " + Status + " " + Message);
            JobQueueThread<ThreadJobControl>.Post(ParentCtrl, () =>
            {
                OnMessageAvailable?.Invoke(this, Result);
                OnJobStatusAvailable?.Invoke(this, Result);
            });
        }

        private void Execute(ThreadJobControl Job)
        {
            if (Job.JobToDo == ThreadJobType.Stop)
            {
                // Cancelling ends the worker loop before it takes another job. The Stop job itself
                // gets no status report.
                Worker.Stop();
                return;
            }
            Report(Job, ThreadJobStatusType.Started, Job.ConnectInfo.CloudInfo.SerialNumber);
            try
            {
                // Any job type other than GetDeviceInfo is handled as a data request.
                if (Job.JobToDo == ThreadJobType.GetDeviceInfo)
                    GetConfig(Job);
                else
                    GetData(Job);
                Report(Job, ThreadJobStatusType.Finished, string.Empty);
            }
            catch (Exception Ex)
            {
                // Any exception, whether from the network, the XML or a number parse, becomes a
                // Failed report with its message, and the thread goes on to the next job.
                Report(Job, ThreadJobStatusType.Failed, Ex.Message);
            }
        }

        private static XmlElement Ask(ThreadJobControl Job, string Query)
        {
            CloudInfoType Cloud = Job.ConnectInfo.CloudInfo;
            // Trailing slashes of the setting are trimmed so the path joins with exactly one '/'.
            // The serial number and API key are escaped because they go into the query string.
            HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["CloudServiceUrl"].TrimEnd('/') + Query
                + "&serial=" + Uri.EscapeDataString(Cloud.SerialNumber) + "&apikey=" + Uri.EscapeDataString(Cloud.ApiKey));
            Request.Timeout = 15000;
            using (WebResponse Response = Request.GetResponse())
            {
                XmlDocument Answer = new XmlDocument();
                Answer.Load(Response.GetResponseStream());
                return Answer.DocumentElement;
            }
        }

        private static void GetConfig(ThreadJobControl Job)
        {
            XmlElement Device = Ask(Job, "/config?");
            Job.TimeZoneID = Device.GetAttribute("TimeZoneID");
            // A missing attribute reads as an empty string, which long.Parse rejects, so the job
            // fails instead of running with a zero offset.
            Job.TimeZoneOffsetInMilliSecond = long.Parse(Device.GetAttribute("TimeZoneOffsetInMilliSecond"), CultureInfo.InvariantCulture);
            ChannelProcessorSet Channels = new ChannelProcessorSet();
            foreach (XmlElement Channel in Device.SelectNodes("Channel"))
            {
                Channels.AddChannel(new ChannelProcessor(int.Parse(Channel.GetAttribute("Number"), CultureInfo.InvariantCulture))
                {
                    ChannelName = Channel.GetAttribute("Name"),
                    AliasName = Channel.GetAttribute("Alias"),
                    Unit = Channel.GetAttribute("Unit"),
                    DataTypeString = Channel.GetAttribute("DataType"),
                });
            }
            // The channel set is handed back through JobResultDataTag of the job's data retrieval
            // part.
            Job.DataRetrievalJob.JobResultDataTag = Channels;
        }

        private static void GetData(ThreadJobControl Job)
        {
            ChannelProcessorSet Asked = Job.DataRetrievalJob.JobCondition;
            // Channels are requested by ChannelName, joined with commas. Without a JobCondition
            // the list is empty.
            string Channels = Asked == null ? string.Empty : string.Join(",", Asked.ChannelDefList.Select(Channel => Channel.ChannelName));
            // The span is sent as Unix milliseconds of the UTC start and end.
            XmlElement Data = Ask(Job, "/data?start=" + AccessoryLibrary.EpochMilli(Job.DataRetrievalJob.StartDateTime.ToUniversalTime())
                + "&end=" + AccessoryLibrary.EpochMilli(Job.DataRetrievalJob.EndDateTime.ToUniversalTime())
                + "&channels=" + Uri.EscapeDataString(Channels));

            DateTime Epoch = new DateTime(1970, 1, 1);
            List<GsCloudFieldDef> Fields = new List<GsCloudFieldDef>();
            foreach (XmlElement Field in Data.SelectNodes("Field"))
            {
                GsCloudFieldDef FieldDef = new GsCloudFieldDef { FieldId = Field.GetAttribute("Id"), FieldName = Field.GetAttribute("Name") };
                foreach (XmlElement Record in Field.SelectNodes("Record"))
                {
                    long EpochMilli = long.Parse(Record.GetAttribute("EpochMilli"), CultureInfo.InvariantCulture);
                    // StandardTime shifts the UTC instant by Job.TimeZoneOffsetInMilliSecond,
                    // which GetConfig sets. For example, EpochMilli 0 with an offset of -18000000
                    // gives 1969-12-31 19:00.
                    FieldDef.Data.Add(new GsCloudDataRecord
                    {
                        EpochMilli = EpochMilli,
                        LocalTime = DateTime.ParseExact(Record.GetAttribute("LocalTime"), "s", CultureInfo.InvariantCulture),
                        StandardTime = Epoch.AddMilliseconds(EpochMilli + Job.TimeZoneOffsetInMilliSecond),
                        Data = double.Parse(Record.GetAttribute("Value"), CultureInfo.InvariantCulture),
                    });
                }
                // Sorts the records newest first: the comparison compares the second record with
                // the first, which gives descending EpochMilli.
                FieldDef.Data.Sort((Newer, Older) => Older.EpochMilli.CompareTo(Newer.EpochMilli));
                Fields.Add(FieldDef);
            }
            Job.DataRetrievalJob.JobResultDataTag = Fields;
        }
    }
}
