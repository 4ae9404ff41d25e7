/*
 * Shows a wizard step where the user picks how a notification is sent, and reports the choice
 * through SelectedSendType and DialogResult. Next stores the checked option and returns OK, Back
 * returns Retry, and any other close asks for confirmation before returning Cancel.
 */
using ClassLibraryBase;
using System;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    public partial class FrmAskSendType : FormBase
    {
        public enum SendType { Email = 0, Sms, Twitter }
        public SendType SelectedSendType;

        protected override void OnWindowsColorToneChanged()
        {
            base.OnWindowsColorToneChanged();
            NativeDllImport.SyncColor(this);
        }

        public FrmAskSendType()
        {
            InitializeComponent();

            // The user can never check the Twitter option, so ButtonOK_Click yields Email or Sms.
            RadioButtonTwitter.Visible = false;
        }
       
        private void Frm_Shown(object sender, EventArgs e)
        {
            // Removing before adding leaves exactly one subscription, so the confirmation is asked
            // at most once per close.
            FormClosing -= Frm_FormClosing;
            FormClosing += Frm_FormClosing;
        }
        private void Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any answer other than Yes keeps the form open.
            e.Cancel = !(MessageBox.Show("Are you sure you want to cancel the wizard?", "Cancel Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes);
            if (!e.Cancel)
                DialogResult = DialogResult.Cancel;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Unhook the confirmation first: setting DialogResult closes a modal form, which would
            // raise FormClosing and ask the user.
            FormClosing -= Frm_FormClosing;
            DialogResult = DialogResult.Retry;
        }
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (RadioButtonSmsMessage.Checked)
                SelectedSendType = SendType.Sms;
            else if (RadioButtonEMail.Checked)
                SelectedSendType = SendType.Email;
            else if (RadioButtonTwitter.Checked)
                SelectedSendType = SendType.Twitter;

            FormClosing -= Frm_FormClosing;
            DialogResult = DialogResult.OK;
        }
    }
}
