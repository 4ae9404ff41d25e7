/*
 * Lets the user pick a recipient's e-mail address from a list or type a new one. SetUserInfoSet
 * loads the address book and fills the combo box. GetUserCtrl then turns the trimmed text back
 * into a recipient. OK is enabled only while the text is not blank. Closing the window other than
 * by a button asks for confirmation and ends with Cancel, while the Cancel button ends with Retry.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using System;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    /// <summary>
    /// The wizard's e-mail page: pick a recipient's address or type a new one. A typed address
    /// that no recipient has gives a new recipient, which the wizard adds to the address book.
    /// </summary>
    public partial class FrmAskMail : FormBase
    {
        /// <summary>
        /// Holds no recipients until SetUserInfoSet replaces it, so a call to GetUserCtrl before
        /// that gives a new recipient.
        /// </summary>
        private UserInfoDataList UserList = new UserInfoDataList();

        protected override void OnWindowsColorToneChanged() { base.OnWindowsColorToneChanged(); NativeDllImport.SyncColor(this); }

        public FrmAskMail()
        {
            InitializeComponent();
            // The prompt is hooked only once the form is shown, and it is removed first so that a
            // repeated Shown event can't attach it twice. Each button handler unhooks it before
            // setting DialogResult, so closing through a button asks nothing.
            this.Shown += (sender, e) => { this.FormClosing -= Frm_FormClosing; this.FormClosing += Frm_FormClosing; };
        }

        private void Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and keeps the wizard open.
            e.Cancel = MessageBox.Show("Are you sure you want to cancel the wizard?", "Cancel Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No;
            // Unhooked after Yes so that no later close of this form asks again.
            if (!e.Cancel) { DialogResult = DialogResult.Cancel; this.FormClosing -= Frm_FormClosing; }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Retry rather than Cancel lets the caller tell this button apart from a confirmed
            // window close, which gives Cancel.
            this.FormClosing -= Frm_FormClosing; DialogResult = DialogResult.Retry;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.FormClosing -= Frm_FormClosing; DialogResult = DialogResult.OK;
        }

        /// <summary>The recipient with the chosen address, or a new one with the typed address.</summary>
        public UserInfoDataControl GetUserCtrl()
        {
            string Address = ComboBoxEmailAddress.Text.Trim();
            UserInfoDataControl User = UserList.Find(q => string.Compare(q.EmailAddress, Address, true) == 0);
            return User ?? new UserInfoDataControl { EmailAddress = Address };
        }

        public void SetUserInfoSet(UserInfoDataList UserList, UserInfoDataControl UserCtrl)
        {
            this.UserList = UserList;
            ComboBoxEmailAddress.Items.Clear();
            foreach (UserInfoDataControl q in UserList)
            {
                // A recipient without an available address is left out of the list but stays in
                // UserList, so typing that address still finds the recipient in GetUserCtrl.
                if (q.IsEmailAvailable) { ComboBoxEmailAddress.Items.Add(q.EmailAddress); }
            }
            // The given recipient's address comes first, then the first listed address; with
            // neither, the box is cleared and OK stays disabled.
            if (UserCtrl != null && UserCtrl.IsEmailAvailable) { ComboBoxEmailAddress.Text = UserCtrl.EmailAddress; }
            else if (ComboBoxEmailAddress.Items.Count > 0) { ComboBoxEmailAddress.SelectedIndex = 0; }
            else { ComboBoxEmailAddress.Text = string.Empty; }
            this.UpdateGUI();
        }

        private void UpdateGUI()
        {
            ButtonOK.Enabled = !string.IsNullOrWhiteSpace(ComboBoxEmailAddress.Text);
        }

        private void ComboBoxEmailAddress_TextChanged(object sender, EventArgs e)
        {
            this.UpdateGUI();
        }
    }
}
