using System;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;

namespace ClassLibraryNotification
{
    /// <summary>
    /// The address book as a dialog, optionally with the Select bar to pick a recipient. Edits
    /// are written back into the list given to SetUserInfoSet when the dialog closes.
    /// </summary>
    public partial class FrmUserEditor : FormBase
    {
        /// <summary>Opens UserInfoSetControl's list methods to this dialog.</summary>
        public class UserSetEditControl : UserInfoSetControl
        {
            public void Set(UserInfoDataList UserInfoSet) { SetUserInfoSet(UserInfoSet); }
            public void Get(UserInfoDataList UserInfoSet) { GetUserInfoSet(UserInfoSet); }
        }

        private UserInfoDataList UserInfoSet;

        protected override void OnWindowsColorToneChanged()
        {
            base.OnWindowsColorToneChanged();
            NativeDllImport.SyncColor(this);
        }

        public FrmUserEditor()
        {
            InitializeComponent();
        }

        public bool SelectUserEnabled
        {
            get { return UserSetEditCtrl.SelectUserEnabled; }
            set { UserSetEditCtrl.SelectUserEnabled = value; }
        }

        public bool IsModified { get { return UserSetEditCtrl.IsModified; } }

        public UserInfoDataControl SelectedUser
        {
            get { return UserSetEditCtrl.SelectedUser; }
            set { UserSetEditCtrl.SelectedUser = value; }
        }

        public void SetUserInfoSet(UserInfoDataList UserInfoSet)
        {
            this.UserInfoSet = UserInfoSet;
            UserSetEditCtrl.Set(UserInfoSet);
        }

        private void FrmUserEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (UserInfoSet != null && IsModified)
                UserSetEditCtrl.Get(UserInfoSet);
        }
    }
}
