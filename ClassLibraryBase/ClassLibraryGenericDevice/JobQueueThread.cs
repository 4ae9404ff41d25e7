using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// A background thread that takes queued jobs in order and hands each to Execute until Stop,
    /// which ends it after the job in hand; Terminated runs on the thread as it ends.
    /// </summary>
    internal class JobQueueThread<TJob>
    {
        private readonly BlockingCollection<TJob> Queue = new BlockingCollection<TJob>();
        private readonly Action<TJob> Execute;
        private readonly Action Terminated;
        private CancellationTokenSource StopRequest;
        private Thread Worker;

        public JobQueueThread(Action<TJob> Execute, Action Terminated)
        {
            this.Execute = Execute;
            this.Terminated = Terminated;
        }

        public bool IsRunning { get { return Worker != null && Worker.IsAlive; } }
        public int Count { get { return Queue.Count; } }

        public void Add(TJob Job)
        {
            Queue.Add(Job);
        }

        public void Start()
        {
            if (IsRunning)
                return;
            StopRequest = new CancellationTokenSource();
            Worker = new Thread(Run) { IsBackground = true, Name = typeof(TJob).Name };
            ThreadManager.AddThreadControl(Worker, Stop);
            Worker.Start(StopRequest.Token);
        }

        public void Stop()
        {
            if (StopRequest != null)
                StopRequest.Cancel();
        }

        private void Run(object Token)
        {
            CancellationToken StopToken = (CancellationToken)Token;
            try
            {
                while (!StopToken.IsCancellationRequested)
                    Execute(Queue.Take(StopToken));
            }
            catch (OperationCanceledException)
            { }
            Terminated();
        }

        /// <summary>Runs Action on the thread that made Ctrl once it has a window, else right here; never on a disposed control.</summary>
        public static void Post(Control Ctrl, Action Action)
        {
            if (Ctrl == null || !Ctrl.IsHandleCreated)
                Action();
            else if (!Ctrl.IsDisposed)
                Ctrl.BeginInvoke(Action);
        }
    }
}
