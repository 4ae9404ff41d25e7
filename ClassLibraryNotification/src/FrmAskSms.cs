/*
 * Final wizard step for picking the SMS recipient, showing that user's provider, phone and e-mail
 * read-only. The caller fills the list through SetUserInfoSet and, after an OK result, reads the
 * choice through GetUserCtrl. Finish returns OK and Back returns Retry. Any other close asks for
 * confirmation first. UpdateGUI keeps the display fields and Finish in step with the current
 * selection.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using System;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    public partial class FrmAskSms : FormBase
    {
        protected override void OnWindowsColorToneChanged() { base.OnWindowsColorToneChanged(); NativeDllImport.SyncColor(this); }

        public FrmAskSms()
        {
            InitializeComponent();
            // The closing prompt is attached only once the form is shown, so closes before that
            // point are not confirmed.
            this.Shown += this.FrmAskSms_Shown;
        }

        private void FrmAskSms_Shown(object sender, EventArgs e)
        {
            this.FormClosing += Frm_FormClosing;
        }

        private void Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = MessageBox.Show("Are you sure you want to cancel the wizard?", "Cancel Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No;
            // After a confirmed cancel the prompt is detached, so later close events from this
            // form do not ask again.
            if (!e.Cancel) { DialogResult = DialogResult.Cancel; this.FormClosing -= Frm_FormClosing; }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.FormClosing -= Frm_FormClosing; DialogResult = DialogResult.Retry;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.FormClosing -= Frm_FormClosing; DialogResult = DialogResult.OK;
        }

        public UserInfoDataControl GetUserCtrl()
        {
            // Returns null when nothing is selected.
            return ComboBoxUserInfoSet.SelectedItem as UserInfoDataControl;
        }

        public void SetUserInfoSet(UserInfoDataList UserList, UserInfoDataControl UserCtrl)
        {
            // The handler is detached while the list is rebuilt so clearing and reselecting do not
            // call UpdateGUI; it is called once explicitly below.
            ComboBoxUserInfoSet.SelectedIndexChanged -= ComboBoxUserInfoSet_SelectedIndexChanged;
            ComboBoxUserInfoSet.Items.Clear();
            int Idx = -1;
            foreach (UserInfoDataControl q in UserList)
            {
                // Only users with SMS available are listed, and Idx becomes 0 once one is added,
                // so the first is preselected by default.
                if (q.IsSmsAvailable) { Idx = 0; ComboBoxUserInfoSet.Items.Add(q); }
            }
            // A matching ID overrides that default. For example, with three listed users and
            // UserCtrl matching the third, Idx ends at 2. With no match the first stays selected.
            if (UserCtrl != null)
            {
                for (int i = 0; i < ComboBoxUserInfoSet.Items.Count; i++)
                {
                    if ((ComboBoxUserInfoSet.Items[i] as UserInfoDataControl).ID == UserCtrl.ID) { Idx = i; break; }
                }
            }
            // Idx is still -1 only when no user qualifies, leaving nothing selected so UpdateGUI
            // blanks the fields and disables Finish.
            if (Idx >= 0) { ComboBoxUserInfoSet.SelectedIndex = Idx; }
            this.UpdateGUI();
            ComboBoxUserInfoSet.SelectedIndexChanged += ComboBoxUserInfoSet_SelectedIndexChanged;
        }

        private void ComboBoxUserInfoSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateGUI();
        }

        private void UpdateGUI()
        {
            UserInfoDataControl UserCtrl = this.GetUserCtrl();
            if (UserCtrl != null)
            {
                this.MaskedTextBoxSmsProvider.Text = UserCtrl.SmsProviderID;
                this.MaskedTextBoxSmsPhone.Text = UserCtrl.SmsPhone;
                this.MaskedTextBoxSmsEmail.Text = UserCtrl.SmsEmail;
                ButtonOK.Enabled = UserCtrl.IsSmsAvailable;
            }
            else
            {
                this.MaskedTextBoxSmsProvider.Text = string.Empty;
                this.MaskedTextBoxSmsPhone.Text = string.Empty;
                this.MaskedTextBoxSmsEmail.Text = string.Empty;
                ButtonOK.Enabled = false;
            }
        }
    }
}
