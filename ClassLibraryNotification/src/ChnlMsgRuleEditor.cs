/*
 * Shows a dialog for editing one channel message rule, built around an embedded
 * ChnlMsgRuleEditControl. The caller calls Set to put the item name in the title and load the rule
 * data, shows the form, then reads the edited data back with Get. Events from the embedded control
 * are passed on to this form's subscribers. Data changes set IsModified, which nothing in this
 * class clears. The OK and Cancel buttons close the dialog through their DialogResult properties.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using System;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    public class EventChannelProcessor : EventArgs
    {
        /// <summary>
        /// Channel processor carried with an OnSelectChannel notification.
        /// </summary>
        public ChannelProcessor CP;
    }

    public class FrmChnlMsgRuleEditor : FormBase
    {
        /// <summary>
        /// Set to true only by RuleEditCtrl_OnDataChanged, so once set it stays true for the life
        /// of the form.
        /// </summary>
        private bool _IsModified;

        protected override void OnWindowsColorToneChanged()
        {
            base.OnWindowsColorToneChanged();
            // Runs after the base handling so the form's colors follow the new Windows color tone.
            NativeDllImport.SyncColor(this);
        }

        public FrmChnlMsgRuleEditor()
        {
            InitializeComponent();
        }

        public UserInfoDataList UserInfoSet
        {
            get
            {
                return RuleEditCtrl.UserInfoSet;
            }
            set
            {
                RuleEditCtrl.UserInfoSet = value;
            }
        }
        /// <summary>
        /// For ItemName "Pump1" the title becomes "Rule Editor - Pump1".
        /// </summary>
        public void Set(string ItemName, ChnlMsgRuleDataControl RuleDataCtrl)
        {
            this.Text = "Rule Editor - " + ItemName;
            RuleEditCtrl.Set(RuleDataCtrl);
        }

        public ChnlMsgRuleDataControl Get()
        {
            return RuleEditCtrl.Get();
        }

        public bool IsModified
        {
            get
            {
                return this._IsModified;
            }
        }
        private void RuleEditCtrl_OnDataChanged(object sender, EventArgs e)
        {
            this._IsModified=true;
        }

        /// <summary>
        /// Intentionally empty; the designer also sets EnableDelete to false on the control.
        /// </summary>
        private void RuleEditCtrl_OnMsgRuleDeleted(object sender, EventArgs e)
        {
        }

        public event EventHandler OnUserInfoChanged;
        /// <summary>
        /// Raises a new EventArgs with this form as the sender, so subscribers see the form rather
        /// than the inner control.
        /// </summary>
        private void RuleEditCtrl_OnUserInfoChanged(object sender, EventArgs e)
        {
            if (OnUserInfoChanged != null)
            {
                OnUserInfoChanged(this, new EventArgs());
            }
        }


        public event EventHandler<EventChannelProcessor> OnSelectChannel;
        /// <summary>
        /// Unlike the user-info relay, this passes on the control's own sender and arguments
        /// unchanged.
        /// </summary>
        private void RuleEditCtrl_OnSelectChannel(object sender, EventChannelProcessor e)
        {
            if (OnSelectChannel != null)
            {
                OnSelectChannel(sender, e);
            }
        }

        #region Dispose/Initialize
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.RuleEditCtrl = new ClassLibraryNotification.ChnlMsgRuleEditControl();
            this.PanelChannelAddDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(0, 302);
            this.PanelChannelAddDel.Name = "PanelChannelAddDel";
            this.PanelChannelAddDel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.PanelChannelAddDel.Size = new System.Drawing.Size(565, 34);
            this.PanelChannelAddDel.TabIndex = 28;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonOK.Location = new System.Drawing.Point(302, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(132, 29);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel.Location = new System.Drawing.Point(434, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(131, 29);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // RuleEditCtrl
            // 
            this.RuleEditCtrl.DataTypeVisible = false;
            this.RuleEditCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuleEditCtrl.EnableDelete = false;
            this.RuleEditCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.RuleEditCtrl.GroupActionVisible = true;
            this.RuleEditCtrl.GroupDataTypeVisible = false;
            this.RuleEditCtrl.GroupMessageVisible = false;
            this.RuleEditCtrl.GroupRuleVisible = true;
            this.RuleEditCtrl.Location = new System.Drawing.Point(0, 0);
            this.RuleEditCtrl.Name = "RuleEditCtrl";
            this.RuleEditCtrl.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.RuleEditCtrl.PanelIdVisible = true;
            this.RuleEditCtrl.Size = new System.Drawing.Size(565, 302);
            this.RuleEditCtrl.TabIndex = 0;
            this.RuleEditCtrl.UserInfoSet = null;
            this.RuleEditCtrl.OnSelectChannel += new System.EventHandler<ClassLibraryNotification.EventChannelProcessor>(this.RuleEditCtrl_OnSelectChannel);
            this.RuleEditCtrl.OnUserInfoChanged += new System.EventHandler(this.RuleEditCtrl_OnUserInfoChanged);
            this.RuleEditCtrl.OnDataChanged += new System.EventHandler(this.RuleEditCtrl_OnDataChanged);
            this.RuleEditCtrl.OnMsgRuleDeleted += new System.EventHandler(this.RuleEditCtrl_OnMsgRuleDeleted);
            // 
            // FrmChnlMsgRuleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 336);
            this.Controls.Add(this.RuleEditCtrl);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmChnlMsgRuleEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rule Editor";
            this.PanelChannelAddDel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private ChnlMsgRuleEditControl RuleEditCtrl;
        private System.Windows.Forms.Panel PanelChannelAddDel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;


    }
}
