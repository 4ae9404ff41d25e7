/*
 * Wizard page that collects a Twitter token and secret through an embedded user-info editor that
 * shows only its Twitter group. It reports the user's choice through DialogResult: OK for Finish,
 * Retry for Back, and Cancel after a confirmed close. The UserCtrl property loads a recipient into
 * the editor and reads the edited recipient back, and every load re-checks whether Finish is
 * enabled.
 */
namespace ClassLibraryNotification {
    using ClassLibraryBase;
    using ClassLibraryCloudProcessors;
    using ClassLibraryGenericDataBase;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class FrmAskTwitter : FormBase {
        private UserInfoDataList _UserInfoSet;
        private IContainer components;
        private Panel PanelChannelAddDel;
        private Button ButtonOK;
        private Button ButtonCancel;
        private Label LabelHeadUp;
        private UserInfoEditControl UserInfoEditCtrl;

        protected override void OnWindowsColorToneChanged() {
            this.OnWindowsColorToneChanged();
            NativeDllImport.SyncColor(this);
        }

        public FrmAskTwitter() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Removing the handler before adding it keeps at most one FormClosing subscription,
        /// because Finish and Back unsubscribe it. The editor is then reloaded from UserCtrl and
        /// Finish is re-checked.
        /// </summary>
        private void Frm_Shown(object sender, EventArgs e) {
            this.FormClosing -= new FormClosingEventHandler(this.Frm_FormClosing);
            this.FormClosing += new FormClosingEventHandler(this.Frm_FormClosing);
            this.UserInfoEditCtrl.Set(this.UserCtrl);
            this.UserInfoEditCtrl_OnDataChanged(this.UserInfoEditCtrl, new EventArgs());
        }

        /// <summary>
        /// Any close not made through Finish or Back asks for confirmation. Answering No keeps the
        /// form open; Yes ends with Cancel, which RuleWizard treats as cancelling the whole wizard.
        /// </summary>
        private void Frm_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = MessageBox.Show("Are you sure you want to cancel the wizard?", "Cancel Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No;
            if (!e.Cancel) {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Finish stays disabled until both the token and the secret contain non-whitespace text,
        /// so a filled token with a blank secret leaves it off.
        /// </summary>
        private void UserInfoEditCtrl_OnDataChanged(object sender, EventArgs e) {
            this.ButtonOK.Enabled = !string.IsNullOrWhiteSpace(this.UserInfoEditCtrl.TwitterToken) && !string.IsNullOrWhiteSpace(this.UserInfoEditCtrl.TwitterSecret);
        }

        /// <summary>
        /// Unsubscribing first lets the form close without the cancel prompt. The wizard reads
        /// Retry as going back to the send-type page.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e) {
            this.FormClosing -= new FormClosingEventHandler(this.Frm_FormClosing);
            this.DialogResult = DialogResult.Retry;
        }

        private void ButtonOK_Click(object sender, EventArgs e) {
            this.FormClosing -= new FormClosingEventHandler(this.Frm_FormClosing);
            this.DialogResult = DialogResult.OK;
        }

        public UserInfoDataControl UserCtrl {
            get {
                // The stored instance is handed to the editor's Get, and its result is what
                // callers receive.
                return this.UserInfoEditCtrl.Get(this._UserCtrl);
            }
            set {
                this._UserCtrl = value;
                this.UserInfoEditCtrl.Set(value);
                this.UserInfoEditCtrl_OnDataChanged(this.UserInfoEditCtrl, new EventArgs());
            }
        }
        private UserInfoDataControl _UserCtrl = new UserInfoDataControl();
        public event EventHandler OnUserInfoChanged;

        public UserInfoDataList UserInfoSet {
            get {
                return this._UserInfoSet;
            }
            set {
                this._UserInfoSet = value;
                this.UserInfoEditCtrl.SetUserInfoSet(value);
            }
        }

        private void ButtonEditUser_Click(object sender, EventArgs e) {
            FrmUserEditor editor = new FrmUserEditor {
                SelectUserEnabled = true
            };
            editor.SetUserInfoSet(this.UserInfoSet);
            if (editor.ShowDialog() == DialogResult.OK) {
                this.UserInfoEditCtrl.Set(editor.SelectedUser);
                this.UserInfoEditCtrl_OnDataChanged(this.UserInfoEditCtrl, new EventArgs());
            }
            if (editor.IsModified && (this.OnUserInfoChanged != null)) {
                this.OnUserInfoChanged(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added with Fill first and Bottom last. WinForms docks later-added controls
        /// first, so the button panel and heading take their edges and the editor fills the rest.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAskTwitter));
            this.PanelChannelAddDel = new Panel();
            this.ButtonCancel = new Button();
            this.ButtonOK = new Button();
            this.LabelHeadUp = new Label();
            this.UserInfoEditCtrl = new UserInfoEditControl();
            this.PanelChannelAddDel.SuspendLayout();
            this.SuspendLayout();
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Dock = DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new Point(7, 260);
            this.PanelChannelAddDel.Name = "PanelChannelAddDel";
            this.PanelChannelAddDel.Padding = new Padding(0, 3, 0, 2);
            this.PanelChannelAddDel.Size = new Size(586, 34);
            this.PanelChannelAddDel.TabIndex = 29;
            this.ButtonCancel.Dock = DockStyle.Right;
            this.ButtonCancel.Image = Properties.Resources.DataContainer_MovePreviousHS;
            this.ButtonCancel.Location = new Point(323, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(131, 29);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Back";
            this.ButtonCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            this.ButtonOK.Dock = DockStyle.Right;
            this.ButtonOK.Image = Properties.Resources.DataContainer_MoveLastHS;
            this.ButtonOK.Location = new Point(454, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(132, 29);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "Finish";
            this.ButtonOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
            this.LabelHeadUp.Dock = DockStyle.Top;
            this.LabelHeadUp.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.LabelHeadUp.Location = new Point(7, 3);
            this.LabelHeadUp.Name = "LabelHeadUp";
            this.LabelHeadUp.Size = new Size(586, 108);
            this.LabelHeadUp.TabIndex = 31;
            this.LabelHeadUp.Text = resources.GetString("LabelHeadUp.Text");
            this.LabelHeadUp.TextAlign = ContentAlignment.MiddleLeft;
            this.UserInfoEditCtrl.AutoScroll = true;
            this.UserInfoEditCtrl.Dock = DockStyle.Fill;
            this.UserInfoEditCtrl.Font = new Font("Tahoma", 9f);
            this.UserInfoEditCtrl.GroupEmailText = "";
            this.UserInfoEditCtrl.GroupEmailVisible = false;
            this.UserInfoEditCtrl.GroupPersonalInfoText = "Personal Information";
            this.UserInfoEditCtrl.GroupPersonalInfoVisible = false;
            this.UserInfoEditCtrl.GroupSmsText = "SMS (Texting)";
            this.UserInfoEditCtrl.GroupSmsVisible = false;
            this.UserInfoEditCtrl.GroupTwitterText = "Twitter";
            this.UserInfoEditCtrl.GroupTwitterVisible = true;
            this.UserInfoEditCtrl.IdVisible = false;
            this.UserInfoEditCtrl.Location = new Point(7, 111);
            this.UserInfoEditCtrl.Name = "UserInfoEditCtrl";
            this.UserInfoEditCtrl.Padding = new Padding(7, 6, 7, 6);
            this.UserInfoEditCtrl.PresetDropDownCount = 0;
            this.UserInfoEditCtrl.ReadOnly = false;
            this.UserInfoEditCtrl.Size = new Size(586, 149);
            this.UserInfoEditCtrl.TabIndex = 32;
            this.UserInfoEditCtrl.OnDataChanged += new EventHandler(this.UserInfoEditCtrl_OnDataChanged);
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 297);
            this.Controls.Add(this.UserInfoEditCtrl);
            this.Controls.Add(this.LabelHeadUp);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAskTwitter";
            this.Padding = new Padding(7, 3, 7, 3);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Notification Setup";
            this.FormClosing += new FormClosingEventHandler(this.Frm_FormClosing);
            this.Shown += new EventHandler(this.Frm_Shown);
            this.PanelChannelAddDel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
