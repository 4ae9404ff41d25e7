/*
 * Appends timestamped lines to a per-day text log kept in a log folder under the user's personal
 * folder. WriteLine takes the static mutex, then calls OpenFile when no file is open or the
 * calendar date has changed since the last open, so the first message of a new day moves writing
 * to a file named with that date. OpenFile closes any previous writer first and raises OnOpenFile
 * with the new path. The writer, date tag and file name are static state shared by all callers,
 * and the mutex serializes writes.
 */
using ClassLibraryBase;
using System;
using System.IO;
using System.Threading;

namespace ClassLibraryNotification
{
    public class LogFileEvent : EventArgs
    {
        public string FileName { get; private set; }
        public LogFileEvent(string FileName)
        {
            this.FileName = FileName;
        }
    }

    public class LogFile
    {
        static StreamWriter FileHandle = null;
        static DateTime FileDateTag = DateTime.Now.Date;
        static string LogFileName = string.Empty;
        static Mutex MutexFileOP = new Mutex();

        public static string GetLogFolder()
        {
            string FolderName = Path.Combine(DirectoryFunc.GetProjectFolder(Environment.SpecialFolder.Personal, NtfTreeNodeType.RootFolder.ToString(), true), NtfTreeNodeType.Log.ToString());
            DirectoryFunc.CheckFolderExists(FolderName);
            return FolderName;
        }
        static string GetFileName(string FolderName, DateTime FileDate)
        {
            string FileName = RegistryLibrary.ProjectNameReg + "_" + FileDate.ToString(AccessoryLibrary.FormatDiagnosticFileNameTimeTag, AccessoryLibrary.CultureInfoCtrl) + ".TXT";
            FileName = Path.Combine(FolderName, FileName);
            return FileName;
        }
        public static event EventHandler<LogFileEvent> OnOpenFile;
        /// <summary>
        /// Any failure while opening leaves FileHandle null. The next WriteLine then throws inside
        /// its own try and the message is dropped silently, and a fresh open is tried on the
        /// following call.
        /// </summary>
        static void OpenFile()
        {
            CloseFile();
            try
            {
                FileDateTag = DateTime.Now.Date;
                string FolderName = GetLogFolder();
                if(DirectoryFunc.CheckFolderExists(FolderName))
                {
                    LogFileName = GetFileName(FolderName, FileDateTag);
                    // The file is opened in append mode, so reopening on the same date, such as
                    // after CloseFile, continues the existing file instead of overwriting it.
                    FileHandle = new StreamWriter(LogFileName, true);
                    if(OnOpenFile != null)
                    {
                        // The event is static, so the sender is null.
                        OnOpenFile(null, new LogFileEvent(LogFileName));
                    }
                }
                else
                {
                    FileHandle = null;
                }
            }
            catch
            {
                CloseFile();
            }
        }
        public static void CloseFile()
        {
            if (FileHandle != null)
            {
                FileHandle.Close();
                FileHandle.Dispose();
                FileHandle = null;
            }
        }
        static DateTime MessageDateTime;
        public static void WriteLine(string Msg = null)
        {
            // WaitOne with no timeout blocks until the mutex is free.
            if(MutexFileOP.WaitOne())
            {
                try
                {
                    MessageDateTime = DateTime.Now;
                    // Example: the last open was on the 4th and a message arrives at 00:00:01 on
                    // the 5th; the dates differ, so a file for the 5th is opened.
                    if (FileHandle == null || MessageDateTime.Date != FileDateTag)
                    {
                        OpenFile();
                    }
                    if (Msg == null)
                    {
                        FileHandle.WriteLine();
                    }
                    else
                    {
                        FileHandle.WriteLine(MessageDateTime.ToString(UtilityFunc.DateTimeFormatCSV) + AccessoryLibrary.CsvSeparator + Msg);
                    }
                    // Flushing after each line pushes it to the file before the mutex is released.
                    FileHandle.Flush();
                }
                catch
                {
                }
                finally
                {
                    MutexFileOP.ReleaseMutex();
                }
            }
        }
    }
}
