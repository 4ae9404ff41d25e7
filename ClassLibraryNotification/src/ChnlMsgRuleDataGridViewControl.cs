/*
 * Shows notification rules grouped by channel in a grid, with one row for each channel, rule and
 * action combination, and lets the user add, edit and remove them through modal dialogs.
 * SetChnlRuleList fills the rows from a ChannelProcessorSet and keeps that set as the model. Each
 * row stores references to its channel, rule and action objects in cell Tags, and RemoveRow and
 * EditRow read those back to change the model in place before rebuilding the affected rows with
 * UpdateDataGridViewRow. After a change they call AdjustRowColor and TriggerDataChangedEvent, and
 * GetChnlRuleList hands back the same, now modified, set. The editor forms are kept in fields only
 * while they are open, so UpdateRuleEditor can pass user info changes on to them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data;

using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;
using ClassLibraryCloudProcessors;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public partial class ChnlMsgRuleDataGridViewControl : MsgRuleDataGridViewControl
    {
        /// <summary>
        /// The model passed to SetChnlRuleList, and null until then. Row Tags point at objects
        /// inside this set, and the channel selector dialogs are filled from it.
        /// </summary>
        ChannelProcessorSet ChannelSet = null;

        /// <summary>
        /// Each editor field is assigned just before its dialog is shown and reset to null after it
        /// is disposed. UpdateRuleEditor relies on that to reach only an editor that is actually
        /// open.
        /// </summary>
        FrmChnlMsgRuleEditor RuleEditor = null;
        FrmChnlMsgRuleListEditor RuleListEditor = null;

        /// <summary>
        /// Chooses how EditRow behaves. When true, it edits every rule of the row's channel through
        /// the list editor; when false, it edits only the row's own rule.
        /// </summary>
        bool EditChannelRules = false;

        public ChnlMsgRuleDataGridViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes one existing row from a channel, rule and action, any of which may be null; a
        /// null part blanks its cells. The display text is built from pieces, so alias "Tank",
        /// condition "&gt;" and threshold 30 give "[ Tank ] &gt; 30".
        /// </summary>
        private void UpdateDataGridViewRow(int RowIndex, ChannelProcessor CP, ChnlMsgRuleDataControl RuleCtrl, MsgActionDataControl ActionCtrl)
        {
            string sRuleName = string.Empty;

            if (CP != null)
            {
                DataGridViewRules[ColChannel.Index, RowIndex].Value = CP.AliasName;
                // The bracketed alias starts the display text. Without a channel, the text begins
                // directly with the condition.
                sRuleName = "[ " + CP.AliasName + " ] ";
            }
            else
            {
                DataGridViewRules[ColChannel.Index, RowIndex].Value = string.Empty;
            }

            if (RuleCtrl != null)
            {
                if (ActionCtrl != null)
                {
                    // A row shows as enabled only if the rule is enabled and its action notifies
                    // in some way. An enabled rule whose action type is None shows as disabled.
                    DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = RuleCtrl.RuleEnabled && (ActionCtrl.NotifyType != MsgActionDataControl.MsgNotifyType.None);
                }
                else
                {
                    DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = false;
                }

                DataGridViewRules[ColDataType.Index, RowIndex].Value = RuleCtrl.DataCategory;
                DataGridViewRules[ColCondition.Index, RowIndex].Value = RuleCtrl.Condition;
                DataGridViewRules[ColThreshold.Index, RowIndex].Value = RuleCtrl.Threshold;

                sRuleName += RuleCtrl.Condition + " ";
                sRuleName += (RuleCtrl.Threshold).ToString();
            }
            else
            {
                DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = false;
                DataGridViewRules[ColDataType.Index, RowIndex].Value = string.Empty;
                DataGridViewRules[ColCondition.Index, RowIndex].Value = string.Empty;
                // Threshold is reset to the number 0 rather than an empty string, so the column
                // keeps a numeric value.
                DataGridViewRules[ColThreshold.Index, RowIndex].Value = 0;
            }

            DataGridViewRules[ColDisplayField.Index, RowIndex].Value = sRuleName;

            if (ActionCtrl != null)
            {
                DataGridViewRules[ColAction.Index, RowIndex].Value = ActionCtrl.ToString();
            }
            else
            {
                DataGridViewRules[ColAction.Index, RowIndex].Value = string.Empty;
            }

            // These Tags are the only link from a row back to the model. The rule is kept on the
            // enabled cell, the channel on the channel cell and the action on the action cell, and
            // RemoveRow and EditRow read them from those exact cells.
            DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag = RuleCtrl;
            DataGridViewRules[ColChannel.Index, RowIndex].Tag = CP;
            DataGridViewRules[ColAction.Index, RowIndex].Tag = ActionCtrl;
        }

        /// <summary>
        /// Appends rows and does not clear the ones already there. A rule with three actions yields
        /// three rows, and a rule with no actions yields none.
        /// </summary>
        public void SetChnlRuleList(ChannelProcessorSet ChannelSet)
        {
            this.ChannelSet = ChannelSet;

            for (int i = 0; i < ChannelSet.Count; i++)
            {
                ChannelProcessor CP = ChannelSet.GetChannelBySequence(i);

                foreach (ChnlMsgRuleDataControl Rule in CP.RuleSet) 
                {
                    foreach (MsgActionDataControl Action in Rule.ActionSet)
                    {
                        int RowIndex = DataGridViewRules.Rows.Add();

                        UpdateDataGridViewRow(RowIndex, CP, Rule, Action);
                    }
                }
            }

            AdjustRowColor();
        }

        /// <summary>
        /// Returns the same instance that was passed in, including the edits made through this
        /// control.
        /// </summary>
        public ChannelProcessorSet GetChnlRuleList()
        {
            return ChannelSet;
        }

        /// <summary>
        /// Removes only the row's action from its rule. When that action was the rule's last one,
        /// the rule is also taken out of its channel. Other rows of the same rule keep their Tags.
        /// </summary>
        protected override void RemoveRow(int RowIndex)
        {
            if (MessageBox.Show("Remove This Action?", "Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                ChannelProcessor CP = DataGridViewRules[ColChannel.Index, RowIndex].Tag as ChannelProcessor;
                ChnlMsgRuleDataControl Rule = DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag as ChnlMsgRuleDataControl;
                MsgActionDataControl Action = DataGridViewRules[ColAction.Index, RowIndex].Tag as MsgActionDataControl;

                // The model is updated before the row is deleted, while the row's Tags can still
                // be read.
                Rule.ActionSet.Remove(Action);

                if (Rule.ActionSet.Count == 0)
                {
                    CP.RuleSet.Remove(Rule);
                }

                DataGridViewRules.Rows.RemoveAt(RowIndex);

                AdjustRowColor();
                TriggerDataChangedEvent();
            }
        }

        /// <summary>
        /// Passes the current UserInfoSet on to whichever editor dialog is open at the moment.
        /// </summary>
        protected override void UpdateRuleEditor()
        {
            if (RuleEditor != null)
            {
                RuleEditor.UserInfoSet = UserInfoSet;
            }

            if (RuleListEditor != null) 
            {
                RuleListEditor.UserInfoSet = UserInfoSet;
            }
        }

        /// <summary>
        /// The user first picks a channel, and then a new rule for that channel's table is edited.
        /// The rule is added to the channel and to the grid only if the dialog returns OK and the
        /// rule ends up with at least one action.
        /// </summary>
        public void AddChnlRule()
        {
            FrmChannelSelector ChnlSelector = new FrmChannelSelector();
            ChnlSelector.Set(ChannelSet);

            // The selector is disposed on both paths. On the OK path, its selection is read before
            // it is disposed.
            if (ChnlSelector.ShowDialog() != DialogResult.OK)
            {
                ChnlSelector.Dispose();
                return;
            }

            ChannelProcessor cp = ChnlSelector.SelectedChannelProcessor;
            ChnlSelector.Dispose();
            if (cp == null)
            {
                return;
            }

            ChnlMsgRuleDataControl NewRule = new ChnlMsgRuleDataControl(cp.TableName, -1, true, 0, string.Empty, string.Empty, string.Empty);
            RuleEditor = new FrmChnlMsgRuleEditor();
            RuleEditor.UserInfoSet = UserInfoSet;
            // Both handlers let the editor ask this control for a channel choice and report user
            // info changes while it is open.
            RuleEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);
            RuleEditor.OnSelectChannel += new EventHandler<EventChannelProcessor>(Editor_OnSelectChannel);

            RuleEditor.Set(cp.AliasName, NewRule);

            if (RuleEditor.ShowDialog() == DialogResult.OK)
            {
                NewRule = RuleEditor.Get();

                // A rule with no actions is dropped here and never added to the channel, the same
                // way RemoveRow drops a rule that has lost its last action.
                if (NewRule.ActionSet.Count == 0)
                {
                    RuleEditor.Dispose();
                    RuleEditor = null;
                    return;
                }

                cp.RuleSet.Add(NewRule);

                try
                {
                    DataGridViewRules.SuspendLayout();

                    // Taking the row count before adding gives the index of the first new row.
                    // With 5 existing rows, the new rows start at index 5, and that row is
                    // selected.
                    int RowIndex = DataGridViewRules.Rows.Count;

                    foreach (MsgActionDataControl Action in NewRule.ActionSet) 
                    {
                        int ic = DataGridViewRules.Rows.Add();

                        UpdateDataGridViewRow(ic, cp, NewRule, Action);
                    }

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

                AdjustRowColor();
                TriggerDataChangedEvent();
            }

            // Also runs after a cancelled dialog. On the path without actions, the editor was
            // already disposed and the method returned earlier.
            RuleEditor.Dispose();
            RuleEditor = null;
        }

        /// <summary>
        /// Lets an open rule editor ask the user for a channel. The answer is written back into the
        /// event args, and the channel is set to null if the user cancels.
        /// </summary>
        void Editor_OnSelectChannel(object sender, EventChannelProcessor e)
        {
            FrmChannelSelector ChnlSelector = new FrmChannelSelector();
            ChnlSelector.Set(ChannelSet);

            if (ChnlSelector.ShowDialog() == DialogResult.OK)
            {
                e.CP = ChnlSelector.SelectedChannelProcessor;
            }
            else 
            {
                e.CP = null;
            }            
            ChnlSelector.Dispose();
        }

        /// <summary>
        /// Opens the editor that matches the current mode. Once it is confirmed and modified, every
        /// grid row belonging to the edited channel or rule is replaced by rows rebuilt from the
        /// model. A row whose Tags lack the needed types opens nothing.
        /// </summary>
        protected override void EditRow(int RowIndex)
        {
            if (EditChannelRules)
            {
                if (DataGridViewRules[ColChannel.Index, RowIndex].Tag is ChannelProcessor)
                {
                    ChannelProcessor Chnl = DataGridViewRules[ColChannel.Index, RowIndex].Tag as ChannelProcessor;

                    RuleListEditor = new FrmChnlMsgRuleListEditor();
                    RuleListEditor.UserInfoSet = UserInfoSet;
                    RuleListEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);

                    RuleListEditor.Set(Chnl);

                    if (RuleListEditor.ShowDialog() == DialogResult.OK)
                    {
                        if (RuleListEditor.IsModified)
                        {
                            // Copies the list editor's result into the existing channel object, so
                            // the other references to it stay valid.
                            RuleListEditor.Get(Chnl);

                            DataGridViewRules.SuspendLayout();

                            try
                            {
                                // RowIndex2 advances only when a row is kept, because RemoveAt
                                // moves the later rows up. InsertIndex remembers where the first
                                // matching row was. With rows A, X, B, X where X belongs to the
                                // channel, InsertIndex becomes 1 and A, B remain.
                                int RowIndex2 = 0;

                                int InsertIndex = -1;

                                while (RowIndex2 < DataGridViewRules.Rows.Count)
                                {
                                    if (DataGridViewRules[ColChannel.Index, RowIndex2].Tag.Equals(Chnl))
                                    {
                                        if (InsertIndex < 0)
                                        {
                                            InsertIndex = RowIndex2;
                                        }

                                        DataGridViewRules.Rows.RemoveAt(RowIndex2);
                                    }
                                    else
                                    {
                                        RowIndex2++;
                                    }
                                }

                                if (InsertIndex >= 0) //insert new rule-action
                                {
                                    foreach (ChnlMsgRuleDataControl Rule in Chnl.RuleSet)
                                    {
                                        foreach (MsgActionDataControl Action in Rule.ActionSet)
                                        {
                                            // Inserting at InsertIndex and then incrementing it
                                            // keeps the rules and actions in model order. The
                                            // channel's rows end up grouped at the first old
                                            // position, even if they were spread out before.
                                            DataGridViewRules.Rows.Insert(InsertIndex, 1);

                                            UpdateDataGridViewRow(InsertIndex, Chnl, Rule, Action);

                                            InsertIndex++;
                                        }
                                    }
                                }
                                else//add new rule-action
                                {
                                    foreach (ChnlMsgRuleDataControl Rule in Chnl.RuleSet)
                                    {
                                        foreach (MsgActionDataControl Action in Rule.ActionSet)
                                        {
                                            InsertIndex = DataGridViewRules.Rows.Add();

                                            UpdateDataGridViewRow(InsertIndex, Chnl, Rule, Action);

                                            InsertIndex++;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                AccessoryLibrary.ShowException(ex);
                            }
                            finally
                            {
                                DataGridViewRules.ResumeLayout();
                            }

                            AdjustRowColor();
                            TriggerDataChangedEvent();
                        }
                    }

                    RuleListEditor.Dispose();
                    RuleListEditor = null;

                    return;
                }
            }
            else
            {
                // Both Tags must have the expected types. A row without a channel or without a
                // rule is left unedited.
                if (DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag is ChnlMsgRuleDataControl && DataGridViewRules[ColChannel.Index, RowIndex].Tag is ChannelProcessor)
                {
                    ChannelProcessor Chnl = DataGridViewRules[ColChannel.Index, RowIndex].Tag as ChannelProcessor;
                    ChnlMsgRuleDataControl Rule = DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag as ChnlMsgRuleDataControl;

                    RuleEditor = new FrmChnlMsgRuleEditor();
                    RuleEditor.UserInfoSet = UserInfoSet;
                    RuleEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);
                    RuleEditor.OnSelectChannel += new EventHandler<EventChannelProcessor>(Editor_OnSelectChannel);

                    RuleEditor.Set(Chnl.AliasName, Rule);

                    if (RuleEditor.ShowDialog() == DialogResult.OK)
                    {
                        if (RuleEditor.IsModified)
                        {
                            // The rows to replace are found by comparing their rule Tags with the
                            // object returned here.
                            Rule = RuleEditor.Get();

                            DataGridViewRules.SuspendLayout();

                            try
                            {
                                int RowIndex2 = 0;

                                int InsertIndex = -1;

                                while (RowIndex2 < DataGridViewRules.Rows.Count)
                                {
                                    // Matches every row of this rule, one for each of its actions,
                                    // and not just the row that was double-clicked.
                                    if (DataGridViewRules[ColRuleEnabled.Index, RowIndex2].Tag.Equals(Rule))
                                    {
                                        if (InsertIndex < 0)
                                        {
                                            InsertIndex = RowIndex2;
                                        }

                                        DataGridViewRules.Rows.RemoveAt(RowIndex2);
                                    }
                                    else
                                    {
                                        RowIndex2++;
                                    }
                                }

                                if (Rule.ActionSet.Count > 0)
                                {
                                    if (InsertIndex >= 0)
                                    {
                                        // RowIndex2 is reused to keep the first rebuilt row's
                                        // index, so that row can be selected after the inserts
                                        // move InsertIndex on.
                                        RowIndex2 = InsertIndex;

                                        foreach (MsgActionDataControl Action in Rule.ActionSet)
                                        {
                                            DataGridViewRules.Rows.Insert(InsertIndex, 1);

                                            UpdateDataGridViewRow(InsertIndex, Chnl, Rule, Action);

                                            InsertIndex++;
                                        }

                                        DataGridViewRules.Rows[RowIndex2].Selected = true;
                                    }
                                    else
                                    {
                                        // When nothing matched, the rows are appended, and the
                                        // first appended row is the old row count.
                                        RowIndex2 = DataGridViewRules.Rows.Count;

                                        foreach (MsgActionDataControl Action in Rule.ActionSet)
                                        {
                                            InsertIndex = DataGridViewRules.Rows.Add();

                                            UpdateDataGridViewRow(InsertIndex, Chnl, Rule, Action);

                                            InsertIndex++;
                                        }

                                        DataGridViewRules.Rows[RowIndex2].Selected = true;
                                    }
                                }
                                else
                                {
                                    // Like a removed last action: the rule leaves its channel.
                                    Chnl.RuleSet.Remove(Rule);
                                }
                            }
                            catch (Exception ex)
                            {
                                AccessoryLibrary.ShowException(ex);
                            }
                            finally
                            {
                                DataGridViewRules.ResumeLayout();
                            }

                            AdjustRowColor();
                            TriggerDataChangedEvent();
                        }
                    }

                    RuleEditor.Dispose();
                    RuleEditor = null;

                    return;
                }
            }
        }

        /// <summary>
        /// Forwards a user info change from an open editor as this control's own user info event.
        /// </summary>
        void Editor_OnUserInfoChanged(object sender, EventArgs e)
        {
            TriggerOnUserInfoChangedEvent();
        }
    }
}
