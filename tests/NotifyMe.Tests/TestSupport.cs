using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClassLibraryNotification;

namespace NotifyMe.Tests
{
    /// <summary>Runs test bodies on one long-lived thread, so that every form, timer and handle lives on the thread that pumps it.</summary>
    static class Ui
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            new Thread(() => { foreach (Action Step in Work.GetConsumingEnumerable()) Step(); }) { IsBackground = true }.Start();
        }

        public static void Run(Action Body)
        {
            Exception Failure = null;
            using (ManualResetEventSlim Done = new ManualResetEventSlim())
            {
                Work.Add(() => { try { Body(); } catch (Exception Ex) { Failure = Ex; } finally { Done.Set(); } });
                Done.Wait();
            }
            if (Failure != null)
                throw new Exception(Failure.Message, Failure);
        }

        /// <summary>Pumps the window messages until Done holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> Done, int Milliseconds = 20000)
        {
            Stopwatch Clock = Stopwatch.StartNew();
            while (!Done())
            {
                if (Clock.ElapsedMilliseconds > Milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Clicks the button of the next dialog with this caption, as a user answers a message box.</summary>
        public static void Answer(string Caption, string Button)
        {
            System.Windows.Forms.Timer Watch = new System.Windows.Forms.Timer { Interval = 100 };
            Watch.Tick += (sender, e) =>
            {
                Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(Open => Open.Text == Caption);
                if (Dialog == null)
                    return;
                Watch.Dispose();
                Dialog.Controls.OfType<Button>().First(Choice => Choice.Text == Button).PerformClick();
            };
            Watch.Start();
        }

        /// <summary>A control or value that a form keeps in a private field (of its class or a base class).</summary>
        public static T Field<T>(object Owner, string Name)
        {
            for (Type Class = Owner.GetType(); ; Class = Class.BaseType)
            {
                FieldInfo Found = Class.GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (Found != null)
                    return (T)Found.GetValue(Owner);
            }
        }
    }

    /// <summary>
    /// The stand-ins of stubs/ and Debian's aiosmtpd (a real SMTP server storing each mail in a
    /// maildir), started once on free loopback ports; the settings are pointed at them.
    /// </summary>
    static class TestServices
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        public static string StubData { get; private set; }
        public static string MailDir { get; private set; }
        public static int SmtpPort { get; private set; }
        private static Process Stub, Smtp;

        public static string NewFolder()
        {
            string Folder = Path.Combine(Path.GetTempPath(), "notifyme-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            return Folder;
        }

        public static int FreePort()
        {
            TcpListener Probe = new TcpListener(IPAddress.Loopback, 0);
            Probe.Start();
            int Port = ((IPEndPoint)Probe.LocalEndpoint).Port;
            Probe.Stop();
            return Port;
        }

        private static void WaitForPort(int Port)
        {
            for (int Try = 0; Try < 100; Try++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("nothing listens on port " + Port);
        }

        /// <summary>
        /// Starts the stand-ins on the port of the settings (test.sh writes a free one into the
        /// test assembly's config before the run), with a copy of their data files.
        /// </summary>
        public static void StartStandIns()
        {
            if (Stub != null && !Stub.HasExited)
                return;
            if (StubData == null)
            {
                StubData = NewFolder();
                foreach (string File in Directory.GetFiles(Path.Combine(Root, "stubs", "data")))
                    System.IO.File.Copy(File, Path.Combine(StubData, Path.GetFileName(File)));
            }
            int Port = new Uri(ConfigurationManager.AppSettings["CloudServiceUrl"]).Port;
            Stub = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "stubs", "bin", "Debug", "net48", "Stubs.exe") + "\" " + Port + " \"" + StubData + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            WaitForPort(Port);
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => { if (!Stub.HasExited) Stub.Kill(); };
        }

        /// <summary>Stops the stand-ins, as a service that does not answer; StartStandIns starts them again.</summary>
        public static void StopStandIns()
        {
            Stub.Kill();
            Stub.WaitForExit();
        }

        public static void StartSmtp()
        {
            if (Smtp != null)
                return;
            MailDir = Path.Combine(NewFolder(), "maildir");
            SmtpPort = FreePort();
            Smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + SmtpPort + " -c aiosmtpd.handlers.Mailbox \"" + MailDir + "\"") { UseShellExecute = false });
            WaitForPort(SmtpPort);
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Smtp.Kill();
        }

        /// <summary>The statuses posted to the Twitter stand-in, oldest first.</summary>
        public static string[] Statuses()
        {
            string Posted = Path.Combine(StubData, "statuses.txt");
            return File.Exists(Posted) ? File.ReadAllLines(Posted) : new string[0];
        }

        public static string[] Mails()
        {
            string New = Path.Combine(MailDir, "new");
            return Directory.Exists(New) ? Directory.GetFiles(New).Select(File.ReadAllText).ToArray() : new string[0];
        }
    }
}
