using System.Drawing;
using System.Resources;

namespace ClassLibraryNotification.Properties
{
    /// <summary>The images of Resources.resx; each is the blank placeholder Blank.png.</summary>
    internal class Resources
    {
        private static readonly ResourceManager Manager = new ResourceManager("ClassLibraryNotification.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap DataContainer_MoveLastHS { get { return (Bitmap)Manager.GetObject("DataContainer_MoveLastHS"); } }
        internal static Bitmap DataContainer_MoveNextHS { get { return (Bitmap)Manager.GetObject("DataContainer_MoveNextHS"); } }
        internal static Bitmap DataContainer_MovePreviousHS { get { return (Bitmap)Manager.GetObject("DataContainer_MovePreviousHS"); } }
        internal static Bitmap DataContainer_NewRecordHS { get { return (Bitmap)Manager.GetObject("DataContainer_NewRecordHS"); } }
        internal static Bitmap MoveToFolderHS { get { return (Bitmap)Manager.GetObject("MoveToFolderHS"); } }
        internal static Bitmap ZoomSearch { get { return (Bitmap)Manager.GetObject("ZoomSearch"); } }
        internal static Bitmap alarm_bell { get { return (Bitmap)Manager.GetObject("alarm_bell"); } }
        internal static Bitmap book_addresses { get { return (Bitmap)Manager.GetObject("book_addresses"); } }
        internal static Bitmap delete_16x { get { return (Bitmap)Manager.GetObject("delete_16x"); } }
        internal static Bitmap door_out { get { return (Bitmap)Manager.GetObject("door_out"); } }
        internal static Bitmap download_cloud { get { return (Bitmap)Manager.GetObject("download_cloud"); } }
        internal static Bitmap mail_server_setting { get { return (Bitmap)Manager.GetObject("mail_server_setting"); } }
        internal static Bitmap table_refresh { get { return (Bitmap)Manager.GetObject("table_refresh"); } }
        internal static Bitmap user { get { return (Bitmap)Manager.GetObject("user"); } }
        internal static Bitmap user_add { get { return (Bitmap)Manager.GetObject("user_add"); } }
        internal static Bitmap user_delete { get { return (Bitmap)Manager.GetObject("user_delete"); } }
    }
}
