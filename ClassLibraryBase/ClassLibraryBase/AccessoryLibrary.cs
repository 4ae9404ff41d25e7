using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    public class AccessoryLibrary
    {
        public static readonly string CsvSeparator = ",";
        public static readonly CultureInfo CultureInfoCtrl = CultureInfo.InvariantCulture;
        public static readonly string FormatDiagnosticFileNameTimeTag = "yyyyMMdd";

        private static AsciiIniControl _SystemIniCtrl;

        /// <summary>
        /// The program's own settings file in the user settings folder. It was loaded from a
        /// file, so every push is written through to disk.
        /// </summary>
        public static AsciiIniControl SystemIniCtrl
        {
            get
            {
                if (_SystemIniCtrl == null)
                {
                    string Folder = DirectoryFunc.GetProjectUserIniFolder("System", true);
                    _SystemIniCtrl = new AsciiIniControl(Path.Combine(Folder, RegistryLibrary.ProjectNameReg + ".INI"));
                }
                return _SystemIniCtrl;
            }
        }

        public static string MainProgramVersion
        {
            get { return RegistryLibrary.Program.GetName().Version.ToString(); }
        }

        public static void ShowException(Exception Ex)
        {
            MessageBox.Show(Ex.Message, Ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Milliseconds from 1970-01-01 00:00 to the given clock reading, as it reads.</summary>
        public static long EpochMilli(DateTime Time)
        {
            return (long)(Time - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        public static void ChangeControlEnabledState(Control Ctrl, bool Enabled)
        {
            Ctrl.Enabled = Enabled;
        }
    }
}
