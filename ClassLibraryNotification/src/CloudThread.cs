/*
 * Adds nothing to GsCloudThread; its constructor just hands the parent control to the base class.
 */
using ClassLibraryGenericDevice;

namespace ClassLibraryNotification
{
    public class CloudThread : GsCloudThread
    {
        public CloudThread(object ParentCtrl)
            : base(ParentCtrl)
        { }
    }
}
