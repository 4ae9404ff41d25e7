using System;
using System.Collections.Generic;
using System.Threading;

namespace ClassLibraryBase
{
    /// <summary>Keeps the program's background threads so that they can all be stopped on exit.</summary>
    public class ThreadManager
    {
        private static readonly Dictionary<Thread, Action> Threads = new Dictionary<Thread, Action>();

        /// <summary>A background thread and how to ask it to stop.</summary>
        public static void AddThreadControl(Thread Worker, Action Stop)
        {
            lock (Threads)
                Threads[Worker] = Stop;
        }

        /// <summary>Asks every running background thread to stop and waits a moment for each.</summary>
        public static void TerminateAllThreadControl(object Sender)
        {
            List<KeyValuePair<Thread, Action>> Running;
            lock (Threads)
            {
                Running = new List<KeyValuePair<Thread, Action>>(Threads);
                Threads.Clear();
            }
            foreach (KeyValuePair<Thread, Action> Worker in Running)
            {
                if (!Worker.Key.IsAlive)
                    continue;
                Worker.Value();
                Worker.Key.Join(2000);
            }
        }
    }
}
