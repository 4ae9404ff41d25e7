/*
 * Wizard step for editing the message text of a notification held in DataCtrl. When the form is
 * shown, the embedded editor is loaded from DataCtrl. Next copies the edited result back into
 * DataCtrl and returns OK, and Back returns Retry. Closing the window any other way asks for
 * confirmation and returns Cancel. The Back and Next handlers detach that prompt before setting
 * DialogResult, so their own close skips it.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using System;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    public partial class FrmAskNewData : FormBase
    {
        protected override void OnWindowsColorToneChanged() { base.OnWindowsColorToneChanged(); NativeDllImport.SyncColor(this); }
        public StnMsgRuleDataControl DataCtrl = new StnMsgRuleDataControl(-1, true, "", "");

        public FrmAskNewData()
        {
            InitializeComponent();
        }

        private void Frm_Shown(object sender, EventArgs e)
        {
            // Removing before adding leaves exactly one subscription, even though the designer
            // already attached this handler.
            FormClosing -= Frm_FormClosing; FormClosing += Frm_FormClosing;
            this.StnMsgRuleEditCtrl.Set(this.DataCtrl);
            // Calls the change handler once by hand so Next starts disabled when the loaded
            // message is blank.
            this.StnMsgRuleEditCtrl_OnDataChanged(this.StnMsgRuleEditCtrl, new EventArgs());
        }

        private void Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = MessageBox.Show("Are you sure you want to cancel the wizard?", "Cancel Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No;
            if (!e.Cancel) { DialogResult = DialogResult.Cancel; }
        }

        public event EventHandler<EventChannelProcessor> OnSelectChannel;
        private void StnMsgRuleEditCtrl_OnSelectChannel(object sender, EventChannelProcessor e)
        {
            OnSelectChannel?.Invoke(this, e);
        }

        private void StnMsgRuleEditCtrl_OnDataChanged(object sender, EventArgs e)
        {
            // Next stays enabled only while the formatted message has non-whitespace text.
            ButtonOK.Enabled = !string.IsNullOrWhiteSpace(this.StnMsgRuleEditCtrl.FormattedMessage);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            FormClosing -= Frm_FormClosing; DialogResult = DialogResult.Retry;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            FormClosing -= Frm_FormClosing; DataCtrl = StnMsgRuleEditCtrl.Get(); DialogResult = DialogResult.OK;
        }
    }
}
