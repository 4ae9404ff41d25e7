/*
 * Edits a list of user records shown as child nodes under one root node of a tree, with the edit
 * panel on the right bound to whichever child is selected. Each child node's Tag holds a
 * UserInfoDataControl. When the selection changes, the panel's contents are first written back
 * into the previously selected node's Tag, and then the new record is loaded. A derived class
 * fills the tree with SetUserInfoSet and collects the records with GetUserInfoSet. IsModified
 * records adds, removes, edits and a confirmed mail server dialog, and stays set until the tree is
 * reloaded or ResetIsModified is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;

namespace ClassLibraryNotification
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class UserInfoSetControl : UserControlBase
    {
        /// <summary>
        /// Null until SetUserInfoSet runs; AddNewNode, GetUserInfoSet and the SelectedUser setter
        /// dereference it, so SetUserInfoSet must be called first.
        /// </summary>
        private TreeNode RootNode = null;
        /// <summary>
        /// The node whose record is currently loaded in the edit panel. During AfterSelect it still
        /// points at the old node, which is what lets the old record be saved before the new one is
        /// shown.
        /// </summary>
        protected TreeNode SelectedNode = null;

        #region Color
        public override void SyncControlColor()
        {
            base.SyncControlColor();
            NativeDllImport.SyncButton(this);
        }
        #endregion

        public UserInfoSetControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so it overrides the designer's GroupTwitterVisible =
            // true.
            GroupTwitterVisible = false;
            IsModified = false;
        }

        private void TreeViewUser_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void PanelTree_SizeChanged(object sender, EventArgs e)
        {
            // Splits the row evenly between the two buttons: Add gets half the combined width and
            // Remove, docked Fill, takes the rest. For example, Add 96 and Remove 155 gives Add
            // (96+155)/2 = 125, leaving Remove 126; integer division gives the odd pixel to
            // Remove.
            ButtonAdd.Width = (ButtonAdd.Width + ButtonRemove.Width) / 2;
        }
        
        #region UserInfoEditCtrl
        /// <summary>
        /// Set by edits, adds, removes and a confirmed SMTP dialog; cleared only by SetUserInfoSet
        /// and ResetIsModified.
        /// </summary>
        public bool IsModified { get; private set; }
        public void ResetIsModified()
        {
            IsModified = false;
        }

        /// <summary>
        /// Shows or hides the Select / Exit panel. Its buttons carry DialogResult OK and Cancel, so
        /// when the control sits on a modally shown form, clicking either one closes that form.
        /// </summary>
        public bool SelectUserEnabled
        {
            get
            {
                return PanelTreeSelect.Visible;
            }
            set
            {
                PanelTreeSelect.Visible = value;
            }
        }

        public bool GroupPersonalInfoVisible
        {
            get
            {
                return UserInfoEditCtrl.GroupPersonalInfoVisible;
            }
            set
            {
                UserInfoEditCtrl.GroupPersonalInfoVisible = value;
            }
        }
        public string GroupPersonalInfoText
        {
            get
            {
                return UserInfoEditCtrl.GroupPersonalInfoText;
            }
            set
            {
                UserInfoEditCtrl.GroupPersonalInfoText = value;
            }
        }

        public bool GroupEmailVisible
        {
            get
            {
                return UserInfoEditCtrl.GroupEmailVisible;
            }
            set
            {
                UserInfoEditCtrl.GroupEmailVisible = value;
            }
        }
        public string GroupEmailText
        {
            get
            {
                return UserInfoEditCtrl.GroupEmailText;
            }
            set
            {
                UserInfoEditCtrl.GroupEmailText = value;
            }
        }

        public bool GroupSmsVisible
        {
            get
            {
                return UserInfoEditCtrl.GroupSmsVisible;
            }
            set
            {
                UserInfoEditCtrl.GroupSmsVisible = value;
            }
        }
        public string GroupSmsText
        {
            get
            {
                return UserInfoEditCtrl.GroupSmsText;
            }
            set
            {
                UserInfoEditCtrl.GroupSmsText = value;
            }
        }

        public bool GroupTwitterVisible
        {
            get
            {
                return UserInfoEditCtrl.GroupTwitterVisible;
            }
            set
            {
                UserInfoEditCtrl.GroupTwitterVisible = value;
            }
        }
        public string GroupTwitterText
        {
            get
            {
                return UserInfoEditCtrl.GroupTwitterText;
            }
            set
            {
                UserInfoEditCtrl.GroupTwitterText = value;
            }
        }



        /// <summary>
        /// Appends a node labelled with the record's UserName under the root. It neither selects
        /// the node nor touches IsModified; the callers decide that.
        /// </summary>
        private TreeNode AddNewNode(UserInfoDataControl Ctrl)
        {
            TreeNode TN = new TreeNode(Ctrl.UserName);
            TN.Tag = Ctrl;
            RootNode.Nodes.Add(TN);
            return TN;
        }

        /// <summary>
        /// Rebuilds the tree from scratch under a new root. A null list leaves only the unexpanded
        /// root. Selecting the root raises AfterSelect, which empties and disables the edit panel
        /// until a record is picked.
        /// </summary>
        protected void SetUserInfoSet(UserInfoDataList UserInfoSet)
        {
            IsModified = false;

            TreeViewUser.Nodes.Clear();
            RootNode = TreeViewUser.Nodes.Add("Address Book");

            if (UserInfoSet != null)
            {
                foreach (UserInfoDataControl Ctrl in UserInfoSet)
                {
                    this.AddNewNode(Ctrl);
                }
                RootNode.Expand();
            }

            TreeViewUser.SelectedNode = RootNode;
            TreeViewUser.Focus();
        }

        /// <summary>
        /// Flushes pending panel edits into the selected node first, so the last typed changes are
        /// included. Then it clears the given list and refills it in tree order, returning that
        /// same list instance.
        /// </summary>
        protected UserInfoDataList GetUserInfoSet(UserInfoDataList UserInfoSet)
        {
            UpdateSelectedNodeCtrl();

            UserInfoSet.Clear();

            foreach (TreeNode TN in RootNode.Nodes)
            {
                if (TN.Tag is UserInfoDataControl)
                {
                    UserInfoSet.Add(TN.Tag as UserInfoDataControl);
                }
            }

            return UserInfoSet;
        }

        /// <summary>
        /// Returns true only when a record node is loaded. The Tag is replaced with whatever
        /// UserInfoEditCtrl.Get returns.
        /// </summary>
        private bool UpdateSelectedNodeCtrl()
        {
            if (SelectedNode != null && SelectedNode.Tag != null && SelectedNode.Tag is UserInfoDataControl)
            {
                SelectedNode.Tag = UserInfoEditCtrl.Get(SelectedNode.Tag as UserInfoDataControl);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The getter saves pending edits before returning the record; it returns null when the
        /// root or nothing is selected. The setter matches on UserName, so with duplicate names the
        /// first node wins. A null value or no match leaves the selection unchanged.
        /// </summary>
        public UserInfoDataControl SelectedUser
        {
            get
            {
                if (UpdateSelectedNodeCtrl() == true)
                {
                    return SelectedNode.Tag as UserInfoDataControl;
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                foreach (TreeNode TN in RootNode.Nodes)
                {
                    if (TN.Tag is UserInfoDataControl)
                    {
                        if ((TN.Tag as UserInfoDataControl).UserName == value.UserName)
                        {
                            TreeViewUser.SelectedNode = TN;
                            return;
                        }
                    }
                }
            }
        }

        private void TreeViewUser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Must run before SelectedNode is reassigned, or the edits made to the previous record
            // would be lost.
            if (SelectedNode != null && SelectedNode.Tag != null && SelectedNode.Tag is UserInfoDataControl)
            {
                SelectedNode.Tag = UserInfoEditCtrl.Get(SelectedNode.Tag as UserInfoDataControl);
            }

            SelectedNode = TreeViewUser.SelectedNode;
            if (SelectedNode != null && SelectedNode.Tag != null && SelectedNode.Tag is UserInfoDataControl)
            {
                ButtonRemove.Enabled = true;
                ButtonSelect.Enabled = true;
                UserInfoEditCtrl.Set(SelectedNode.Tag as UserInfoDataControl);
                UserInfoEditCtrl.Enabled = true;
            }
            else
            {
                // The root or an empty selection has no record, so the panel is cleared and the
                // buttons that need a record are disabled.
                UserInfoEditCtrl.Set(null);
                UserInfoEditCtrl.Enabled = false;
                ButtonRemove.Enabled = false;
                ButtonSelect.Enabled = false;
            }
        }

        private void ButtonSelect_Click(object sender, EventArgs e)
        {
            // Saves the panel into the record before the OK DialogResult closes the hosting form.
            if (SelectedNode != null && SelectedNode.Tag != null && SelectedNode.Tag is UserInfoDataControl)
            {
                SelectedNode.Tag = UserInfoEditCtrl.Get(SelectedNode.Tag as UserInfoDataControl);
            }
        }

        private void ButtonSMTP_Click(object sender, EventArgs e)
        {
            // EditSmtpSetting is called before IsModified is read, so the dialog is shown even
            // when IsModified is already true; the OR keeps an earlier true.
            IsModified = ((MessageCenter.EditSmtpSetting() == DialogResult.OK) || IsModified);
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            if (TreeViewUser.SelectedNode.Tag is UserInfoDataControl)
            {
                UserInfoDataControl Ctrl = TreeViewUser.SelectedNode.Tag as UserInfoDataControl;

                StringBuilder sb = new StringBuilder();
                // The warning depends on how many actions reference the record: 1 gives the
                // singular text, 3 gives "There are 3 notification settings…", and 0 shows only
                // the final question.
                if (Ctrl.ActionList.Count == 1)
                {
                    sb.AppendLine("There is a notification setting referencing this Recipient.");
                    sb.AppendLine("Removing this one will also set the associated notification setting inactive.");
                }
                else if (Ctrl.ActionList.Count > 1)
                {
                    sb.AppendLine("There are " + Ctrl.ActionList.Count.ToString() + " notification settings referencing this Recipient.");
                    sb.AppendLine("Removing this one will also set the associated notification settings inactive.");
                }
                sb.AppendLine("Remove this Recipient?");
                if (MessageBox.Show(sb.ToString(), "Remove", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // Unlinks each action from this recipient by zeroing its UserID and clearing
                    // UserCtrl before the node is removed.
                    foreach (MsgActionDataControl ActCtrl in Ctrl.ActionList)
                    {
                        ActCtrl.UserID = 0;
                        ActCtrl.UserCtrl = null;
                    }

                    RootNode.Nodes.Remove(TreeViewUser.SelectedNode);
                    IsModified = true;
                }
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // Adding the node and then selecting it raises AfterSelect, which loads the new "New"
            // record into the panel for editing.
            UserInfoDataControl Ctrl = new UserInfoDataControl();
            Ctrl.UserName = "New";

            TreeNode TN = AddNewNode(Ctrl);
            TreeViewUser.SelectedNode = TN;
            IsModified = true;
        }

        private void UserInfoEditCtrl_OnDataChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void UserInfoEditCtrl_OnUserNameChanged(object sender, EventArgs e)
        {
            // Keeps the node label in step with the name as it is typed; ignored while the root is
            // selected.
            if (SelectedNode != null && SelectedNode.Tag != null && SelectedNode.Tag is UserInfoDataControl)
            {
                SelectedNode.Text = UserInfoEditCtrl.UserName;
                IsModified = true;
            }
        }
        #endregion
    }
}
