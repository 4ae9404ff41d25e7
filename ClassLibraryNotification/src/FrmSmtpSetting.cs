/*
 * Lets the user edit SMTP sender settings in a modal dialog and optionally ask for a test email.
 * Callers assign SmtpInfo to fill the controls and read it back after the dialog closes, and the
 * getter builds a fresh SenderInfo on each read. Save and Cancel close the dialog through their
 * DialogResult, while Save and Test also records the test address in TestEmail before closing with
 * OK. A loaded password stays masked, with Show Password disabled, until the password box is
 * emptied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryGenericDevice;
using ClassLibraryBase;

namespace ClassLibraryNotification
{
    public class FrmSmtpSetting : FormBase
    {
        private IContainer components;
        private Panel PanelChannelAddDel;
        private Button ButtonOK;
        private Button ButtonCancel;
        private Label LabelAddress;
        private MaskedTextBox MaskedTextBoxAddress;
        private Label LabelPort;
        private Label LabelUserName;
        private Label LabelPassword;
        private CheckBox CheckBoxUserSSL;
        private MaskedTextBox MaskedTextBoxUserName;
        private MaskedTextBox MaskedTextBoxPassword;
        private CheckBox CheckBoxShowPassword;
        private GroupBox GroupBoxTest;
        private Button ButtonTest;
        private MaskedTextBox MaskedTextBoxTestEmail;
        private ComboBox ComboBoxSmtpPort;

        #region " SendInfo "

        public SenderInfo SmtpInfo
        {
            get
            {
                SenderInfo SI = new SenderInfo();

                // From is filled from the account email as well as UserName.
                SI.SmtpServerAddress = MaskedTextBoxAddress.Text;
                int SmtpPort = SI.SmtpServerPort;
                // If the port text does not parse, for example "abc", SmtpServerPort keeps the
                // value a new SenderInfo already has.
                if(int.TryParse(ComboBoxSmtpPort.Text,out SmtpPort))
                {
                    SI.SmtpServerPort = SmtpPort;
                }
                SI.UserName = MaskedTextBoxUserName.Text;
                SI.From = MaskedTextBoxUserName.Text;
                SI.Password = MaskedTextBoxPassword.Text;
                SI.UseSSL = CheckBoxUserSSL.Checked;

                return SI;
            }
            set
            {
                // Clearing here means a later OK with an empty TestEmail came from Save rather
                // than Save and Test.
                _TestEmail = string.Empty;
                MaskedTextBoxAddress.Text = value.SmtpServerAddress;
                ComboBoxSmtpPort.Text = value.SmtpServerPort.ToString();
                MaskedTextBoxUserName.Text = value.UserName;
                MaskedTextBoxPassword.Text = value.Password;
                CheckBoxUserSSL.Checked = value.UseSSL;

                if(string.IsNullOrEmpty(MaskedTextBoxPassword.Text))
                {
                    CheckBoxShowPassword.Enabled = true;
                }
                else
                {
                    // Unchecking before disabling keeps a non-empty loaded password masked, and
                    // the user cannot reveal it.
                    CheckBoxShowPassword.Checked = false;
                    CheckBoxShowPassword.Enabled = false;
                }
                MaskedTextBoxPassword.UseSystemPasswordChar = !CheckBoxShowPassword.Checked;
            }
        }

        private void CheckBoxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            MaskedTextBoxPassword.UseSystemPasswordChar = !CheckBoxShowPassword.Checked;
        }

        private void MaskedTextBoxPassword_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box is the only way to re-enable Show Password after a password was
            // loaded.
            if (string.IsNullOrEmpty(MaskedTextBoxPassword.Text))
            {
                CheckBoxShowPassword.Enabled = true;
            }
        }
        #endregion

        #region "Test Email"
        private string _TestEmail = string.Empty;
        public string TestEmail{get{return _TestEmail;}}
        private void ButtonTest_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("SMTP Setting will be saved and a test email will be sent", "Test", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // Cancel in the message box leaves the dialog open and TestEmail unchanged.
                _TestEmail = MaskedTextBoxTestEmail.Text;
                this.DialogResult = DialogResult.OK;
            }
        }
        private void FrmSmtpSetting_Shown(object sender, EventArgs e)
        {
            MaskedTextBoxUserName.Focus();
        }

        private void MaskedTextBoxUserName_TextChanged(object sender, EventArgs e)
        {
            // Every edit to the account email overwrites the test address, including anything
            // typed there by hand.
            MaskedTextBoxTestEmail.Text = MaskedTextBoxUserName.Text;
        }
        #endregion

        public FrmSmtpSetting()
        {
            InitializeComponent();
        }

        #region " Cool Windows "
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        protected override void OnWindowsColorToneChanged()
        {
            base.OnWindowsColorToneChanged();
            // Reapplies this form's colours through NativeDllImport after the base class handles
            // the tone change.
            NativeDllImport.SyncColor(this);
        }
        #endregion
        /// <summary>
        /// ButtonOK and ButtonCancel carry DialogResult values, so they close the dialog with no
        /// click handlers. Show Password starts checked, so the password stays visible until
        /// SmtpInfo is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.LabelAddress = new System.Windows.Forms.Label();
            this.MaskedTextBoxAddress = new System.Windows.Forms.MaskedTextBox();
            this.LabelPort = new System.Windows.Forms.Label();
            this.LabelUserName = new System.Windows.Forms.Label();
            this.LabelPassword = new System.Windows.Forms.Label();
            this.CheckBoxUserSSL = new System.Windows.Forms.CheckBox();
            this.MaskedTextBoxUserName = new System.Windows.Forms.MaskedTextBox();
            this.MaskedTextBoxPassword = new System.Windows.Forms.MaskedTextBox();
            this.CheckBoxShowPassword = new System.Windows.Forms.CheckBox();
            this.GroupBoxTest = new System.Windows.Forms.GroupBox();
            this.ButtonTest = new System.Windows.Forms.Button();
            this.MaskedTextBoxTestEmail = new System.Windows.Forms.MaskedTextBox();
            this.ComboBoxSmtpPort = new System.Windows.Forms.ComboBox();
            this.PanelChannelAddDel.SuspendLayout();
            this.GroupBoxTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(0, 200);
            this.PanelChannelAddDel.Name = "PanelChannelAddDel";
            this.PanelChannelAddDel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.PanelChannelAddDel.Size = new System.Drawing.Size(497, 34);
            this.PanelChannelAddDel.TabIndex = 8;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonOK.Location = new System.Drawing.Point(234, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(132, 29);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "Save";
            this.ButtonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel.Location = new System.Drawing.Point(366, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(131, 29);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // LabelAddress
            // 
            this.LabelAddress.AutoSize = true;
            this.LabelAddress.Location = new System.Drawing.Point(40, 10);
            this.LabelAddress.Name = "LabelAddress";
            this.LabelAddress.Size = new System.Drawing.Size(124, 14);
            this.LabelAddress.TabIndex = 31;
            this.LabelAddress.Text = "SMTP Server Address";
            // 
            // MaskedTextBoxAddress
            // 
            this.MaskedTextBoxAddress.Location = new System.Drawing.Point(177, 6);
            this.MaskedTextBoxAddress.Name = "MaskedTextBoxAddress";
            this.MaskedTextBoxAddress.Size = new System.Drawing.Size(305, 22);
            this.MaskedTextBoxAddress.TabIndex = 0;
            this.MaskedTextBoxAddress.Text = "smtp.gmail.com";
            // 
            // LabelPort
            // 
            this.LabelPort.AutoSize = true;
            this.LabelPort.Location = new System.Drawing.Point(62, 37);
            this.LabelPort.Name = "LabelPort";
            this.LabelPort.Size = new System.Drawing.Size(104, 14);
            this.LabelPort.TabIndex = 34;
            this.LabelPort.Text = "SMTP Server Port";
            // 
            // LabelUserName
            // 
            this.LabelUserName.AutoSize = true;
            this.LabelUserName.Location = new System.Drawing.Point(83, 67);
            this.LabelUserName.Name = "LabelUserName";
            this.LabelUserName.Size = new System.Drawing.Size(84, 14);
            this.LabelUserName.TabIndex = 35;
            this.LabelUserName.Text = "Account Email";
            // 
            // LabelPassword
            // 
            this.LabelPassword.AutoSize = true;
            this.LabelPassword.Location = new System.Drawing.Point(108, 95);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new System.Drawing.Size(58, 14);
            this.LabelPassword.TabIndex = 36;
            this.LabelPassword.Text = "Password";
            // 
            // CheckBoxUserSSL
            // 
            this.CheckBoxUserSSL.AutoSize = true;
            this.CheckBoxUserSSL.Checked = true;
            this.CheckBoxUserSSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxUserSSL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxUserSSL.Location = new System.Drawing.Point(325, 37);
            this.CheckBoxUserSSL.Name = "CheckBoxUserSSL";
            this.CheckBoxUserSSL.Size = new System.Drawing.Size(93, 18);
            this.CheckBoxUserSSL.TabIndex = 2;
            this.CheckBoxUserSSL.Text = "Use SSL/TSL";
            this.CheckBoxUserSSL.UseVisualStyleBackColor = true;
            // 
            // MaskedTextBoxUserName
            // 
            this.MaskedTextBoxUserName.Location = new System.Drawing.Point(177, 64);
            this.MaskedTextBoxUserName.Name = "MaskedTextBoxUserName";
            this.MaskedTextBoxUserName.Size = new System.Drawing.Size(305, 22);
            this.MaskedTextBoxUserName.TabIndex = 4;
            this.MaskedTextBoxUserName.TextChanged += new System.EventHandler(this.MaskedTextBoxUserName_TextChanged);
            // 
            // MaskedTextBoxPassword
            // 
            this.MaskedTextBoxPassword.Location = new System.Drawing.Point(177, 92);
            this.MaskedTextBoxPassword.Name = "MaskedTextBoxPassword";
            this.MaskedTextBoxPassword.Size = new System.Drawing.Size(305, 22);
            this.MaskedTextBoxPassword.TabIndex = 5;
            this.MaskedTextBoxPassword.TextChanged += new System.EventHandler(this.MaskedTextBoxPassword_TextChanged);
            // 
            // CheckBoxShowPassword
            // 
            this.CheckBoxShowPassword.AutoSize = true;
            this.CheckBoxShowPassword.Checked = true;
            this.CheckBoxShowPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxShowPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxShowPassword.Location = new System.Drawing.Point(177, 120);
            this.CheckBoxShowPassword.Name = "CheckBoxShowPassword";
            this.CheckBoxShowPassword.Size = new System.Drawing.Size(109, 18);
            this.CheckBoxShowPassword.TabIndex = 6;
            this.CheckBoxShowPassword.Text = "Show Password";
            this.CheckBoxShowPassword.UseVisualStyleBackColor = true;
            this.CheckBoxShowPassword.CheckedChanged += new System.EventHandler(this.CheckBoxShowPassword_CheckedChanged);
            // 
            // GroupBoxTest
            // 
            this.GroupBoxTest.Controls.Add(this.ButtonTest);
            this.GroupBoxTest.Controls.Add(this.MaskedTextBoxTestEmail);
            this.GroupBoxTest.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GroupBoxTest.Location = new System.Drawing.Point(0, 150);
            this.GroupBoxTest.Name = "GroupBoxTest";
            this.GroupBoxTest.Size = new System.Drawing.Size(497, 50);
            this.GroupBoxTest.TabIndex = 7;
            this.GroupBoxTest.TabStop = false;
            this.GroupBoxTest.Text = "Test Sending Email";
            // 
            // ButtonTest
            // 
            this.ButtonTest.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonTest.Location = new System.Drawing.Point(333, 18);
            this.ButtonTest.Name = "ButtonTest";
            this.ButtonTest.Size = new System.Drawing.Size(161, 29);
            this.ButtonTest.TabIndex = 1;
            this.ButtonTest.Text = "Save and Test";
            this.ButtonTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonTest.UseVisualStyleBackColor = true;
            this.ButtonTest.Click += new System.EventHandler(this.ButtonTest_Click);
            // 
            // MaskedTextBoxTestEmail
            // 
            this.MaskedTextBoxTestEmail.Location = new System.Drawing.Point(7, 20);
            this.MaskedTextBoxTestEmail.Name = "MaskedTextBoxTestEmail";
            this.MaskedTextBoxTestEmail.Size = new System.Drawing.Size(318, 22);
            this.MaskedTextBoxTestEmail.TabIndex = 0;
            // 
            // ComboBoxSmtpPort
            // 
            this.ComboBoxSmtpPort.FormattingEnabled = true;
            this.ComboBoxSmtpPort.Items.AddRange(new object[] {
            "465",
            "587",
            "25"});
            this.ComboBoxSmtpPort.Location = new System.Drawing.Point(177, 34);
            this.ComboBoxSmtpPort.Name = "ComboBoxSmtpPort";
            this.ComboBoxSmtpPort.Size = new System.Drawing.Size(140, 22);
            this.ComboBoxSmtpPort.TabIndex = 1;
            // 
            // FrmSmtpSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 234);
            this.Controls.Add(this.ComboBoxSmtpPort);
            this.Controls.Add(this.GroupBoxTest);
            this.Controls.Add(this.CheckBoxShowPassword);
            this.Controls.Add(this.MaskedTextBoxPassword);
            this.Controls.Add(this.MaskedTextBoxUserName);
            this.Controls.Add(this.CheckBoxUserSSL);
            this.Controls.Add(this.LabelPassword);
            this.Controls.Add(this.LabelUserName);
            this.Controls.Add(this.LabelPort);
            this.Controls.Add(this.MaskedTextBoxAddress);
            this.Controls.Add(this.LabelAddress);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmSmtpSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mail Server Setting";
            this.Shown += new System.EventHandler(this.FrmSmtpSetting_Shown);
            this.PanelChannelAddDel.ResumeLayout(false);
            this.GroupBoxTest.ResumeLayout(false);
            this.GroupBoxTest.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
