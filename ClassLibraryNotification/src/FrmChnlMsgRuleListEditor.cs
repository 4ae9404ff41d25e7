/*
 * Hosts a ChnlMsgRuleListEditControl in a sizable dialog with OK and Cancel buttons. Set passes a
 * ChannelProcessor into the control, and Get writes the edited rules back into a processor. Set
 * must be called before the form is shown: when no processor was supplied, the Shown handler
 * reports an error and sets DialogResult to Abort. IsModified starts false on each Set and turns
 * true once the control raises OnDataChanged. The control's OnUserInfoChanged is re-raised as the
 * form's own event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

using ClassLibraryBase ;
using ClassLibraryGenericDataBase ;
using ClassLibraryCloudProcessors ;
namespace ClassLibraryNotification
{
    public class FrmChnlMsgRuleListEditor : FormBase
    {
		private UserInfoDataList _UserInfoSet ;
        /// <summary>
        /// True only after Set received a non-null processor; the Shown handler checks it.
        /// </summary>
        private bool RuleListSet ;
        /// <summary>
        /// Reset by Set and raised by the control's data-changed event; callers read it through
        /// IsModified.
        /// </summary>
        private bool _IsModified ;
        private System.ComponentModel.IContainer components;
        private PrintDocument printDocument1;
        private Panel PanelChannelAddDel;
        private Button ButtonOK;
        private Button ButtonCancel;
        private ChnlMsgRuleListEditControl ChnlMsgRuleListEditCtrl;

		protected override void OnWindowsColorToneChanged()
		{
			base.OnWindowsColorToneChanged();
			NativeDllImport.SyncColor(this) ;
		}

        public FrmChnlMsgRuleListEditor()
        {
            InitializeComponent();
        }

		public UserInfoDataList UserInfoSet
		{
			get { return _UserInfoSet ; }
			set
            {
                _UserInfoSet = value ;
				// Forwarded so the embedded control works from the same user list as the form.
				ChnlMsgRuleListEditCtrl.UserInfoSet = value ;
			}
		}

        public void Set (ChannelProcessor CP)
        {
            // Both flags are reset first, so reusing the form for another processor does not carry
            // over the previous state.
            _IsModified = false ;
            RuleListSet = false ;

            if (CP != null)
            {
                RuleListSet = true ;
                ChnlMsgRuleListEditCtrl.Set(CP) ;
            }
        }

        public void Get(ChannelProcessor CP)
        {
			// Copies the control's current rules into the caller's processor, whether or not
			// IsModified is set.
			ChnlMsgRuleListEditCtrl.Get(CP) ;
        }

        private void FrmChnlMsgRuleListEditor_Shown(object sender, EventArgs e)
        {
            if (!RuleListSet)
            {
                MessageBox.Show("No Channel Processor Assgined", "Error",  MessageBoxButtons.OK, MessageBoxIcon.Error) ;
                // On a form shown modally, setting DialogResult closes it, so the caller gets
                // Abort instead of OK or Cancel.
                this.DialogResult = DialogResult.Abort ;
            }
        }

        public bool IsModified
        { 
            get { return _IsModified ; }
        }

        private void ChnlMsgRuleListEditCtrl_OnDataChanged(object sender, EventArgs e)
        {
            _IsModified = true ;
        }

        public event System.EventHandler OnUserInfoChanged ;

        private void ChnlMsgRuleListEditCtrl_OnUserInfoChanged(object sender, EventArgs e)
        {
            // Re-raised with this form as the sender, so listeners do not need to reach the
            // embedded control.
            if (OnUserInfoChanged != null)
                OnUserInfoChanged(this, new EventArgs()) ;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            printDocument1 = new PrintDocument();
            PanelChannelAddDel = new Panel();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            ChnlMsgRuleListEditCtrl = new ChnlMsgRuleListEditControl();
            PanelChannelAddDel.SuspendLayout();
            SuspendLayout();
            // 
            // PanelChannelAddDel
            // 
            PanelChannelAddDel.Controls.Add(ButtonOK);
            PanelChannelAddDel.Controls.Add(ButtonCancel);
            PanelChannelAddDel.Dock = DockStyle.Bottom;
            PanelChannelAddDel.Location = new Point(0, 464);
            PanelChannelAddDel.Name = "PanelChannelAddDel";
            PanelChannelAddDel.Padding = new Padding(0, 3, 0, 2);
            PanelChannelAddDel.Size = new Size(681, 34);
            PanelChannelAddDel.TabIndex = 27;
            // 
            // ButtonOK
            // 
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.Dock = DockStyle.Right;
            ButtonOK.FlatStyle = FlatStyle.Flat;
            ButtonOK.Location = new Point(418, 3);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(132, 29);
            ButtonOK.TabIndex = 0;
            ButtonOK.Text = "OK";
            ButtonOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Dock = DockStyle.Right;
            ButtonCancel.FlatStyle = FlatStyle.Flat;
            ButtonCancel.Location = new Point(550, 3);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(131, 29);
            ButtonCancel.TabIndex = 1;
            ButtonCancel.Text = "Cancel";
            ButtonCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ChnlMsgRuleListEditCtrl
            // 
            ChnlMsgRuleListEditCtrl.Dock = DockStyle.Fill;
            ChnlMsgRuleListEditCtrl.Font = new Font("Tahoma", 9F);
            ChnlMsgRuleListEditCtrl.Location = new Point(0, 0);
            ChnlMsgRuleListEditCtrl.Name = "ChnlMsgRuleListEditCtrl";
            ChnlMsgRuleListEditCtrl.Size = new Size(681, 464);
            ChnlMsgRuleListEditCtrl.TabIndex = 28;
            ChnlMsgRuleListEditCtrl.UserInfoSet = null;
            ChnlMsgRuleListEditCtrl.OnUserInfoChanged += ChnlMsgRuleListEditCtrl_OnUserInfoChanged;
            ChnlMsgRuleListEditCtrl.OnDataChanged += ChnlMsgRuleListEditCtrl_OnDataChanged;
            // 
            // FrmChnlMsgRuleListEditor
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(681, 498);
            Controls.Add(ChnlMsgRuleListEditCtrl);
            Controls.Add(PanelChannelAddDel);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "FrmChnlMsgRuleListEditor";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Channel Level Message Notification Rule";
            Shown += FrmChnlMsgRuleListEditor_Shown;
            PanelChannelAddDel.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
