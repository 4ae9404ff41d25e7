using System.Drawing;
using System.Resources;

namespace NotifyMe.Properties
{
    /// <summary>The images of Resources.resx; each is the blank placeholder Blank.png.</summary>
    internal class Resources
    {
        private static readonly ResourceManager Manager = new ResourceManager("NotifyMe.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap network_cloud { get { return (Bitmap)Manager.GetObject("network_cloud"); } }
        internal static Bitmap add { get { return (Bitmap)Manager.GetObject("add"); } }
        internal static Bitmap delete1 { get { return (Bitmap)Manager.GetObject("delete1"); } }
        internal static Bitmap update { get { return (Bitmap)Manager.GetObject("update"); } }
        internal static Bitmap alarm_bell { get { return (Bitmap)Manager.GetObject("alarm_bell"); } }
    }
}
