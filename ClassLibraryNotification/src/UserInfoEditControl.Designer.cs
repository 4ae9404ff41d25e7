namespace ClassLibraryNotification
{

    partial class UserInfoEditControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MaskedTextBoxUserName = new System.Windows.Forms.MaskedTextBox();
            this.LabelEmailAddress = new System.Windows.Forms.Label();
            this.MaskedTextBoxSmsPhone = new System.Windows.Forms.MaskedTextBox();
            this.LabelSmsPhone = new System.Windows.Forms.Label();
            this.LabelSmsProviderID = new System.Windows.Forms.Label();
            this.ComboBoxSmsProviderType = new System.Windows.Forms.ComboBox();
            this.MaskedTextBoxAuxPhone = new System.Windows.Forms.MaskedTextBox();
            this.LabelAuxPhone = new System.Windows.Forms.Label();
            this.GroupBoxSMS = new System.Windows.Forms.GroupBox();
            this.ButtonTestSms = new System.Windows.Forms.Button();
            this.LabelDescription = new System.Windows.Forms.Label();
            this.MaskedTextBoxSmsEmail = new System.Windows.Forms.MaskedTextBox();
            this.LabelSmsProvider = new System.Windows.Forms.Label();
            this.GroupBoxPersonalInfo = new System.Windows.Forms.GroupBox();
            this.LabelUserName = new System.Windows.Forms.Label();
            this.ComboBoxEmailAddress = new System.Windows.Forms.ComboBox();
            this.GroupBoxEmail = new System.Windows.Forms.GroupBox();
            this.ButtonTestMail = new System.Windows.Forms.Button();
            this.GroupBoxTwitter = new System.Windows.Forms.GroupBox();
            this.ButtonTestTwitter = new System.Windows.Forms.Button();
            this.MaskedTextBoxTwitterSecret = new System.Windows.Forms.MaskedTextBox();
            this.LabelTwitterStatus = new System.Windows.Forms.Label();
            this.ButtonCreateUserKey = new System.Windows.Forms.Button();
            this.MaskedTextBoxTwitterToken = new System.Windows.Forms.MaskedTextBox();
            this.LabelID = new System.Windows.Forms.Label();
            this.GroupBoxSMS.SuspendLayout();
            this.GroupBoxPersonalInfo.SuspendLayout();
            this.GroupBoxEmail.SuspendLayout();
            this.GroupBoxTwitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaskedTextBoxUserName
            // 
            this.MaskedTextBoxUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxUserName.Location = new System.Drawing.Point(124, 20);
            this.MaskedTextBoxUserName.Name = "MaskedTextBoxUserName";
            this.MaskedTextBoxUserName.Size = new System.Drawing.Size(336, 22);
            this.MaskedTextBoxUserName.TabIndex = 0;
            this.MaskedTextBoxUserName.TextChanged += new System.EventHandler(this.Ctrl_TextChanged);
            // 
            // LabelEmailAddress
            // 
            this.LabelEmailAddress.AutoSize = true;
            this.LabelEmailAddress.Location = new System.Drawing.Point(19, 24);
            this.LabelEmailAddress.Name = "LabelEmailAddress";
            this.LabelEmailAddress.Size = new System.Drawing.Size(85, 14);
            this.LabelEmailAddress.TabIndex = 2;
            this.LabelEmailAddress.Text = "E-mail Address";
            this.LabelEmailAddress.Click += new System.EventHandler(this.LabelEmailAddress_Click);
            // 
            // MaskedTextBoxSmsPhone
            // 
            this.MaskedTextBoxSmsPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxSmsPhone.Location = new System.Drawing.Point(154, 50);
            this.MaskedTextBoxSmsPhone.Name = "MaskedTextBoxSmsPhone";
            this.MaskedTextBoxSmsPhone.Size = new System.Drawing.Size(306, 22);
            this.MaskedTextBoxSmsPhone.TabIndex = 1;
            this.MaskedTextBoxSmsPhone.TextChanged += new System.EventHandler(this.Ctrl_TextChanged);
            // 
            // LabelSmsPhone
            // 
            this.LabelSmsPhone.AutoSize = true;
            this.LabelSmsPhone.Location = new System.Drawing.Point(19, 53);
            this.LabelSmsPhone.Name = "LabelSmsPhone";
            this.LabelSmsPhone.Size = new System.Drawing.Size(116, 14);
            this.LabelSmsPhone.TabIndex = 4;
            this.LabelSmsPhone.Text = "SMS Phone Number";
            // 
            // LabelSmsProviderID
            // 
            this.LabelSmsProviderID.AutoSize = true;
            this.LabelSmsProviderID.Location = new System.Drawing.Point(19, 24);
            this.LabelSmsProviderID.Name = "LabelSmsProviderID";
            this.LabelSmsProviderID.Size = new System.Drawing.Size(78, 14);
            this.LabelSmsProviderID.TabIndex = 6;
            this.LabelSmsProviderID.Text = "SMS Provider";
            // 
            // ComboBoxSmsProviderType
            // 
            this.ComboBoxSmsProviderType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxSmsProviderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSmsProviderType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxSmsProviderType.FormattingEnabled = true;
            this.ComboBoxSmsProviderType.Location = new System.Drawing.Point(154, 20);
            this.ComboBoxSmsProviderType.Name = "ComboBoxSmsProviderType";
            this.ComboBoxSmsProviderType.Size = new System.Drawing.Size(306, 22);
            this.ComboBoxSmsProviderType.TabIndex = 0;
            this.ComboBoxSmsProviderType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSmsProviderType_SelectedIndexChanged);
            // 
            // MaskedTextBoxAuxPhone
            // 
            this.MaskedTextBoxAuxPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxAuxPhone.Location = new System.Drawing.Point(124, 48);
            this.MaskedTextBoxAuxPhone.Name = "MaskedTextBoxAuxPhone";
            this.MaskedTextBoxAuxPhone.Size = new System.Drawing.Size(336, 22);
            this.MaskedTextBoxAuxPhone.TabIndex = 1;
            this.MaskedTextBoxAuxPhone.TextChanged += new System.EventHandler(this.Ctrl_TextChanged);
            // 
            // LabelAuxPhone
            // 
            this.LabelAuxPhone.AutoSize = true;
            this.LabelAuxPhone.Location = new System.Drawing.Point(19, 52);
            this.LabelAuxPhone.Name = "LabelAuxPhone";
            this.LabelAuxPhone.Size = new System.Drawing.Size(89, 14);
            this.LabelAuxPhone.TabIndex = 8;
            this.LabelAuxPhone.Text = "Phone Number";
            // 
            // GroupBoxSMS
            // 
            this.GroupBoxSMS.Controls.Add(this.ButtonTestSms);
            this.GroupBoxSMS.Controls.Add(this.LabelDescription);
            this.GroupBoxSMS.Controls.Add(this.MaskedTextBoxSmsEmail);
            this.GroupBoxSMS.Controls.Add(this.LabelSmsProvider);
            this.GroupBoxSMS.Controls.Add(this.ComboBoxSmsProviderType);
            this.GroupBoxSMS.Controls.Add(this.LabelSmsProviderID);
            this.GroupBoxSMS.Controls.Add(this.LabelSmsPhone);
            this.GroupBoxSMS.Controls.Add(this.MaskedTextBoxSmsPhone);
            this.GroupBoxSMS.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxSMS.Location = new System.Drawing.Point(7, 162);
            this.GroupBoxSMS.Name = "GroupBoxSMS";
            this.GroupBoxSMS.Size = new System.Drawing.Size(549, 162);
            this.GroupBoxSMS.TabIndex = 2;
            this.GroupBoxSMS.TabStop = false;
            this.GroupBoxSMS.Text = "SMS (Texting)";
            // 
            // ButtonTestSms
            // 
            this.ButtonTestSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonTestSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonTestSms.Location = new System.Drawing.Point(468, 75);
            this.ButtonTestSms.Name = "ButtonTestSms";
            this.ButtonTestSms.Size = new System.Drawing.Size(75, 25);
            this.ButtonTestSms.TabIndex = 3;
            this.ButtonTestSms.Text = "Test";
            this.ButtonTestSms.UseVisualStyleBackColor = true;
            this.ButtonTestSms.Click += new System.EventHandler(this.ButtonTestSms_Click);
            // 
            // LabelDescription
            // 
            this.LabelDescription.BackColor = System.Drawing.SystemColors.Window;
            this.LabelDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LabelDescription.Location = new System.Drawing.Point(3, 134);
            this.LabelDescription.Name = "LabelDescription";
            this.LabelDescription.Size = new System.Drawing.Size(543, 25);
            this.LabelDescription.TabIndex = 10;
            this.LabelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaskedTextBoxSmsEmail
            // 
            this.MaskedTextBoxSmsEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxSmsEmail.Enabled = false;
            this.MaskedTextBoxSmsEmail.Location = new System.Drawing.Point(154, 78);
            this.MaskedTextBoxSmsEmail.Name = "MaskedTextBoxSmsEmail";
            this.MaskedTextBoxSmsEmail.Size = new System.Drawing.Size(306, 22);
            this.MaskedTextBoxSmsEmail.TabIndex = 2;
            this.MaskedTextBoxSmsEmail.TextChanged += new System.EventHandler(this.Ctrl_TextChanged);
            // 
            // LabelSmsProvider
            // 
            this.LabelSmsProvider.AutoSize = true;
            this.LabelSmsProvider.Location = new System.Drawing.Point(19, 81);
            this.LabelSmsProvider.Name = "LabelSmsProvider";
            this.LabelSmsProvider.Size = new System.Drawing.Size(115, 14);
            this.LabelSmsProvider.TabIndex = 9;
            this.LabelSmsProvider.Text = "Send SMS via e-mail";
            // 
            // GroupBoxPersonalInfo
            // 
            this.GroupBoxPersonalInfo.Controls.Add(this.LabelUserName);
            this.GroupBoxPersonalInfo.Controls.Add(this.MaskedTextBoxUserName);
            this.GroupBoxPersonalInfo.Controls.Add(this.MaskedTextBoxAuxPhone);
            this.GroupBoxPersonalInfo.Controls.Add(this.LabelAuxPhone);
            this.GroupBoxPersonalInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxPersonalInfo.Location = new System.Drawing.Point(7, 6);
            this.GroupBoxPersonalInfo.Name = "GroupBoxPersonalInfo";
            this.GroupBoxPersonalInfo.Size = new System.Drawing.Size(549, 99);
            this.GroupBoxPersonalInfo.TabIndex = 0;
            this.GroupBoxPersonalInfo.TabStop = false;
            this.GroupBoxPersonalInfo.Text = "Personal Information";
            // 
            // LabelUserName
            // 
            this.LabelUserName.AutoSize = true;
            this.LabelUserName.Location = new System.Drawing.Point(19, 24);
            this.LabelUserName.Name = "LabelUserName";
            this.LabelUserName.Size = new System.Drawing.Size(38, 14);
            this.LabelUserName.TabIndex = 9;
            this.LabelUserName.Text = "Name";
            // 
            // ComboBoxEmailAddress
            // 
            this.ComboBoxEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxEmailAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.ComboBoxEmailAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxEmailAddress.FormattingEnabled = true;
            this.ComboBoxEmailAddress.Location = new System.Drawing.Point(124, 20);
            this.ComboBoxEmailAddress.Name = "ComboBoxEmailAddress";
            this.ComboBoxEmailAddress.Size = new System.Drawing.Size(336, 20);
            this.ComboBoxEmailAddress.TabIndex = 0;
            this.ComboBoxEmailAddress.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEmailAddress_SelectedIndexChanged);
            this.ComboBoxEmailAddress.Click += new System.EventHandler(this.ComboBoxEmailAddress_Click);
            this.ComboBoxEmailAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxEmailAddress_KeyDown);
            this.ComboBoxEmailAddress.Leave += new System.EventHandler(this.ComboBoxEmailAddress_Leave);
            // 
            // GroupBoxEmail
            // 
            this.GroupBoxEmail.Controls.Add(this.ComboBoxEmailAddress);
            this.GroupBoxEmail.Controls.Add(this.ButtonTestMail);
            this.GroupBoxEmail.Controls.Add(this.LabelEmailAddress);
            this.GroupBoxEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxEmail.Location = new System.Drawing.Point(7, 105);
            this.GroupBoxEmail.Name = "GroupBoxEmail";
            this.GroupBoxEmail.Size = new System.Drawing.Size(549, 57);
            this.GroupBoxEmail.TabIndex = 1;
            this.GroupBoxEmail.TabStop = false;
            this.GroupBoxEmail.TextChanged += new System.EventHandler(this.Ctrl_TextChanged);
            // 
            // ButtonTestMail
            // 
            this.ButtonTestMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonTestMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonTestMail.Location = new System.Drawing.Point(468, 18);
            this.ButtonTestMail.Name = "ButtonTestMail";
            this.ButtonTestMail.Size = new System.Drawing.Size(75, 25);
            this.ButtonTestMail.TabIndex = 1;
            this.ButtonTestMail.Text = "Test";
            this.ButtonTestMail.UseVisualStyleBackColor = true;
            this.ButtonTestMail.Click += new System.EventHandler(this.ButtonTestMail_Click);
            // 
            // GroupBoxTwitter
            // 
            this.GroupBoxTwitter.Controls.Add(this.ButtonTestTwitter);
            this.GroupBoxTwitter.Controls.Add(this.MaskedTextBoxTwitterSecret);
            this.GroupBoxTwitter.Controls.Add(this.LabelTwitterStatus);
            this.GroupBoxTwitter.Controls.Add(this.ButtonCreateUserKey);
            this.GroupBoxTwitter.Controls.Add(this.MaskedTextBoxTwitterToken);
            this.GroupBoxTwitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxTwitter.Location = new System.Drawing.Point(7, 324);
            this.GroupBoxTwitter.Name = "GroupBoxTwitter";
            this.GroupBoxTwitter.Size = new System.Drawing.Size(549, 112);
            this.GroupBoxTwitter.TabIndex = 3;
            this.GroupBoxTwitter.TabStop = false;
            this.GroupBoxTwitter.Text = "Twitter";
            // 
            // ButtonTestTwitter
            // 
            this.ButtonTestTwitter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonTestTwitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonTestTwitter.Location = new System.Drawing.Point(468, 78);
            this.ButtonTestTwitter.Name = "ButtonTestTwitter";
            this.ButtonTestTwitter.Size = new System.Drawing.Size(75, 25);
            this.ButtonTestTwitter.TabIndex = 1;
            this.ButtonTestTwitter.Text = "Test";
            this.ButtonTestTwitter.UseVisualStyleBackColor = true;
            this.ButtonTestTwitter.Click += new System.EventHandler(this.ButtonTestTwitter_Click);
            // 
            // MaskedTextBoxTwitterSecret
            // 
            this.MaskedTextBoxTwitterSecret.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxTwitterSecret.Location = new System.Drawing.Point(65, 48);
            this.MaskedTextBoxTwitterSecret.Name = "MaskedTextBoxTwitterSecret";
            this.MaskedTextBoxTwitterSecret.ReadOnly = true;
            this.MaskedTextBoxTwitterSecret.Size = new System.Drawing.Size(395, 22);
            this.MaskedTextBoxTwitterSecret.TabIndex = 19;
            this.MaskedTextBoxTwitterSecret.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaskedTextBoxTwitterSecret.UseSystemPasswordChar = true;
            // 
            // LabelTwitterStatus
            // 
            this.LabelTwitterStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelTwitterStatus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.LabelTwitterStatus.Location = new System.Drawing.Point(211, 78);
            this.LabelTwitterStatus.Name = "LabelTwitterStatus";
            this.LabelTwitterStatus.Size = new System.Drawing.Size(250, 25);
            this.LabelTwitterStatus.TabIndex = 15;
            this.LabelTwitterStatus.Text = "Key Not Created Yet";
            this.LabelTwitterStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonCreateUserKey
            // 
            this.ButtonCreateUserKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCreateUserKey.Location = new System.Drawing.Point(65, 78);
            this.ButtonCreateUserKey.Name = "ButtonCreateUserKey";
            this.ButtonCreateUserKey.Size = new System.Drawing.Size(139, 25);
            this.ButtonCreateUserKey.TabIndex = 0;
            this.ButtonCreateUserKey.Text = "Create Key";
            this.ButtonCreateUserKey.UseVisualStyleBackColor = true;
            this.ButtonCreateUserKey.Click += new System.EventHandler(this.ButtonCreateUserKey_Click);
            // 
            // MaskedTextBoxTwitterToken
            // 
            this.MaskedTextBoxTwitterToken.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxTwitterToken.Location = new System.Drawing.Point(65, 20);
            this.MaskedTextBoxTwitterToken.Name = "MaskedTextBoxTwitterToken";
            this.MaskedTextBoxTwitterToken.ReadOnly = true;
            this.MaskedTextBoxTwitterToken.Size = new System.Drawing.Size(395, 22);
            this.MaskedTextBoxTwitterToken.TabIndex = 12;
            this.MaskedTextBoxTwitterToken.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaskedTextBoxTwitterToken.UseSystemPasswordChar = true;
            // 
            // LabelID
            // 
            this.LabelID.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelID.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LabelID.Location = new System.Drawing.Point(7, 436);
            this.LabelID.Name = "LabelID";
            this.LabelID.Size = new System.Drawing.Size(549, 22);
            this.LabelID.TabIndex = 10;
            this.LabelID.Text = "ID";
            this.LabelID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserInfoEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.LabelID);
            this.Controls.Add(this.GroupBoxTwitter);
            this.Controls.Add(this.GroupBoxSMS);
            this.Controls.Add(this.GroupBoxEmail);
            this.Controls.Add(this.GroupBoxPersonalInfo);
            this.Name = "UserInfoEditControl";
            this.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Size = new System.Drawing.Size(563, 467);
            this.GroupBoxSMS.ResumeLayout(false);
            this.GroupBoxSMS.PerformLayout();
            this.GroupBoxPersonalInfo.ResumeLayout(false);
            this.GroupBoxPersonalInfo.PerformLayout();
            this.GroupBoxEmail.ResumeLayout(false);
            this.GroupBoxEmail.PerformLayout();
            this.GroupBoxTwitter.ResumeLayout(false);
            this.GroupBoxTwitter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxUserName;
        private System.Windows.Forms.Label LabelEmailAddress;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxSmsPhone;
        private System.Windows.Forms.Label LabelSmsPhone;
        private System.Windows.Forms.Label LabelSmsProviderID;
        private System.Windows.Forms.ComboBox ComboBoxSmsProviderType;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxAuxPhone;
        private System.Windows.Forms.Label LabelAuxPhone;
        private System.Windows.Forms.GroupBox GroupBoxSMS;
        private System.Windows.Forms.GroupBox GroupBoxPersonalInfo;
        private System.Windows.Forms.Label LabelUserName;
        private System.Windows.Forms.GroupBox GroupBoxEmail;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxSmsEmail;
        private System.Windows.Forms.Label LabelSmsProvider;
        private System.Windows.Forms.GroupBox GroupBoxTwitter;
        private System.Windows.Forms.Label LabelID;
        private System.Windows.Forms.Button ButtonTestMail;
        private System.Windows.Forms.Label LabelDescription;
        private System.Windows.Forms.Button ButtonTestSms;
        private System.Windows.Forms.Label LabelTwitterStatus;
        private System.Windows.Forms.Button ButtonCreateUserKey;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxTwitterToken;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxTwitterSecret;
        private System.Windows.Forms.Button ButtonTestTwitter;
        private System.Windows.Forms.ComboBox ComboBoxEmailAddress;
    }
}
