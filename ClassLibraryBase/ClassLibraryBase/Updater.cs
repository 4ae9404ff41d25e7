using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    public class Updater
    {
        /// <summary>
        /// Asks the update service (setting UpdateServiceUrl) for the newest version of the
        /// project and tells the user how it compares with the running one.
        /// </summary>
        public static void CheckUpdate(string ProjectName)
        {
            string Message;
            try
            {
                using (WebClient Client = new WebClient())
                {
                    string Newest = Client.DownloadString(ConfigurationManager.AppSettings["UpdateServiceUrl"] + "?project=" + Uri.EscapeDataString(ProjectName)).Trim();
                    Version Running = new Version(AccessoryLibrary.MainProgramVersion);
                    if (new Version(Newest) > Running)
                        Message = "A newer version " + Newest + " of " + ProjectName + " is available (running " + Running + ").";
                    else
                        Message = ProjectName + " " + Running + " is up to date.";
                }
            }
            catch (Exception Ex)
            {
                Message = "Update check failed: " + Ex.Message;
            }
            MessageBox.Show(Message, "Check Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
