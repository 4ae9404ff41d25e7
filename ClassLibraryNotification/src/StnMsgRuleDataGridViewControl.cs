/*
 * Shows station message rules in a grid with one row per rule and action pair, so a rule with
 * three actions fills three rows. Each row's enabled cell Tag holds the rule and its action cell
 * Tag holds the action. RemoveRow and EditRow read these Tags to change the StnMsgRuleDataList
 * given to SetStnRuleList. AddStnRule and EditRow open a modal FrmStnMsgRuleEditor, which is kept
 * in StnRuleEditor only while it is open, so UpdateRuleEditor pushes user info only to a live
 * dialog. Every grid change ends with AdjustRowColor and TriggerDataChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;
using ClassLibraryCloudProcessors;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public partial class StnMsgRuleDataGridViewControl : MsgRuleDataGridViewControl
    {
        #region Private Member

        /// <summary>
        /// This is the very list passed to SetStnRuleList, so removals and additions here change
        /// the caller's list, and GetStnRuleList returns it. It stays null until SetStnRuleList is
        /// called.
        /// </summary>
        private StnMsgRuleDataList StnRuleList = null;
        /// <summary>
        /// Non-null only while an add or edit dialog is showing.
        /// </summary>
        private FrmStnMsgRuleEditor StnRuleEditor = null;

        #endregion

        #region Constructor

        public StnMsgRuleDataGridViewControl() :
            base()
        {
            InitializeComponent();
            this.DataTypeColumnVisible = false;
        }

        #endregion

        /// <summary>
        /// A row shows as enabled only if its rule is enabled and its action's NotifyType is not
        /// None; for example, an enabled rule whose action has NotifyType None shows unchecked. The
        /// Tags are written even when null, so a reused row never keeps an old rule or action.
        /// </summary>
        private void UpdateDataGridViewRow(int RowIndex, StnMsgRuleDataControl RuleCtrl, MsgActionDataControl ActionCtrl)
        {
            if (RuleCtrl != null)
            {
                if (ActionCtrl != null)
                    this.DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = RuleCtrl.RuleEnabled && (ActionCtrl.NotifyType != MsgActionDataControl.MsgNotifyType.None);
                else
                    this.DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = false;

                this.DataGridViewRules[ColCondition.Index, RowIndex].Value = RuleCtrl.Condition;
                this.DataGridViewRules[ColDisplayField.Index, RowIndex].Value = RuleCtrl.Condition;
            }
            else
            {
                this.DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = false;
                this.DataGridViewRules[ColCondition.Index, RowIndex].Value = string.Empty;
            }

            if (ActionCtrl != null)
                this.DataGridViewRules[ColAction.Index, RowIndex].Value = ActionCtrl.ToString();
            else
                this.DataGridViewRules[ColAction.Index, RowIndex].Value = string.Empty;

            // These Tags are the only link from a row back to its objects; RemoveRow and EditRow
            // depend on them.
            DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag = RuleCtrl;
            DataGridViewRules[ColAction.Index, RowIndex].Tag = ActionCtrl;
        }

        public void SetStnRuleList(StnMsgRuleDataList RuleList)
        {
            this.StnRuleList = RuleList;

            // Rows are appended after any already present. A rule with an empty ActionSet gets no
            // row, yet it stays in StnRuleList.
            foreach (StnMsgRuleDataControl RuleCtrl in RuleList)
            {
                foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                {
                    int i = DataGridViewRules.Rows.Add();
                    UpdateDataGridViewRow(i, RuleCtrl, ActionCtrl);
                }
            }

            AdjustRowColor();
        }

        public StnMsgRuleDataList GetStnRuleList()
        {
            return StnRuleList;
        }

        protected override void RemoveRow(int RowIndex)
        {
            // On Cancel, both the grid and the list stay untouched.
            if (MessageBox.Show("Remove This Action?", "Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;

            StnMsgRuleDataControl RuleCtrl = DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag as StnMsgRuleDataControl;
            MsgActionDataControl ActionCtrl = DataGridViewRules[ColAction.Index, RowIndex].Tag as MsgActionDataControl;
            // Removes only this row's action. When that was the rule's last action, the rule
            // itself leaves the list, so a removal here never leaves a listed rule with no
            // actions.
            RuleCtrl.ActionSet.Remove(ActionCtrl);
            if (RuleCtrl.ActionSet.Count == 0)
                StnRuleList.Remove(RuleCtrl);

            DataGridViewRules.Rows.RemoveAt(RowIndex);

            AdjustRowColor();

            TriggerDataChangedEvent();
        }

        protected override void UpdateRuleEditor()
        {
            if (StnRuleEditor != null)
                StnRuleEditor.UserInfoSet = UserInfoSet;
        }
        public void AddStnRule()
        {
            // The new rule starts with Id -1 and empty strings. It joins the list only if the
            // dialog returns OK with at least one action.
            StnMsgRuleDataControl RuleCtrl = new StnMsgRuleDataControl(-1, true, string.Empty, string.Empty);

            StnRuleEditor = new FrmStnMsgRuleEditor();
            StnRuleEditor.UserInfoSet = this.UserInfoSet;
            StnRuleEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);
            StnRuleEditor.OnSelectChannel += new EventHandler<EventChannelProcessor>(Editor_OnSelectChannel);

            StnRuleEditor.Set("System", RuleCtrl);
            if (this.StnRuleEditor.ShowDialog() == DialogResult.OK)
            {
                RuleCtrl = this.StnRuleEditor.Get();
                if (RuleCtrl.ActionSet.Count > 0)
                {
                    StnRuleList.Add(RuleCtrl);

                    try
                    {
                        DataGridViewRules.SuspendLayout();

                        // This is the row count before adding, which is the index of the first new
                        // row. For example, with 4 rows, a rule with 2 actions fills rows 4 and 5,
                        // and row 4 is selected.
                        int RowIndex = DataGridViewRules.Rows.Count;
                        foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                        {
                            int i = DataGridViewRules.Rows.Add();
                            UpdateDataGridViewRow(i, RuleCtrl, ActionCtrl);
                        }
                        AdjustRowColor();

                        DataGridViewRules.Rows[RowIndex].Selected = true;
                    }
                    catch (Exception ex)
                    {
                        AccessoryLibrary.ShowException(ex);
                    }
                    finally
                    {
                        DataGridViewRules.ResumeLayout();
                    }

                    TriggerDataChangedEvent();
                }
            }
            // Runs whatever the dialog result. Clearing the field stops UpdateRuleEditor from
            // reaching a disposed form.
            this.StnRuleEditor.Dispose();
            this.StnRuleEditor = null;
        }

        private void Editor_OnSelectChannel(object sender, EventChannelProcessor e)
        {
            return;
        }

        private void Editor_OnUserInfoChanged(object sender, EventArgs e)
        {
            TriggerOnUserInfoChangedEvent();
            return;
        }


        protected override void EditRow(int RowIndex)
        {
            // The base handling runs first; rows whose Tag is not a StnMsgRuleDataControl are left
            // to it alone.
            base.EditRow(RowIndex);

            if (!(DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag is StnMsgRuleDataControl))
                return;

            #region Code Area

            StnMsgRuleDataControl RuleCtrl = DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag as StnMsgRuleDataControl;

            StnRuleEditor = new FrmStnMsgRuleEditor();
            StnRuleEditor.UserInfoSet = this.UserInfoSet;
            StnRuleEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);

            StnRuleEditor.Set("Station", RuleCtrl);
            // OK without any reported change skips the rebuild and raises no data-changed event.
            if (StnRuleEditor.ShowDialog() == DialogResult.OK && StnRuleEditor.IsModified)
            {
                RuleCtrl = StnRuleEditor.Get();

                DataGridViewRules.SuspendLayout();
                try
                {
                    int UpdateRowIndex = 0;

                    int SelectedRowIndex = -1;
                    // Removes every row of the edited rule, matched through Tag.Equals, and
                    // remembers the first one's index. The index only advances when nothing is
                    // removed, because RemoveAt shifts the later rows up.
                    while (UpdateRowIndex < DataGridViewRules.Rows.Count)
                    {
                        if (DataGridViewRules[ColRuleEnabled.Index, UpdateRowIndex].Tag.Equals(RuleCtrl))
                        {
                            if (SelectedRowIndex < 0) SelectedRowIndex = UpdateRowIndex;
                            DataGridViewRules.Rows.RemoveAt(UpdateRowIndex);
                        }
                        else
                            UpdateRowIndex++;
                    }

                    if (RuleCtrl.ActionSet.Count > 0)
                    {
                        // The rule's rows are rebuilt at their old position in action order. For
                        // example, rows 2 and 3 of a rule that now has three actions become rows
                        // 2, 3 and 4, and row 2 is selected.
                        if (SelectedRowIndex >= 0)
                        {
                            UpdateRowIndex = SelectedRowIndex;

                            foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                            {
                                DataGridViewRules.Rows.Insert(SelectedRowIndex, 1);
                                UpdateDataGridViewRow(SelectedRowIndex, RuleCtrl, ActionCtrl);
                                SelectedRowIndex++;
                            }
                            DataGridViewRules.Rows[UpdateRowIndex].Selected = true;
                        }
                        else
                        {
                            // When no row matched the rule, its rows are appended at the end and
                            // the first of them is selected.
                            UpdateRowIndex = DataGridViewRules.Rows.Count;
                            foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                            {
                                SelectedRowIndex = DataGridViewRules.Rows.Add();
                                UpdateDataGridViewRow(SelectedRowIndex, RuleCtrl, ActionCtrl);
                                SelectedRowIndex++;
                            }
                            DataGridViewRules.Rows[UpdateRowIndex].Selected = true;
                        }
                    }
                    else
                    {
                        // Like RemoveRow: a rule left without actions leaves the list.
                        StnRuleList.Remove(RuleCtrl);
                    }

                    AdjustRowColor();
                }
                catch (Exception ex)
                {
                    AccessoryLibrary.ShowException(ex);
                }
                finally
                {
                    DataGridViewRules.ResumeLayout();
                }

                TriggerDataChangedEvent();
            }
            // Disposed and cleared on every path, just as in AddStnRule.
            this.StnRuleEditor.Dispose();
            this.StnRuleEditor = null;

            #endregion
        }
    }
}
