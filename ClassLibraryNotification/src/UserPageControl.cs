using System.ComponentModel;

namespace ClassLibraryNotification
{
    /// <summary>MainForm's user page: the address book of the User node.</summary>
    [ToolboxItem(true)]
    public class UserPageControl : UserInfoSetControl
    {
        public void NodeCtrl_to_GUI()
        {
            SetUserInfoSet(CommonNodeArea.UserNodeCtrl.UserSetCtrl.UserSet);
        }

        /// <summary>Writes the page back into the user set and flags the User node when the page was edited.</summary>
        public void GUI_to_NodeCtrl()
        {
            GetUserInfoSet(CommonNodeArea.UserNodeCtrl.UserSetCtrl.UserSet);
            if (IsModified)
                CommonNodeArea.UserNodeCtrl.IsModified = true;
        }
    }
}
