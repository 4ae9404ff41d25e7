/*
 * Edits one message rule: a rule row (enabled flag, condition, threshold), data-type radio
 * buttons, a scrolling list of action rows and a message editor with marker-insert buttons. Set
 * stores the rule ID and rebuilds the action rows from a list, and Get reads them back, stamping
 * each with that ID. Change, delete and user-info events from the rows are relayed outward as this
 * control's own events. The control's height grows and shrinks with the number of rows.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public partial class MsgRuleEditControl : UserControlBase
    {
        /// <summary>
        /// Stays null until UserInfoSet is assigned. Each new action row is given this value.
        /// </summary>
        private UserInfoDataList _UserInfoSet = null;
        /// <summary>
        /// Assigned by Set. ButtonAdd_Click uses it as the parent of new actions, and Get stamps it
        /// on every returned action. It is 0 until Set runs.
        /// </summary>
        private long RuleID;
        /// <summary>
        /// Floor for the control's height. AdjustSize never goes below it and falls back to it when
        /// there are no rows.
        /// </summary>
        protected int DesignedHeight = 170;

        public override void SyncControlColor()
        {
            base.SyncControlColor();
            NativeDllImport.SyncButton(this);
        }

        public MsgRuleEditControl() : base()
        {
            InitializeComponent();
        }

        public bool GroupRuleVisible { get { return GroupBoxRule.Visible; } set { GroupBoxRule.Visible = value; } }

        public bool GroupDataTypeVisible { get { return GroupBoxDataType.Visible; } set { GroupBoxDataType.Visible = value; } }

        /// <summary>
        /// The splitter is hidden together with the action box so it is never left alone above the
        /// message box.
        /// </summary>
        public bool GroupActionVisible { get { return GroupBoxAction.Visible; } set { GroupBoxAction.Visible = value; SplitterActionMessage.Visible = value; } }

        public bool GroupMessageVisible { get { return GroupBoxMessage.Visible; } set { GroupBoxMessage.Visible = value; } }

        public bool PanelIdVisible { get { return PanelID.Visible; } set { PanelID.Visible = value; } }

        private void PanelID_SizeChanged(object sender, EventArgs e)
        {
            // Gives LabelParent half the two labels' combined width, and LabelID, docked Fill,
            // takes the rest. For example, 296 + 421 gives LabelParent a width of 358.
            LabelParent.Width = (LabelParent.Width + LabelID.Width) / 2;
        }

        public bool EnableDelete { get { return ButtonRemove.Enabled; } set { ButtonRemove.Enabled = value; } }

        public UserInfoDataList UserInfoSet
        {
            get { return _UserInfoSet; }
            // Assigning a set pushes it at once into every existing action row.
            set { _UserInfoSet = value; UpdateGUIuserList(); }
        }

        private void UpdateGUIuserList()
        {
            // Only MsgActionEditControl children receive the set, and other children are skipped.
            foreach (var ctrl in PanelActions.Controls)
            {
                if (ctrl is MsgActionEditControl)
                {
                    (ctrl as MsgActionEditControl).UserInfoSet = UserInfoSet;
                }
            }
        }   

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A null ActionList leaves the panel empty and resets the height to DesignedHeight.
        /// Exceptions are shown to the user and not rethrown, and the finally block always resumes
        /// layout.
        /// </summary>
        protected void Set(MsgActionDataList ActionList, long RuleID)
        {
            try
            {
                PanelActions.SuspendLayout();

                this.RuleID = RuleID;
                
                // Old rows are disposed, which also takes them out of the panel.
                while (PanelActions.Controls.Count > 0) PanelActions.Controls[0].Dispose();
                PanelActions.Controls.Clear();
                if (ActionList != null)
                {
                    foreach (var ActionData in ActionList)
                    {
                       AddMsgActionEditControl(ActionData);
                    }
                }

                AdjustSize();
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
            }
            finally
            {
                PanelActions.ResumeLayout();
            }
        }

        /// <summary>
        /// Clears and refills the given list, or creates one if it is null. Each added row is moved
        /// to index 0, so walking from the last index to the first returns the actions in the order
        /// they were added.
        /// </summary>
        protected MsgActionDataList Get(MsgActionDataList ActionList)
        {
            if(ActionList == null)
            {
                ActionList = new MsgActionDataList();
            }
            else
            {
                ActionList.Clear();
            }


            for (int i = PanelActions.Controls.Count; i > 0; i--)
            {
                if (PanelActions.Controls[i - 1] is MsgActionEditControl)
                {
                    var ActionData = (PanelActions.Controls[i - 1] as MsgActionEditControl).Get();
                    // Rows whose UserCtrl is null are left out of the result.
                    if (ActionData.UserCtrl != null)
                    {
                        // Each action's parent ID is overwritten with the current RuleID.
                        ActionData.ParentID = RuleID;
                        ActionList.Add(ActionData);
                    }
                }
            }
            return ActionList;
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // The new row belongs to the current RuleID. Afterwards the control grows to fit it,
            // and OnDataChanged reports the change.
            var actionData = new MsgActionDataControl(RuleID,-1,0,MsgActionDataControl.MsgNotifyType.None);
            MsgActionEditControl ctrl = AddMsgActionEditControl(actionData);
            ctrl.Focus();
            AdjustSize(ctrl);

            EditCtrlDataChanged();

        }

        private void AdjustSize()
        {
            if (PanelActions.Controls.Count > 0)
            {
                // The height of the row at index 0 stands in for every row's height.
                var ctrl = PanelActions.Controls[0];
                AdjustSize(ctrl);
            }
            else
            {
                AdjustSize(null);
            }
        }

        private void AdjustSize(Control Ctrl)
        {
            if (Ctrl != null)
            {
                // Total row height minus the panel's current height, plus half a row. With 3 rows
                // of 40 and a panel of 100, that is 120 − 100 + 20 = 40, so the control grows by
                // 40. A negative delta shrinks it, but never below DesignedHeight.
                int Delta = PanelActions.Controls.Count * Ctrl.Height - PanelActions.Height + Ctrl.Height / 2;
                this.Height = Math.Max(DesignedHeight, this.Height + Delta);
            }
            else
            {
                this.Height = DesignedHeight;
            }
            // Recomputes the scrollbars after the height change.
            this.AdjustFormScrollbars(true);
        }

        private MsgActionEditControl AddMsgActionEditControl(MsgActionDataControl DataCtrl)
        {
            if (DataCtrl != null)
            {
                MsgActionEditControl ActionEditCtrl = new MsgActionEditControl();

                ActionEditCtrl.UserInfoSet = this.UserInfoSet;
                ActionEditCtrl.Set(DataCtrl);
                ActionEditCtrl.OnMsgActionDeleted += ActionEditCtrl_OnMsgActionDeleted;
                ActionEditCtrl.OnDataChanged += ActionEditCtrl_OnDataChanged;
                ActionEditCtrl.OnUserInfoChanged += ActionEditCtrl_OnUserInfoChanged;

                PanelActions.Controls.Add(ActionEditCtrl);
                // BringToFront puts the row at child index 0. Docked-Top controls at lower indexes
                // are laid out after those above them, so a new row appears below the existing
                // rows.
                ActionEditCtrl.BringToFront();
                ActionEditCtrl.Dock = DockStyle.Top;

                return ActionEditCtrl;
            }
            return null;
        }

        public event EventHandler OnUserInfoChanged;

        /// <summary>
        /// A row's user change reassigns the shared set to all rows, then the event is raised
        /// outward.
        /// </summary>
        private void ActionEditCtrl_OnUserInfoChanged(object sender, EventArgs e)
        {
            UpdateGUIuserList();

            if (OnUserInfoChanged != null)
            {
                OnUserInfoChanged.Invoke(this, new EventArgs());
            }
        }

        public event EventHandler OnDataChanged;
        protected void EditCtrlDataChanged()
        {
            if (OnDataChanged != null)
            {
                OnDataChanged.Invoke(this, new EventArgs());
            }
        }
        private void ActionEditCtrl_OnDataChanged(object sender, EventArgs e)
        {
            EditCtrlDataChanged();
        }

        /// <summary>
        /// Senders not found in the panel are ignored. A removed row triggers a resize and
        /// OnDataChanged.
        /// </summary>
        private void ActionEditCtrl_OnMsgActionDeleted(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Control ctrl = sender as Control;
                if (PanelActions.Controls.IndexOf(ctrl) >= 0)
                {
                    PanelActions.Controls.Remove(ctrl);
                    AdjustSize();

                    if (OnDataChanged != null)
                    {
                        OnDataChanged.Invoke(this, new EventArgs());
                    }
                }
            }
        }

        public event EventHandler OnMsgRuleDeleted;
        /// <summary>
        /// The control does not remove itself. After the user confirms, it only raises
        /// OnMsgRuleDeleted, so nothing happens without a handler.
        /// </summary>
        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Remove this Rule?", "Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                if (OnMsgRuleDeleted != null)
                {
                    OnMsgRuleDeleted.Invoke(this, new EventArgs());
                }
            }
        }

        public event EventHandler<EventChannelProcessor> OnSelectChannel;
        /// <summary>
        /// The handler is expected to fill cp.CP. If it does, that marker is inserted, and if it
        /// stays null the markers are refreshed. With no subscriber, only focus moves.
        /// </summary>
        private void ButtonInsertChannel_Click(object sender, EventArgs e)
        {
            if (OnSelectChannel != null)
            {
                EventChannelProcessor cp = new EventChannelProcessor();
                OnSelectChannel(this, cp);
                if (cp.CP != null)
                {
                    RuleMessageEditCtrl.InsertMarker(cp.CP);
                }
                else
                {
                    RuleMessageEditCtrl.RefreshMarker();
                }
            }
            RuleMessageEditCtrl.Focus();
        }

        private void ButtonInsertStationName_Click(object sender, EventArgs e)
        {
            RuleMessageEditCtrl.InsertMarker(MsgRuleDataControlBase.StationNameMarker);
            RuleMessageEditCtrl.Focus();
        }

        private void ButtonInsertDateTime_Click(object sender, EventArgs e)
        {
            RuleMessageEditCtrl.InsertMarker(MsgRuleDataControlBase.DateTimeMarker);
            RuleMessageEditCtrl.Focus();
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            RuleMessageEditCtrl.RemoveMarker();
            RuleMessageEditCtrl.Focus();
        }

        private void RuleMessageEditCtrl_SelectionChanged(object sender, EventArgs e)
        {

            // Remove is enabled only when the caret sits in protected text with nothing selected.
            // The insert buttons take the opposite state, so nothing can be inserted inside a
            // marker.
            ButtonDelete.Enabled = RuleMessageEditCtrl.SelectionProtected && RuleMessageEditCtrl.SelectionLength == 0;
            ButtonInsertChannel.Enabled = !ButtonDelete.Enabled;
            ButtonInsertDateTime.Enabled = !ButtonDelete.Enabled;
            ButtonInsertStationName.Enabled = !ButtonDelete.Enabled;
        }

    }
}
