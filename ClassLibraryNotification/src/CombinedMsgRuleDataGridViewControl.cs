/*
 * Lists notification rules for channels and for the station in one WinForms grid, with one row for
 * each pairing of a rule and one of its actions. SetChnlRuleList and SetStnRuleList keep the
 * caller's rule containers and fill rows from them, so every later add, edit or remove changes
 * those same objects and then redraws the affected rows. Each row carries its rule, channel and
 * action in cell Tags, and EditRow and RemoveRow use those Tags to send a click to the channel or
 * station handling. Editors open as modal dialogs and sit in fields while open, so
 * UpdateRuleEditor can pass user information to them. After a change, rows are recoloured and the
 * data-changed event is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;

namespace ClassLibraryNotification
{
    /// <summary>
    /// Adds the rule containers and the editing dialogs to the base grid control, which supplies
    /// DataGridViewRules, its columns, UserInfoSet, AdjustRowColor and the events raised here.
    /// </summary>
    [ToolboxItem(true)]
    public class CombinedMsgRuleDataGridViewControl : MsgRuleDataGridViewControl
    {
        //
        // Channel rule editor instance
        //
        FrmChnlMsgRuleEditor ChnlRuleEditor = null;
        /// <summary>
        /// Each editor field is non-null only from creation until its dialog closes and it is
        /// disposed, so UpdateRuleEditor reaches only an editor that is currently shown.
        /// </summary>
        FrmChnlMsgRuleListEditor ChnlRuleListEditor = null;
        FrmStnMsgRuleEditor StnRuleEditor = null;
        //
        // Flag to distinguish editing channel rule or station action
        //
        private bool EditChannelRules;
        //
        // Channel rule container
        //
        private ChannelProcessorSet ChannelSet;
        //
        // Station rule container
        //
        private StnMsgRuleDataList StnRuleList;
        //
        // Designer components container
        //
        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public CombinedMsgRuleDataGridViewControl()
        {
            // The grid and its columns are not built here, so they must come from the base class.
            InitializeComponent();
        }
        /// <summary>
        /// Base-class hook that copies the current UserInfoSet into whichever editors are open;
        /// closed editors are null and are skipped.
        /// </summary>
        protected override void UpdateRuleEditor()
        {
            if (ChnlRuleEditor != null)
            {
                ChnlRuleEditor.UserInfoSet = UserInfoSet;
            }
            if (ChnlRuleListEditor != null)
            {
                ChnlRuleListEditor.UserInfoSet = UserInfoSet;
            }
            if (StnRuleEditor != null)
            {
                StnRuleEditor.UserInfoSet = UserInfoSet;
            }
        }
        //
        // Methods to interact with channel processor rule lists
        //
        public ChannelProcessorSet GetChnlRuleList()
        {
            // Returns the same object that was passed to SetChnlRuleList, now holding any edits
            // made through the grid, or null if it was never set.
            return ChannelSet;
        }
        /// <summary>
        /// Keeps a reference to ChannelSet rather than a copy, so later edits change the caller's
        /// object; the channel selector dialogs also read this field.
        /// </summary>
        public void SetChnlRuleList(ChannelProcessorSet ChannelSet)
        {
            // Rows are appended to whatever the grid already holds, so the channel rows and the
            // station rows from SetStnRuleList can share one grid.
            this.ChannelSet = ChannelSet;
            //
            // Populate DataGridView from ChannelSet
            //
            for (int ChnlIndex = 0; ChnlIndex < ChannelSet.Count; ChnlIndex++)
            {
                // Channels are visited by sequence index, so their row blocks appear in sequence
                // order.
                ChannelProcessor CP = ChannelSet.GetChannelBySequence(ChnlIndex);
                //
                // Copy content from channel rule
                //
                foreach (ChnlMsgRuleDataControl RuleCtrl in CP.RuleSet)
                {
                    foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                    {
                        // Each action of each rule gets its own row, so a rule with three actions
                        // fills three rows, and a rule with no actions shows no row.
                        int RowIndex = DataGridViewRules.Rows.Add();
                        // Picks the channel overload of UpdateDataGridViewRow, which also tags the
                        // channel cell.
                        UpdateDataGridViewRow(RowIndex, CP, RuleCtrl, ActionCtrl);
                    }
                }
            }
            //
            // Perform row coloring
            //
            AdjustRowColor();
        }
        /// <summary>
        /// Writes one row's visible cells and its Tags from a channel, rule and action; any of the
        /// three may be null, and the cells for a null part are blanked.
        /// </summary>
        private void UpdateDataGridViewRow(int RowIndex, 
            ChannelProcessor CP, 
            ChnlMsgRuleDataControl RuleCtrl, 
            MsgActionDataControl ActionCtrl)
        {
            // Builds the summary for the display column from the channel alias, then the rule's
            // condition and threshold.
            string StrMsg = string.Empty;
            if (CP != null)
            {
                DataGridViewRules[ColChannel.Index, RowIndex].Value = CP.AliasName;
                // Example: alias Tank1, condition ">" and threshold 5 give the display text "[
                // Tank1 ] > 5".
                StrMsg = "[ " + CP.AliasName + " ] ";
            }
            else
            {
                DataGridViewRules[ColChannel.Index, RowIndex].Value = string.Empty;
            }
            // With no rule, the display text keeps only the channel part or stays empty.
            if (RuleCtrl != null)
            {
                if (ActionCtrl != null)
                {
                    // "Yes" is shown only when the rule is enabled and this action actually
                    // notifies. An enabled rule whose action is None shows blank.
                    if (RuleCtrl.RuleEnabled && ActionCtrl.NotifyType != MsgActionDataControl.MsgNotifyType.None)
                    {
                        DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = "Yes";
                    }
                    else
                    {
                        DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = string.Empty;
                    }
                }
                else
                {
                    DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = string.Empty;
                }
                // These columns show the rule's own values, while the action column shows the
                // action's ToString text.
                DataGridViewRules[ColDataType.Index, RowIndex].Value = RuleCtrl.DataCategory;
                DataGridViewRules[ColCondition.Index, RowIndex].Value = RuleCtrl.Condition;
                DataGridViewRules[ColThreshold.Index, RowIndex].Value = RuleCtrl.Threshold;
                StrMsg = StrMsg + RuleCtrl.Condition + " ";
                StrMsg = StrMsg + RuleCtrl.Threshold.ToString();
            }
            else
            {
                DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = string.Empty;
                DataGridViewRules[ColDataType.Index, RowIndex].Value = string.Empty;
                DataGridViewRules[ColCondition.Index, RowIndex].Value = string.Empty;
                // Threshold is blanked to 0 rather than an empty string, matching the number the
                // column holds for a real rule.
                DataGridViewRules[ColThreshold.Index, RowIndex].Value = 0;
            }
            // Written after both branches, so the text holds whichever parts were present.
            DataGridViewRules[ColDisplayField.Index, RowIndex].Value = StrMsg;
            if (ActionCtrl != null)
            {
                DataGridViewRules[ColAction.Index, RowIndex].Value = ActionCtrl.ToString();
            }
            else
            {
                DataGridViewRules[ColAction.Index, RowIndex].Value = string.Empty;
            }
            // These Tags are how EditRow, RemoveRow and the row matching in the edit methods later
            // find the objects behind a row; the channel Tag is what separates a channel row from
            // a station row.
            DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag = RuleCtrl;
            DataGridViewRules[ColChannel.Index, RowIndex].Tag = CP;
            DataGridViewRules[ColAction.Index, RowIndex].Tag = ActionCtrl;
        }
        /// <summary>
        /// Add a new channel rule
        /// </summary>
        /// <param name="CP">Target channel</param>
        /// <param name="RuleCtrl">Validation rule</param>
        public void AddChnlRule(ChannelProcessor CP, ChnlMsgRuleDataControl RuleCtrl)
        {
            //
            // Update actual data structure
            //
            CP.RuleSet.Add(RuleCtrl);
            // The model is changed before the grid, so the rule belongs to the channel even if
            // drawing its rows fails below.
            CP.SetFlag();
            //
            // Refresh display
            //
            try
            {
                DataGridViewRules.SuspendLayout();
                // The row count before any add is the index of the first new row, which is then
                // selected.
                int RowIndex = DataGridViewRules.Rows.Count;
                foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                {
                    int Index = DataGridViewRules.Rows.Add();
                    UpdateDataGridViewRow(Index, CP, RuleCtrl, ActionCtrl);
                }
                // Selects the first row of the new rule; any exception from the grid work is shown
                // to the user instead of being passed on.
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
            //
            // Perform row coloring
            //
            AdjustRowColor();
            //
            // Trigger data changed event
            //
            TriggerDataChangedEvent();
        }
        /// <summary>
        /// Interactive add: the user picks a channel, fills a blank rule in the editor, and the
        /// result goes through AddChnlRule(CP, RuleCtrl).
        /// </summary>
        public void AddChnlRule()
        {
            //
            // Select a channel
            //
            FrmChannelSelector frm = new FrmChannelSelector();
            frm.Set(ChannelSet);
            // Cancelling the channel selector ends the add with nothing changed.
            if (frm.ShowDialog() != DialogResult.OK)
            {
                frm.Dispose();
                return;
            }
            // The choice is read before Dispose; a dialog that returns OK with no channel still
            // ends the add.
            ChannelProcessor CP = frm.SelectedChannelProcessor;
            frm.Dispose();
            if (CP == null)
            {
                return;
            }
            // A fresh enabled rule on the chosen channel's table, with a zero threshold and empty
            // text fields for the editor to fill.
            ChnlMsgRuleDataControl RuleCtrl = new ChnlMsgRuleDataControl(CP.TableName, -1, true, 0D, "", "", "");
            ChnlRuleEditor = new FrmChnlMsgRuleEditor();
            ChnlRuleEditor.UserInfoSet = UserInfoSet;
            ChnlRuleEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);
            ChnlRuleEditor.OnSelectChannel += new EventHandler<EventChannelProcessor>(Editor_OnSelectChannel);
            // The editor shows the channel's alias, while the rule keeps the table name given
            // above.
            ChnlRuleEditor.Set(CP.AliasName, RuleCtrl);
            if (ChnlRuleEditor.ShowDialog() == DialogResult.OK)
            {
                RuleCtrl = ChnlRuleEditor.Get();
                // A rule saved with no actions would have no rows, so it is dropped and neither
                // the channel nor the grid changes.
                if (RuleCtrl.ActionSet.Count == 0)
                {
                    ChnlRuleEditor.Dispose();
                    ChnlRuleEditor = null;
                    return;
                }
                // The rule is added to the channel chosen in the selector at the start.
                AddChnlRule(CP, RuleCtrl);
            }
            ChnlRuleEditor.Dispose();
            ChnlRuleEditor = null;
        }
        /// <summary>
        /// Opens an editor for the clicked channel row and then rebuilds the rows it affects,
        /// keeping them at their old place in the grid.
        /// </summary>
        private void EditChnlRuleRow(int RowIndex)
        {
            // When EditChannelRules is true, the channel's whole rule list is edited; otherwise
            // only the rule on the clicked row.
            if (EditChannelRules)
            {
                // Station rows have no channel Tag, so they are skipped here.
                if (DataGridViewRules[ColChannel.Index, RowIndex].Tag is ChannelProcessor)
                {
                    ChannelProcessor CP = DataGridViewRules[ColChannel.Index, RowIndex].Tag as ChannelProcessor;
                    ChnlRuleListEditor = new FrmChnlMsgRuleListEditor();
                    ChnlRuleListEditor.UserInfoSet = UserInfoSet;
                    ChnlRuleListEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);
                    // The list editor works from the channel itself, and on OK Get(CP) writes its
                    // result back into that channel.
                    ChnlRuleListEditor.Set(CP);
                    if (ChnlRuleListEditor.ShowDialog() == DialogResult.OK)
                    {
                        // With no changes, OK leaves the grid alone and raises no event.
                        if (ChnlRuleListEditor.IsModified)
                        {
                            // The channel's RuleSet now holds the edited rules, which the rows
                            // below are rebuilt from.
                            ChnlRuleListEditor.Get(CP);
                            //
                            // Update GUI
                            //
                            DataGridViewRules.SuspendLayout();
                            try
                            {
                                //
                                // Remove related records
                                //
                                int i = 0;
                                // FirstIndex records where the channel's first row was, so the
                                // rebuilt block goes back to that position.
                                int FirstIndex = -1;
                                while (i < DataGridViewRules.Rows.Count)
                                {
                                    // i is not increased after RemoveAt, since the next row moves
                                    // into slot i; rows 3, 4 and 5 for this channel are all
                                    // removed while i stays at 3.
                                    if (CP.Equals(DataGridViewRules[ColChannel.Index, i].Tag))
                                    {
                                        if (FirstIndex < 0)
                                        {
                                            FirstIndex = i;
                                        }
                                        // Every row tagged with this channel is removed, including
                                        // rows of rules the editor left unchanged.
                                        DataGridViewRules.Rows.RemoveAt(i);
                                    }
                                    else
                                    {
                                        i++;
                                    }
                                }
                                // Each row is inserted at FirstIndex and FirstIndex is then
                                // increased, so rules and actions keep their RuleSet order; if the
                                // channel had no rows, they are appended at the end.
                                if (FirstIndex >= 0)
                                {
                                    //
                                    // Insert updated records
                                    //
                                    foreach (ChnlMsgRuleDataControl RuleCtrl in CP.RuleSet)
                                    {
                                        foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                                        {
                                            // Inserting one blank row and then filling it keeps
                                            // the other channels' rows in their place.
                                            DataGridViewRules.Rows.Insert(FirstIndex, 1);
                                            UpdateDataGridViewRow(FirstIndex, CP, RuleCtrl, ActionCtrl);
                                            FirstIndex++;
                                        }
                                    }
                                }
                                else
                                {
                                    //
                                    // Append updated records
                                    //
                                    foreach (ChnlMsgRuleDataControl RuleCtrl in CP.RuleSet)
                                    {
                                        foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                                        {
                                            // Rows.Add returns the new row's index, so the
                                            // increase that follows is overwritten by the next
                                            // Add.
                                            FirstIndex = DataGridViewRules.Rows.Add();
                                            UpdateDataGridViewRow(FirstIndex, CP, RuleCtrl, ActionCtrl);
                                            FirstIndex++;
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
                            //
                            // Perform row coloring
                            //
                            AdjustRowColor();
                            //
                            // Trigger data changed event
                            //
                            TriggerDataChangedEvent();
                        }
                    }
                    ChnlRuleListEditor.Dispose();
                    ChnlRuleListEditor = null;
                }
            }
            else
            {
                // Needs both the rule Tag and the channel Tag, which is only true of channel rows.
                if ((DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag is ChnlMsgRuleDataControl)
                    &&
                    (DataGridViewRules[ColChannel.Index, RowIndex].Tag is ChannelProcessor))
                {
                    ChannelProcessor OriginalCP = DataGridViewRules[ColChannel.Index, RowIndex].Tag as ChannelProcessor;
                    ChnlMsgRuleDataControl OriginalCtrl = DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag as ChnlMsgRuleDataControl;
                    ChnlRuleEditor = new FrmChnlMsgRuleEditor();
                    ChnlRuleEditor.UserInfoSet = UserInfoSet;
                    ChnlRuleEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);
                    ChnlRuleEditor.OnSelectChannel += new EventHandler<EventChannelProcessor>(Editor_OnSelectChannel);
                    // The editor shows the row's channel alias and its channel selector event goes
                    // to Editor_OnSelectChannel, but the rebuilt rows keep OriginalCP.
                    ChnlRuleEditor.Set(OriginalCP.AliasName, OriginalCtrl);
                    if (ChnlRuleEditor.ShowDialog() == DialogResult.OK)
                    {
                        // OK without changes leaves the grid and the model as they were.
                        if (ChnlRuleEditor.IsModified)
                        {
                            ChnlMsgRuleDataControl RuleCtrl = ChnlRuleEditor.Get();
                            //
                            // Update GUI
                            //
                            DataGridViewRules.SuspendLayout();
                            try
                            {
                                //
                                // Remove related records
                                //
                                int i = 0;
                                int FirstIndex = -1;
                                while (i < DataGridViewRules.Rows.Count)
                                {
                                    // Rows are matched by the rule Tag's Equals against the rule
                                    // the editor returned, so every action row of that rule is
                                    // removed; Tag.Equals is called on every row, channel and
                                    // station alike.
                                    if (DataGridViewRules[ColRuleEnabled.Index, i].Tag.Equals(RuleCtrl))
                                    {
                                        if (FirstIndex < 0)
                                        {
                                            FirstIndex = i;
                                        }
                                        DataGridViewRules.Rows.RemoveAt(i);
                                    }
                                    else
                                    {
                                        i++;
                                    }
                                }
                                //
                                // Add updated records
                                //
                                if (RuleCtrl.ActionSet.Count > 0)
                                {
                                    // The rebuilt rows go where the rule's first row was, or at
                                    // the end when no row matched.
                                    if (FirstIndex >= 0)
                                    {
                                        // i keeps the first rebuilt row's index so that row can be
                                        // selected after the loop moves FirstIndex on.
                                        i = FirstIndex;
                                        foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                                        {
                                            DataGridViewRules.Rows.Insert(FirstIndex, 1);
                                            UpdateDataGridViewRow(FirstIndex, OriginalCP, RuleCtrl, ActionCtrl);
                                            FirstIndex++;
                                        }
                                        // Selects the first row of the edited rule, so the
                                        // selection stays on the rule just edited.
                                        DataGridViewRules.Rows[i].Selected = true;
                                    }
                                    else
                                    {
                                        // The count before appending is the index of the first
                                        // appended row.
                                        i = DataGridViewRules.Rows.Count;
                                        foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                                        {
                                            FirstIndex = DataGridViewRules.Rows.Add();
                                            UpdateDataGridViewRow(FirstIndex, OriginalCP, RuleCtrl, ActionCtrl);
                                            FirstIndex++;
                                        }
                                        DataGridViewRules.Rows[i].Selected = true;
                                    }
                                }
                                else
                                {
                                    // Like RemoveChnlRuleRow: a rule left without actions leaves
                                    // its channel.
                                    OriginalCP.RuleSet.Remove(RuleCtrl);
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
                            //
                            // Perform row coloring
                            //
                            AdjustRowColor();
                            //
                            // Trigger data changed event
                            //
                            TriggerDataChangedEvent();
                        }
                    }
                    // The editor is released whatever the result, and the field is cleared so
                    // UpdateRuleEditor skips it.
                    ChnlRuleEditor.Dispose();
                    ChnlRuleEditor = null;
                }
            }
        }
        private void RemoveChnlRuleRow(int RowIndex)
        {
            // Removes one action, which is the clicked row, and not the whole rule; the rule's
            // other action rows stay.
            if (MessageBox.Show("Remove This Action?", "Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                ChannelProcessor CP = DataGridViewRules[ColChannel.Index, RowIndex].Tag as ChannelProcessor;
                ChnlMsgRuleDataControl RuleCtrl = DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag as ChnlMsgRuleDataControl;
                MsgActionDataControl ActionCtrl = DataGridViewRules[ColAction.Index, RowIndex].Tag as MsgActionDataControl;
                // Objects are read from the row's Tags, so a channel row is needed here for CP and
                // RuleCtrl to be set.
                RuleCtrl.ActionSet.Remove(ActionCtrl);
                // The last action's removal also takes the rule off its channel, so no rule
                // without actions stays in the model.
                if (RuleCtrl.ActionSet.Count == 0)
                {
                    CP.RuleSet.Remove(RuleCtrl);
                }
                // Only the clicked row goes, since each row holds exactly one action.
                DataGridViewRules.Rows.RemoveAt(RowIndex);
                //
                // Perform row coloring
                //
                AdjustRowColor();
                //
                // Trigger data changed event
                //
                TriggerDataChangedEvent();
            }
        }
        //
        // Methods to interact with station rule lists
        //
        public StnMsgRuleDataList GetStnRuleList()
        {
            return StnRuleList;
        }
        /// <summary>
        /// Keeps the caller's list itself, so AddStnRule and the edit and remove methods change it
        /// directly.
        /// </summary>
        public void SetStnRuleList(StnMsgRuleDataList RuleList)
        {
            StnRuleList = RuleList;
            // Like the channel version, it appends one row per rule action and does not clear
            // existing rows.
            foreach (StnMsgRuleDataControl RuleCtrl in RuleList)
            {
                foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                {
                    int Index = DataGridViewRules.Rows.Add();
                    // The station overload leaves the channel cell and its Tag unset, which is
                    // what marks the row as a station row.
                    UpdateDataGridViewRow(Index, RuleCtrl, ActionCtrl);
                }
            }
            //
            // Perform row coloring
            //
            AdjustRowColor();
        }
        private void UpdateDataGridViewRow(int RowIndex,
            StnMsgRuleDataControl RuleCtrl,
            MsgActionDataControl ActionCtrl)
        {
            // Sets the enabled cell by the same rule as the channel version: "Yes" only for an
            // enabled rule whose action notifies.
            if (RuleCtrl != null)
            {
                if (ActionCtrl != null)
                {
                    if (RuleCtrl.RuleEnabled && ActionCtrl.NotifyType != MsgActionDataControl.MsgNotifyType.None)
                    {
                        DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = "Yes";
                    }
                    else
                    {
                        DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = string.Empty;
                    }
                }
                else
                {
                    DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = string.Empty;
                }
                DataGridViewRules[ColCondition.Index, RowIndex].Value = RuleCtrl.Condition;
                // Station rules have no channel alias or threshold, so the display column shows
                // only the condition.
                DataGridViewRules[ColDisplayField.Index, RowIndex].Value = RuleCtrl.Condition;
            }
            else
            {
                DataGridViewRules[ColRuleEnabled.Index, RowIndex].Value = string.Empty;
                DataGridViewRules[ColCondition.Index, RowIndex].Value = string.Empty;
            }
            // Data type is blanked for every station row, with or without a rule.
            DataGridViewRules[ColDataType.Index, RowIndex].Value = string.Empty;
            if (ActionCtrl != null)
            {
                DataGridViewRules[ColAction.Index, RowIndex].Value = ActionCtrl.ToString();
            }
            else
            {
                DataGridViewRules[ColAction.Index, RowIndex].Value = string.Empty;
            }
            // Only the rule and action Tags are set; EditRow and RemoveRow tell a station row
            // apart by the rule Tag's type.
            DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag = RuleCtrl;
            DataGridViewRules[ColAction.Index, RowIndex].Tag = ActionCtrl;
        }
        /// <summary>
        /// Add a station condition rule
        /// </summary>
        /// <param name="RuleCtrl">Condition rule object</param>
        public void AddStnRule(StnMsgRuleDataControl RuleCtrl)
        {
            // A rule with no actions is ignored: it is not added, no row appears and no event is
            // raised.
            if (RuleCtrl.ActionSet.Count > 0)
            {
                StnRuleList.Add(RuleCtrl);
                //
                // Refresh GUI
                //
                try
                {
                    DataGridViewRules.SuspendLayout();
                    // The row count before adding is the index of the new rule's first row.
                    int RowIndex = DataGridViewRules.Rows.Count;
                    foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                    {
                        int Index = DataGridViewRules.Rows.Add();
                        UpdateDataGridViewRow(Index, RuleCtrl, ActionCtrl);
                    }
                    //
                    // Perform row coloring
                    //
                    AdjustRowColor();
                    // Recolouring happens before selection and inside the try, so a failure there
                    // is also shown to the user.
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
                //
                // Trigger data changed event
                //
                TriggerDataChangedEvent();
            }
        }
        public void AddStnRule(StnMsgRuleDataControl.ConditionType ConditionID)
        {
            // A fresh enabled station rule with empty text, tagged with the condition type the
            // caller asked for.
            StnMsgRuleDataControl RuleCtrl = new StnMsgRuleDataControl(-1, true, "", "");
            RuleCtrl.ConditionID = ConditionID;
            StnRuleEditor = new FrmStnMsgRuleEditor();
            StnRuleEditor.UserInfoSet = UserInfoSet;
            StnRuleEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);
            StnRuleEditor.OnSelectChannel += new EventHandler<EventChannelProcessor>(Editor_OnSelectChannel);
            // "System" is the label the station editor shows where a channel alias would go.
            StnRuleEditor.Set("System", RuleCtrl);
            if (StnRuleEditor.ShowDialog() == DialogResult.OK)
            {
                RuleCtrl = StnRuleEditor.Get();
                // As with channels, a rule saved without actions is dropped, so AddStnRule's own
                // empty check is not reached from here.
                if (RuleCtrl.ActionSet.Count == 0)
                {
                    StnRuleEditor.Dispose();
                    StnRuleEditor = null;
                    return;
                }
                AddStnRule(RuleCtrl);
            }
            StnRuleEditor.Dispose();
            StnRuleEditor = null;
        }
        /// <summary>
        /// Edit the specified action
        /// </summary>
        /// <param name="RowIndex">Action item index</param>
        private void EditStnRuleRow(int RowIndex)
        {
            // Only rows whose rule Tag is a station rule are edited here; anything else leaves the
            // grid untouched.
            if (DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag is StnMsgRuleDataControl)
            {
                StnMsgRuleDataControl OriginalCtrl = DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag as StnMsgRuleDataControl;
                StnRuleEditor = new FrmStnMsgRuleEditor();
                StnRuleEditor.UserInfoSet = UserInfoSet;
                StnRuleEditor.OnUserInfoChanged += new EventHandler(Editor_OnUserInfoChanged);
                StnRuleEditor.OnSelectChannel += new EventHandler<EventChannelProcessor>(Editor_OnSelectChannel);
                StnRuleEditor.Set("System", OriginalCtrl);
                if (StnRuleEditor.ShowDialog() == DialogResult.OK)
                {
                    // OK with no changes skips the rebuild and the data-changed event.
                    if (StnRuleEditor.IsModified)
                    {
                        StnMsgRuleDataControl RuleCtrl = StnRuleEditor.Get();
                        //
                        // Refresh GUI
                        //
                        DataGridViewRules.SuspendLayout();
                        try
                        {
                            //
                            // Remove related records
                            //
                            int i = 0;
                            int FirstIndex = -1;
                            while (i < DataGridViewRules.Rows.Count)
                            {
                                // Removes every row whose rule Tag equals the returned rule, with
                                // i held still after each RemoveAt, as in the channel edit.
                                if (DataGridViewRules[ColRuleEnabled.Index, i].Tag.Equals(RuleCtrl))
                                {
                                    if (FirstIndex < 0)
                                    {
                                        FirstIndex = i;
                                    }
                                    DataGridViewRules.Rows.RemoveAt(i);
                                }
                                else
                                {
                                    i++;
                                }
                            }
                            //
                            // Add updated records
                            //
                            if (RuleCtrl.ActionSet.Count > 0)
                            {
                                // Rebuilt rows are inserted at the rule's old first position, in
                                // action order, or appended when no row matched.
                                if (FirstIndex >= 0)
                                {
                                    i = FirstIndex;
                                    foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                                    {
                                        DataGridViewRules.Rows.Insert(FirstIndex, 1);
                                        UpdateDataGridViewRow(FirstIndex, RuleCtrl, ActionCtrl);
                                        FirstIndex++;
                                    }
                                    // i holds the first rebuilt row's index, which is then
                                    // selected.
                                    DataGridViewRules.Rows[i].Selected = true;
                                }
                                else
                                {
                                    i = DataGridViewRules.Rows.Count;
                                    foreach (MsgActionDataControl ActionCtrl in RuleCtrl.ActionSet)
                                    {
                                        FirstIndex = DataGridViewRules.Rows.Add();
                                        UpdateDataGridViewRow(FirstIndex, RuleCtrl, ActionCtrl);
                                        FirstIndex++;
                                    }
                                    DataGridViewRules.Rows[i].Selected = true;
                                }
                            }
                            else
                            {
                                // Like RemoveStnRuleRow: a rule left without actions leaves the
                                // list.
                                StnRuleList.Remove(RuleCtrl);
                            }
                            //
                            // Perform row coloring
                            //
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
                        //
                        // Trigger data changed event
                        //
                        TriggerDataChangedEvent();
                    }
                }
                // Disposed on every path so no closed editor stays in the field.
                StnRuleEditor.Dispose();
                StnRuleEditor = null;
            }
        }
        /// <summary>
        /// Remove the specified action
        /// </summary>
        /// <param name="RowIndex">Index to the station action row</param>
        private void RemoveStnRuleRow(int RowIndex)
        {
            // Removes one action row; the rule leaves StnRuleList only once its last action is
            // gone.
            if (MessageBox.Show("Remove This Action?", "Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                StnMsgRuleDataControl RuleCtrl = DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag as StnMsgRuleDataControl;
                MsgActionDataControl ActionCtrl = DataGridViewRules[ColAction.Index, RowIndex].Tag as MsgActionDataControl;
                // The rule and action come from the row's Tags, so the model and the grid lose the
                // same action.
                RuleCtrl.ActionSet.Remove(ActionCtrl);
                if (RuleCtrl.ActionSet.Count == 0)
                {
                    StnRuleList.Remove(RuleCtrl);
                }
                // Only the clicked row is removed, since each row holds exactly one action.
                DataGridViewRules.Rows.RemoveAt(RowIndex);
                //
                // Perform row coloring
                //
                AdjustRowColor();
                //
                // Trigger data changed event
                //
                TriggerDataChangedEvent();
            }
        }
        /// <summary>
        /// Answers an editor's request for a channel by showing the selector over ChannelSet.
        /// </summary>
        private void Editor_OnSelectChannel(object sender, EventChannelProcessor e)
        {
            FrmChannelSelector frm = new FrmChannelSelector();
            frm.Set(ChannelSet);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // e.CP is set only on OK; on cancel it is left as the editor passed it.
                e.CP = frm.SelectedChannelProcessor;
            }
            frm.Dispose();
        }
        /// <summary>
        /// Event handler for rule editor user information changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_OnUserInfoChanged(object sender, EventArgs e)
        {
            // Passes an editor's user-information change on through this control's own event.
            TriggerOnUserInfoChangedEvent();
        }
        //
        // Interface to edit a clicked row
        //
        protected override void EditRow(int RowIndex)
        {
            // The type of the rule Tag decides the handling; a row whose Tag is neither rule type
            // is ignored.
            if (DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag is ChnlMsgRuleDataControl)
            {
                EditChnlRuleRow(RowIndex);
            } else if (DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag is StnMsgRuleDataControl)
            {
                EditStnRuleRow(RowIndex);
            }
        }
        //
        // Interface to remove a clicked row
        //
        protected override void RemoveRow(int RowIndex)
        {
            // Dispatched on the rule Tag's type, as in EditRow; rows without a known rule Tag are
            // left alone.
            if (DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag is ChnlMsgRuleDataControl)
            {
                RemoveChnlRuleRow(RowIndex);
            } else if (DataGridViewRules[ColRuleEnabled.Index, RowIndex].Tag is StnMsgRuleDataControl)
            {
                RemoveStnRuleRow(RowIndex);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it is not null; base.Dispose
            // always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets only the control's font-based scaling and name; the grid and its columns come from
        /// the base class.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CombinedMsgRuleDataGridViewControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CombinedMsgRuleDataGridViewControl";
            this.ResumeLayout(false);
        }
    }
}
