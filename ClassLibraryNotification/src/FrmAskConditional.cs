/*
 * Fills the channel list from ChannelSet each time the form is shown, and preselects the channel,
 * condition, threshold and message from DataCtrl. Next stays disabled until both a channel and a
 * condition are picked. Closing the window by other means asks for confirmation. Back and Next
 * detach that prompt first, then return Retry or OK; Next also writes the fields into DataCtrl.
 * DataCtrl must be set before Next is pressed.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using System;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    /// <summary>
    /// The wizard's page for a channel rule: a channel of ChannelSet, a comparison, a threshold
    /// and the message. Next writes them into DataCtrl, whose ParentID becomes the channel's
    /// table name.
    /// </summary>
    public partial class FrmAskConditional : FormBase
    {
        protected override void OnWindowsColorToneChanged() { base.OnWindowsColorToneChanged(); NativeDllImport.SyncColor(this); }

        public ChannelProcessorSet ChannelSet { get; set; }
        public ChnlMsgRuleDataControl DataCtrl { get; set; }
        public ChannelProcessor SelectedChannelProcessor { get { return ComboBoxChannel.SelectedItem as ChannelProcessor; } }

        public FrmAskConditional()
        {
            InitializeComponent();
            // Filled once, so Frm_Shown can select DataCtrl.Condition among these items.
            ChnlMsgRuleDataControl.FillPickList(ComboBoxCondition);
        }

        private void Frm_Shown(object sender, EventArgs e)
        {
            // Removing before adding keeps a single subscription even if Shown is raised again.
            FormClosing -= Frm_FormClosing; FormClosing += Frm_FormClosing;
            ComboBoxChannel.Items.Clear();
            if (ChannelSet != null)
            {
                foreach (ChannelProcessor CP in ChannelSet.ChannelDefList)
                {
                    ComboBoxChannel.Items.Add(CP);
                    // Matching is by TableName against ParentID. If several match, the last wins.
                    // If none match, no channel is selected and Next stays disabled.
                    if (DataCtrl != null && CP.TableName == DataCtrl.ParentID) { ComboBoxChannel.SelectedItem = CP; }
                }
            }
            if (DataCtrl != null)
            {
                ComboBoxCondition.SelectedItem = DataCtrl.Condition;
                // Clamped to the spin box's range of -1,000,000 to 1,000,000, so a stored
                // 2,500,000 shows as 1,000,000 and -3,000,000 as -1,000,000.
                NumericUpDownThreshold.Value = Math.Max(NumericUpDownThreshold.Minimum, Math.Min(NumericUpDownThreshold.Maximum, (decimal)DataCtrl.Threshold));
                TextBoxMessage.Text = DataCtrl.FormattedMessage;
            }
            UpdateGUI(sender, e);
        }

        private void Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and keeps the wizard open. Yes lets it close with a
            // Cancel result.
            e.Cancel = MessageBox.Show("Are you sure you want to cancel the wizard?", "Cancel Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No;
            if (!e.Cancel) { DialogResult = DialogResult.Cancel; }
        }

        private void UpdateGUI(object sender, EventArgs e)
        {
            ButtonOK.Enabled = ComboBoxChannel.SelectedItem != null && ComboBoxCondition.SelectedItem != null;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Retry tells the caller to go back a page. The prompt is detached so this close does
            // not ask for confirmation.
            FormClosing -= Frm_FormClosing; DialogResult = DialogResult.Retry;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // The Enabled check in UpdateGUI ensures a channel is selected here.
            DataCtrl.ParentID = SelectedChannelProcessor.TableName;
            // The displayed text of the chosen item is stored, the same form Frm_Shown selects by.
            DataCtrl.Condition = ComboBoxCondition.Text;
            DataCtrl.Threshold = (double)NumericUpDownThreshold.Value;
            // Surrounding whitespace is trimmed, so a blank entry is stored as an empty string.
            DataCtrl.FormattedMessage = TextBoxMessage.Text.Trim();
            FormClosing -= Frm_FormClosing; DialogResult = DialogResult.OK;
        }
    }
}
