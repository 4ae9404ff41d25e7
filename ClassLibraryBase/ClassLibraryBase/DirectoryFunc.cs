using System;
using System.IO;

namespace ClassLibraryBase
{
    public class DirectoryFunc
    {
        /// <summary>The project's folder Name under the given special folder, e.g. ~/NotifyMe/RootFolder.</summary>
        public static string GetProjectFolder(Environment.SpecialFolder SpecialFolder, string Name, bool Create)
        {
            string Folder = Path.Combine(Environment.GetFolderPath(SpecialFolder), RegistryLibrary.ProjectNameReg, Name);
            if (Create)
                CheckFolderExists(Folder);
            return Folder;
        }

        /// <summary>The project's settings folder Name under the user's application data.</summary>
        public static string GetProjectUserIniFolder(string Name, bool Create)
        {
            return GetProjectFolder(Environment.SpecialFolder.ApplicationData, Name, Create);
        }

        /// <summary>Creates the folder when it is missing; true when it exists afterwards.</summary>
        public static bool CheckFolderExists(string Folder)
        {
            try
            {
                Directory.CreateDirectory(Folder);
            }
            catch (IOException)
            { }
            catch (UnauthorizedAccessException)
            { }
            return Directory.Exists(Folder);
        }
    }

    public class RegistryLibrary
    {
        /// <summary>The running program's assembly.</summary>
        internal static System.Reflection.Assembly Program
        {
            get { return System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly(); }
        }

        /// <summary>The running program's name.</summary>
        public static string ProjectNameReg
        {
            get { return Program.GetName().Name; }
        }

        /// <summary>The running program's title, or its name when it has none.</summary>
        public static string ProjectTitleReg
        {
            get
            {
                object[] Titles = Program.GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                return Titles.Length > 0 ? ((System.Reflection.AssemblyTitleAttribute)Titles[0]).Title : ProjectNameReg;
            }
        }
    }

    public class CtrlString
    {
        public static readonly string CRLF = "\r\n";
        public static readonly string LF = "\n";
    }
}
