/*
 * User control for editing the notification rules of the node held in
 * CommonNodeArea.SelectedNodeCtrl, shown in a combined grid of station and channel rules.
 * NodeCtrl_to_GUI loads a device node's rules and the shared user set into the grid, and
 * GUI_to_NodeCtrl writes the grid back into the node's rule set and merges the resulting users
 * into CommonNodeArea.UserNodeCtrl. Both transfer methods act only on device nodes. Grid and
 * wizard edits set the IsModified flags on the selected node or the user node, which
 * NodeCtrl_to_GUI clears again after a load.
 */
using ClassLibraryBase;
using ClassLibraryCloudProcessors;
using ClassLibraryGenericDataBase;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public partial class RulePageControl : UserControlBase
    {
        /// <summary>
        /// Raised when grid data changes and after the wizard adds a conditional rule; adding a
        /// station rule does not raise it here.
        /// </summary>
        public event EventHandler OnRuleChanged;

        public override void SyncControlColor()
        {
            base.SyncControlColor();
            NativeDllImport.SyncButton(this);
        }

        public RulePageControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Other node types leave the grid exactly as it was.
        /// </summary>
        public void NodeCtrl_to_GUI()
        {
            if (CommonNodeArea.SelectedNodeCtrl.NodeType == NtfTreeNodeType.Device)
            {
                // The rule set is linked to the device's channel set before anything is put into
                // the grid.
                CommonNodeArea.SelectedNodeCtrl.RuleSetCtrl.LinkUpRuleSet(
                    CommonNodeArea.SelectedNodeCtrl.DeviceCtrl.ChannelSet);

                // Clearing first keeps rules from a previously selected node out of the grid.
                CombinedMsgRuleDataGridViewCtrl.ClearDataGrid();
                CombinedMsgRuleDataGridViewCtrl.UserInfoSet =
                    CommonNodeArea.UserNodeCtrl.UserSetCtrl.UserSet;

                CombinedMsgRuleDataGridViewCtrl.SetStnRuleList(
                    CommonNodeArea.SelectedNodeCtrl.RuleSetCtrl.StnMsgRuleSet);

                CombinedMsgRuleDataGridViewCtrl.SetChnlRuleList(
                    CommonNodeArea.SelectedNodeCtrl.DeviceCtrl.ChannelSet);

                // Reset after loading so a freshly loaded node counts as unmodified.
                CommonNodeArea.SelectedNodeCtrl.IsModified = false;
            }
        }

        /// <summary>
        /// Nothing is written for non-device nodes, or when either list returned by the grid is
        /// null.
        /// </summary>
        public void GUI_to_NodeCtrl()
        {
            if (CommonNodeArea.SelectedNodeCtrl.NodeType == NtfTreeNodeType.Device)
            {
                NotifyTreeNodeControl SNodeCtrl = CommonNodeArea.SelectedNodeCtrl;

                StnMsgRuleDataList StnRuleList =
                            CombinedMsgRuleDataGridViewCtrl.GetStnRuleList();

                ChannelProcessorSet ChnlRuleList =
                            CombinedMsgRuleDataGridViewCtrl.GetChnlRuleList();

                if ((StnRuleList != null) && (ChnlRuleList != null))
                {
                    // UpdateRuleSet hands back a user list, which is then merged into the shared
                    // user set.
                    UserInfoDataList SourceUserInfoDataCtrl =
                                SNodeCtrl.RuleSetCtrl.UpdateRuleSet(StnRuleList, ChnlRuleList);

                    bool IsUserModified =
                                CommonNodeArea.UserNodeCtrl.UserSetCtrl.UpdateUserSet(SourceUserInfoDataCtrl);

                    // The OR keeps an earlier flag: if IsUserModified is false but the user node
                    // was already modified, it stays true.
                    CommonNodeArea.UserNodeCtrl.IsModified =
                                IsUserModified || CommonNodeArea.UserNodeCtrl.IsModified;
                }
            }
        }

        private void CombinedMsgRuleDataGridViewCtrl_OnDataChanged(object sender, EventArgs e)
        {
            // Any grid edit marks the selected node as modified before listeners are told.
            CommonNodeArea.SelectedNodeCtrl.IsModified = true;

            if (this.OnRuleChanged != null)
            { OnRuleChanged(this, new EventArgs()); }
        }

        private void CombinedMsgRuleDataGridViewCtrl_OnUserInfoChanged(object sender, EventArgs e)
        {
            CommonNodeArea.UserNodeCtrl.IsModified = true;
        }

        private void ButtonSMTP_Click(object sender, EventArgs e)
        {
            MessageCenter.EditSmtpSetting();
        }

        /// <summary>
        /// Opens the recipient editor modally on the shared user set with user selection turned
        /// off.
        /// </summary>
        private void ButtonEditUser_Click(object sender, EventArgs e)
        {
            FrmUserEditor FUserEditor = new FrmUserEditor();

            FUserEditor.SelectUserEnabled = false;
            FUserEditor.SetUserInfoSet(CommonNodeArea.UserNodeCtrl.UserSetCtrl.UserSet);

            FUserEditor.ShowDialog();

            if (FUserEditor.IsModified == true)
            {
                CommonNodeArea.UserNodeCtrl.IsModified = true;
            }
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            FUserEditor.Dispose();
        }

        private void ButtonAddNewRule_Click(object sender, EventArgs e)
        {
            // Disabled while the wizard runs so a second click cannot start another one; the
            // finally block re-enables it even after an exception has been shown.
            this.ButtonAddNewRule.Enabled = false;

            try
            {
                RuleWizard SRuleWizard =
                                new RuleWizard();

                SRuleWizard.ChannelSet = CommonNodeArea.SelectedNodeCtrl.DeviceCtrl.ChannelSet;
                SRuleWizard.UserInfoSet = CommonNodeArea.UserNodeCtrl.UserSetCtrl.UserSet;
                // User changes made inside the wizard mark the user node modified, the same way
                // grid user changes do.
                SRuleWizard.OnUserInfoChanged += CombinedMsgRuleDataGridViewCtrl_OnUserInfoChanged;

                // The visibility of ButtonEditUser is passed to the wizard; the designer sets that
                // button to hidden.
                if (SRuleWizard.Execute(ButtonEditUser.Visible) == true)
                {
                    switch (SRuleWizard.RuleType)
                    {
                        case FrmAskRuleType.RuleType.StnRetrieveFailed:
                            {
                                CombinedMsgRuleDataGridViewCtrl.AddStnRule(
                                                            SRuleWizard.StnMsgRuleDataCtrl);
                                break;
                            }
                        // Both station rule types are added to the grid the same way.
                        case FrmAskRuleType.RuleType.NewDataAvailable:
                            {
                                CombinedMsgRuleDataGridViewCtrl.AddStnRule(
                                                            SRuleWizard.StnMsgRuleDataCtrl);
                                break;
                            }
                        // Only this case raises OnRuleChanged directly; station rules just set
                        // IsModified below.
                        case FrmAskRuleType.RuleType.Conditional:
                            {
                                CombinedMsgRuleDataGridViewCtrl.AddChnlRule(
                                                            SRuleWizard.SelectedChannelProcessor,
                                                            SRuleWizard.ChnlMsgRuleDataCtrl);

                                if (this.OnRuleChanged != null)
                                { OnRuleChanged(this, new EventArgs()); }
                                break;
                            }
                    }

                    // Any accepted wizard run marks the node modified, whatever the rule type.
                    CommonNodeArea.SelectedNodeCtrl.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
            }
            finally
            {
                this.ButtonAddNewRule.Enabled = true;
            }
        }
    }
}
