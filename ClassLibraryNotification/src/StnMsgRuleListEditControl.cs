/*
 * Edits the message rules of one station, with each rule shown as a StnMsgRuleEditControl row
 * docked in PanelRule. Set rebuilds the rows from a station name and a rule list, the add button
 * appends a blank row, and a row's delete event removes and disposes that row. Get reads the rows
 * back into a list in on-screen order. The shared UserInfoSet is handed to every row, and row
 * events are re-raised to the owner of this control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public partial class StnMsgRuleListEditControl : UserControlBase
    {
        private UserInfoDataList _UserInfoSet;

        public override void SyncControlColor()
        {
            base.SyncControlColor();
            NativeDllImport.SyncButton(this);
        }


        public StnMsgRuleListEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter reaches rows that already exist. Rows created later receive the value in
        /// AddStnMsgRuleEditControl, so it may be set before or after Set.
        /// </summary>
        public UserInfoDataList UserInfoSet
        {
            get { return _UserInfoSet; }
            set
            {
                _UserInfoSet = value;
                foreach (Control c in PanelRule.Controls)
                {
                    if (c is StnMsgRuleEditControl)
                        (c as StnMsgRuleEditControl).UserInfoSet = value;
                }
            }
        }
        /// <summary>
        /// Removes the rows from the panel and blanks the station name, while UserInfoSet is kept.
        /// </summary>
        public void Clear()
        {
            PanelRule.Controls.Clear();
            MaskedTextBoxStationName.Text = String.Empty;
        }


        /// <summary>
        /// Reuses the caller's list after emptying it, or creates one when null, and returns
        /// whichever was filled.
        /// </summary>
        public StnMsgRuleDataList Get(StnMsgRuleDataList RuleList)
        {
            if (RuleList == null)
                RuleList = new StnMsgRuleDataList();
            else
                RuleList.Clear();

            // Walking from the last index to the first gives the on-screen order. For example,
            // after Set with rules A then B, Controls holds [B, A], so i=2 reads A and i=1 reads
            // B, giving A, B.
            for (int i = PanelRule.Controls.Count; i > 0; i--)
                if (PanelRule.Controls[i - 1] is StnMsgRuleEditControl)
                {
                    StnMsgRuleDataControl classDataCtrl = (PanelRule.Controls[i - 1] as StnMsgRuleEditControl).Get();
                    RuleList.Add(classDataCtrl);
                }

            return RuleList;
        }
        public void Set(string StationName, StnMsgRuleDataList RuleList)
        {
            try
            {
                // Layout stays suspended while rows are rebuilt, and finally resumes it even after
                // an error.
                PanelRule.SuspendLayout();

                // remove all existing rule rows, disposing them, which also takes them out of
                // the panel
                while (PanelRule.Controls.Count > 0) PanelRule.Controls[0].Dispose();
                PanelRule.Controls.Clear();

                // Fill the station info box
                MaskedTextBoxStationName.Text = StationName;

                // for all rules of the station
                foreach (StnMsgRuleDataControl ruleDataCtrl in RuleList)
                    AddStnMsgRuleEditControl(ruleDataCtrl);
            }
            catch (Exception ex)
            {
                // Errors are shown rather than thrown; rows added before the failure stay in the
                // panel.
                AccessoryLibrary.ShowException(ex);
            }
            finally
            {
                PanelRule.ResumeLayout();
            }
            // Runs after layout resumes so the scroll range covers every row.
            AdjustFormScrollbars(true);
        }
        private void ButtonAddNewRule_Click(object sender, EventArgs e)
        {
            StnMsgRuleDataControl ruleData = new StnMsgRuleDataControl(-1, true, "", "");

            // add the Edit Control and display it
            AddStnMsgRuleEditControl(ruleData).Focus();

            // Adjust the scroll bars to show the added edit control,
            // otherwise the vertical scrollbar may not be present and the
            // user would not be able to see the new rule
            AdjustFormScrollbars(true);

            // Adding a row counts as a data change.
            if (OnDataChanged != null)
                OnDataChanged(this, new EventArgs());
        }
        private StnMsgRuleEditControl AddStnMsgRuleEditControl(StnMsgRuleDataControl DataCtrl)
        {
            StnMsgRuleEditControl ruleEditCtrl = new StnMsgRuleEditControl();

            ruleEditCtrl.UserInfoSet = UserInfoSet;
            ruleEditCtrl.Set(DataCtrl);
            ruleEditCtrl.OnMsgRuleDeleted += EditCtrl_OnMsgRuleDeleted;
            ruleEditCtrl.OnDataChanged += EditCtrl_OnDataChanged;
            ruleEditCtrl.OnUserInfoChanged += EditCtrl_OnUserInfoChanged;
            ruleEditCtrl.OnSelectChannel += EditCtrl_OnSelectChannel;
            PanelRule.Controls.Add(ruleEditCtrl);
            // BringToFront puts the row at index 0, and Top docking places the lowest index last,
            // so the new row appears below the existing ones.
            ruleEditCtrl.BringToFront();
            ruleEditCtrl.Dock = DockStyle.Top;

            return ruleEditCtrl;
        }


        /// <summary>
        /// Unlike the other forwarded events, this one passes the originating row as sender.
        /// </summary>
        public event EventHandler<EventChannelProcessor> OnSelectChannel;
        private void EditCtrl_OnSelectChannel(object sender, EventChannelProcessor e)
        {
            if (OnSelectChannel != null)
                OnSelectChannel(sender, e);
        }

        public event EventHandler OnUserInfoChanged;
        private void EditCtrl_OnUserInfoChanged(object sender, EventArgs e)
        {
            if (OnUserInfoChanged != null)
                OnUserInfoChanged(this, new EventArgs());
        }

        public event EventHandler OnDataChanged;
        private void EditCtrl_OnDataChanged(object sender, EventArgs e)
        {
            if (OnDataChanged != null)
                OnDataChanged(this, new EventArgs());
        }
        private void EditCtrl_OnMsgRuleDeleted(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Control ctrl = sender as Control;
                // The row is removed and disposed only if it is still in this panel, but
                // OnDataChanged fires for any Control sender.
                if (PanelRule.Controls.IndexOf(ctrl) >= 0)
                {
                    PanelRule.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }

                if (OnDataChanged != null)
                    OnDataChanged(this, new EventArgs());
            }
        }
    }
}
