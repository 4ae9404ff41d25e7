/*
 * Edits one message action: the user chosen from a combo box filled from UserInfoSet, and a notify
 * channel picked by radio buttons. Set loads an action object with the change handlers detached,
 * and Get writes the current choices back into that same object. GUI_DataChanged is wired to the
 * combo and radio changes. It re-enables each channel according to the selected user and raises
 * OnDataChanged. UserInfoSet should be assigned before Set, because Set restores the selections
 * only when a user list is present.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryBase;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public partial class MsgActionEditControl : UserControlBase
    {
        public override void SyncControlColor()
        {
            base.SyncControlColor();
            NativeDllImport.SyncButton(this);
        }

        public MsgActionEditControl()
        {
            InitializeComponent();
            // The Twitter radio starts hidden, yet Get and Set still handle the Twitter type, so
            // it can be checked only by Set.
            RadioButtonTwitter.Visible = false;
        }

        private void PanelCombox_SizeChanged(object sender, EventArgs e)
        {
            // Centres the combo vertically inside the panel. For example, a panel height of 30 and
            // a combo height of 22 give (30 - 22) / 2 = 4 pixels of top and bottom padding, while
            // the left and right padding are kept as they were.
            int padding_v = (PanelCombox.Height - (ComboBoxUser.Height)) / 2;
            PanelCombox.Padding = new Padding(PanelCombox.Padding.Left, padding_v, PanelCombox.Padding.Right, padding_v);

        }

        /// <summary>
        /// Rebuilds the combo items from _UserInfoSet and reselects the entry whose ID matches the
        /// action's UserID. SelectedIndexChanged is detached during the rebuild so it raises no
        /// OnDataChanged, and the finally block reattaches it even when an exception is swallowed.
        /// </summary>
        private void UpdateGUIuserList()
        {
            try
            {
                ComboBoxUser.SelectedIndexChanged -= GUI_DataChanged;

                ClassLibraryGenericDataBase.MsgActionDataControl MsgActionInfoCtrl_tmp = MsgActionDataCtrl;

                ComboBoxUser.Items.Clear();
                Application.DoEvents();

                // With no user list the combo is left empty after Clear, so nothing is selected.
                if (_UserInfoSet != null)
                {
                    for (int i = 0; i < _UserInfoSet.Count; i++)
                    {
                        ComboBoxUser.Items.Add(_UserInfoSet[i]);
                    }
                    Application.DoEvents();

                    if (MsgActionInfoCtrl_tmp != null)
                    {
                        for (int i = 0; i < _UserInfoSet.Count; i++)
                        {
                            // Only the first user with a matching ID is selected. If no ID
                            // matches, the index stays at -1 from the Clear.
                            if (MsgActionInfoCtrl_tmp.UserID == _UserInfoSet[i].ID)
                            {
                                ComboBoxUser.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            catch { }
            finally
            {
                ComboBoxUser.SelectedIndexChanged += GUI_DataChanged;
            }
        }

        public ClassLibraryGenericDataBase.UserInfoDataList UserInfoSet
        {
            get
            {
                return _UserInfoSet;
            }
            set
            {
                _UserInfoSet = value;
                UpdateGUIuserList();
            }
        }

        /// <summary>
        /// Writes the radio and combo state into the object last passed to Set and returns that
        /// same instance. If Set was never given an object, null is returned and nothing is
        /// written. The radios are tested in the order Email, Sms, Twitter, None, and the first
        /// checked one wins.
        /// </summary>
        public ClassLibraryGenericDataBase.MsgActionDataControl Get()
        {
            if (MsgActionDataCtrl != null)
            {
                if (RadioButtonEmail.Checked)
                {
                    MsgActionDataCtrl.NotifyType = ClassLibraryGenericDataBase.MsgActionDataControl.MsgNotifyType.Email;
                }
                else if (RadioButtonSms.Checked)
                {
                    MsgActionDataCtrl.NotifyType = ClassLibraryGenericDataBase.MsgActionDataControl.MsgNotifyType.Sms;
                }
                else if (RadioButtonTwitter.Checked)
                {
                    MsgActionDataCtrl.NotifyType = ClassLibraryGenericDataBase.MsgActionDataControl.MsgNotifyType.Twitter;
                }
                else if (RadioButtonNone.Checked)
                {
                    MsgActionDataCtrl.NotifyType = ClassLibraryGenericDataBase.MsgActionDataControl.MsgNotifyType.None;
                }


                if (ComboBoxUser.SelectedItem != null)
                {
                    ClassLibraryGenericDataBase.UserInfoDataControl UserInfoCtrl = ComboBoxUser.SelectedItem as ClassLibraryGenericDataBase.UserInfoDataControl;
                    MsgActionDataCtrl.UserID = UserInfoCtrl.ID;
                    MsgActionDataCtrl.UserCtrl = UserInfoCtrl;
                }
                else
                {
                    // With no user selected, UserID is stored as 0 and UserCtrl is cleared.
                    MsgActionDataCtrl.UserID = 0;
                    MsgActionDataCtrl.UserCtrl = null;
                }               
            }

            return MsgActionDataCtrl;
        }

        /// <summary>
        /// All five change handlers are detached so that loading an action does not raise
        /// OnDataChanged. The finally block reattaches them in every case.
        /// </summary>
        public void Set(ClassLibraryGenericDataBase.MsgActionDataControl MsgActionDataCtrl)
        {
            try
            {
                ComboBoxUser.SelectedIndexChanged -= GUI_DataChanged;
                RadioButtonNone.CheckedChanged -= GUI_DataChanged;
                RadioButtonEmail.CheckedChanged -= GUI_DataChanged;
                RadioButtonSms.CheckedChanged -= GUI_DataChanged;
                RadioButtonTwitter.CheckedChanged -= GUI_DataChanged;


                this.MsgActionDataCtrl = MsgActionDataCtrl;

                // A null action resets the control to no user and None. With no UserInfoSet the
                // reference is stored, but the controls keep their previous state.
                if (MsgActionDataCtrl == null)
                {
                    ComboBoxUser.SelectedIndex = -1;
                    RadioButtonNone.Checked = true;
                }
                else if (UserInfoSet != null)
                {
                    // In this branch and in the null branch, channel availability is not
                    // recomputed, so the radios keep their earlier Enabled state.
                    if (MsgActionDataCtrl.UserCtrl == null)
                    {
                        ComboBoxUser.SelectedIndex = -1;
                        RadioButtonNone.Checked = true;
                    }
                    else
                    {                       
                        ComboBoxUser.SelectedItem = MsgActionDataCtrl.UserCtrl;
                        // Availability is set from the selected user before the radio is checked.
                        // A null selection here disables Email, SMS and Twitter.
                        CheckFunctionAvailability(ComboBoxUser.SelectedItem as ClassLibraryGenericDataBase.UserInfoDataControl);
                        switch (MsgActionDataCtrl.NotifyType)
                        {
                            case ClassLibraryGenericDataBase.MsgActionDataControl.MsgNotifyType.None:
                                {
                                    RadioButtonNone.Checked = true;
                                }
                                break;
                            case ClassLibraryGenericDataBase.MsgActionDataControl.MsgNotifyType.Email:
                                {
                                    RadioButtonEmail.Checked = true;
                                }
                                break;
                            case ClassLibraryGenericDataBase.MsgActionDataControl.MsgNotifyType.Sms:
                                {
                                    RadioButtonSms.Checked = true;
                                }
                                break;
                            case ClassLibraryGenericDataBase.MsgActionDataControl.MsgNotifyType.Twitter:
                                {
                                    RadioButtonTwitter.Checked = true;
                                }
                                break;
                        }                        
                    }
                }
            }
            catch
            {

            }
            finally
            {                
                ComboBoxUser.SelectedIndexChanged += GUI_DataChanged;
                RadioButtonNone.CheckedChanged += GUI_DataChanged;
                RadioButtonEmail.CheckedChanged += GUI_DataChanged;
                RadioButtonSms.CheckedChanged += GUI_DataChanged;
                RadioButtonTwitter.CheckedChanged += GUI_DataChanged;
            }
        }

        /// <summary>
        /// Each channel radio is enabled from the user's availability flag. With no user, all three
        /// are disabled. None is never disabled here, so it is always left as a choice.
        /// </summary>
        private void CheckFunctionAvailability(ClassLibraryGenericDataBase.UserInfoDataControl UserInfoCtrl)
        {
            if (UserInfoCtrl != null)
            {
                RadioButtonEmail.Enabled = UserInfoCtrl.IsEmailAvailable;
                RadioButtonSms.Enabled = UserInfoCtrl.IsSmsAvailable;
                RadioButtonTwitter.Enabled = UserInfoCtrl.IsTwitterAvailable;
            }
            else
            {
                RadioButtonEmail.Enabled = false;
                RadioButtonSms.Enabled = false;
                RadioButtonTwitter.Enabled = false;
            }
        }

        public event EventHandler OnUserInfoChanged;
        /// <summary>
        /// Opens the user editor modally, with the current combo user preselected when there is
        /// one.
        /// </summary>
        private void ButtonUser_Click(object sender, EventArgs e)
        {
            FrmUserEditor FrmUserEditor = new FrmUserEditor();
            FrmUserEditor.SelectUserEnabled = true;
            FrmUserEditor.SetUserInfoSet(UserInfoSet);

            if (ComboBoxUser.SelectedItem is ClassLibraryGenericDataBase.UserInfoDataControl)
            {
                FrmUserEditor.SelectedUser = ComboBoxUser.SelectedItem as ClassLibraryGenericDataBase.UserInfoDataControl;
            }

            DialogResult result = FrmUserEditor.ShowDialog();
            // The list is rebuilt whatever the dialog result. Reselection goes by the action's
            // stored UserID, so a combo choice that Get has not yet saved is replaced.
            UpdateGUIuserList();

            if (result == DialogResult.OK)
            {
                // The handler is attached again by this point, so this selection raises
                // GUI_DataChanged and then OnDataChanged.
                ComboBoxUser.SelectedItem = FrmUserEditor.SelectedUser;
                CheckFunctionAvailability(ComboBoxUser.SelectedItem as ClassLibraryGenericDataBase.UserInfoDataControl);
            }

            // OnUserInfoChanged is raised whenever the editor reports a change, even if the dialog
            // was cancelled.
            if (FrmUserEditor.IsModified)
            {
                if (OnUserInfoChanged != null) { OnUserInfoChanged(this, new EventArgs()); }
            }
            FrmUserEditor.Dispose();
        }

        public event EventHandler OnMsgActionDeleted;
        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            // Only OK raises OnMsgActionDeleted. The control does not remove itself; subscribers
            // must do that.
            if (MessageBox.Show("Remove this Action?", "Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                == DialogResult.OK)
            {
                if (OnMsgActionDeleted != null) { OnMsgActionDeleted(this, new EventArgs()); }
            }
        }

        public event EventHandler OnDataChanged;
        private void GUI_DataChanged(object sender, EventArgs e)
        {
            // A checked radio button whose channel the user lacks falls back to None, so Get does
            // not report a channel the user cannot use.
            CheckFunctionAvailability(ComboBoxUser.SelectedItem as ClassLibraryGenericDataBase.UserInfoDataControl);
            if ((RadioButtonEmail.Checked && !RadioButtonEmail.Enabled) || (RadioButtonSms.Checked && !RadioButtonSms.Enabled) || (RadioButtonTwitter.Checked && !RadioButtonTwitter.Enabled)) RadioButtonNone.Checked = true;
            // Setting None's Checked above re-enters this handler through the radio events. Each
            // radio change also fires once for the button unchecked and once for the one checked.
            // So one user action can raise OnDataChanged several times.
            if (OnDataChanged != null) { OnDataChanged(this, new EventArgs()); }
        }
    }
}
