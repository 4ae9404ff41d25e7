/*
 * Windows form that drives its embedded CloudDevice control: GetConfig and RetrieveData each build
 * one job from their arguments, queue it, and then queue a Stop job right behind it. Job status
 * results from the control are re-raised to this form's own OnJobStatusAvailable subscribers, with
 * the form as sender, while plain messages from the control are ignored. When the control reports
 * that its thread has terminated, the form calls EnableCloseWindowTimer.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;
using System;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    public partial class FrmCloud : FormBase
    {
        public NotifyTreeNodeControl NodeCtrl { get; private set; }

        public FrmCloud()
            : base()
        {
            this.InitializeComponent();
        }

        public void GetConfig(ConnectInfoType ConnectInfo, bool IsAuto = false)
        {
            this.Show();

            // An automatic config request still shows the form but pushes it behind other windows.
            if (IsAuto == true)
            {
                this.SendToBack();
            }

            ThreadJobControl ConfigJob = new ThreadJobControl(ThreadJobType.GetDeviceInfo);
            ConfigJob.ConnectInfo = ConnectInfo;

            CloudDeviceCtrl.AddQueue(ConfigJob);
            // Every request in this form is followed by its own Stop job in the queue.
            CloudDeviceCtrl.AddQueue(new ThreadJobControl(ThreadJobType.Stop));
        }

        public void RetrieveData(
                        ConnectInfoType ConnectInfo,
                        DateTime StartLocalTime,
                        DateTime EndLocalTime,
                        long TimeZoneOffsetInMilliSecond,
                        ChannelProcessorSet ChnlSet,
                        bool IsAuto)
        {
            // Unlike GetConfig, an automatic retrieval never calls Show, so the form is only
            // visible if it already was.
            if (IsAuto == false)
            {
                this.Show();
            }

            ThreadJobControl DataJob = new ThreadJobControl(ThreadJobType.RetrieveData);

            DataJob.ConnectInfo = ConnectInfo;
            DataJob.DataRetrievalJob.EndDateTime = EndLocalTime;
            DataJob.DataRetrievalJob.StartDateTime = StartLocalTime;
            // The offset is passed through unchanged in milliseconds; for UTC+2 a caller would
            // pass 2 × 3600 × 1000 = 7200000.
            DataJob.TimeZoneOffsetInMilliSecond = TimeZoneOffsetInMilliSecond;
            DataJob.DataRetrievalJob.JobCondition = ChnlSet;

            CloudDeviceCtrl.AddQueue(DataJob);
            CloudDeviceCtrl.AddQueue(new ThreadJobControl(ThreadJobType.Stop));
        }

        public ThreadJobType JobType { get; private set; }
        public ThreadJobStatusType JobStatus { get; private set; }
        public event EventHandler<ThreadResultControl> OnJobStatusAvailable;

        private void CloudDeviceCtrl_OnThreadTerminated(object sender, EventArgs e)
        {
            this.EnableCloseWindowTimer();
        }

        /// <summary>
        /// Messages from the control are deliberately left unhandled here.
        /// </summary>
        private void CloudDeviceCtrl_OnMessageAvailable(object sender, ThreadResultControl e)
        { }

        private void CloudDeviceCtrl_OnJobStatusAvailable(object sender, ThreadResultControl e)
        {
            // The null check keeps the relay harmless when nobody has subscribed.
            if (this.OnJobStatusAvailable != null)
            { this.OnJobStatusAvailable(this, e); }
        }
    }
}
