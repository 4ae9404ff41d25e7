namespace ClassLibraryNotification
{
    partial class FrmAskSms
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelChannelAddDel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label LabelHeadUp;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxSmsEmail;
        private System.Windows.Forms.Label LabelSmsProvider;
        private System.Windows.Forms.Label LabelSmsProviderID;
        private System.Windows.Forms.Label LabelSmsPhone;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxSmsPhone;
        private System.Windows.Forms.ComboBox ComboBoxUserInfoSet;
        private System.Windows.Forms.Label LabelUserName;
        private System.Windows.Forms.GroupBox GroupBoxSmsPicker;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxSmsProvider;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.LabelHeadUp = new System.Windows.Forms.Label();
            this.MaskedTextBoxSmsEmail = new System.Windows.Forms.MaskedTextBox();
            this.LabelSmsProvider = new System.Windows.Forms.Label();
            this.LabelSmsProviderID = new System.Windows.Forms.Label();
            this.LabelSmsPhone = new System.Windows.Forms.Label();
            this.MaskedTextBoxSmsPhone = new System.Windows.Forms.MaskedTextBox();
            this.ComboBoxUserInfoSet = new System.Windows.Forms.ComboBox();
            this.LabelUserName = new System.Windows.Forms.Label();
            this.GroupBoxSmsPicker = new System.Windows.Forms.GroupBox();
            this.MaskedTextBoxSmsProvider = new System.Windows.Forms.MaskedTextBox();
            this.PanelChannelAddDel.SuspendLayout();
            this.GroupBoxSmsPicker.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(7, 227);
            this.PanelChannelAddDel.Name = "PanelChannelAddDel";
            this.PanelChannelAddDel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.PanelChannelAddDel.Size = new System.Drawing.Size(586, 34);
            this.PanelChannelAddDel.TabIndex = 29;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonCancel.Image = global::ClassLibraryNotification.Properties.Resources.DataContainer_MovePreviousHS;
            this.ButtonCancel.Location = new System.Drawing.Point(323, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(131, 29);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Back";
            this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonOK.Image = global::ClassLibraryNotification.Properties.Resources.DataContainer_MoveLastHS;
            this.ButtonOK.Location = new System.Drawing.Point(454, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(132, 29);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "Finish";
            this.ButtonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // LabelHeadUp
            // 
            this.LabelHeadUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelHeadUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelHeadUp.Location = new System.Drawing.Point(7, 3);
            this.LabelHeadUp.Name = "LabelHeadUp";
            this.LabelHeadUp.Size = new System.Drawing.Size(586, 65);
            this.LabelHeadUp.TabIndex = 31;
            this.LabelHeadUp.Text = "Select your phone provider below and enter your 10 digit phone number.";
            this.LabelHeadUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MaskedTextBoxSmsEmail
            // 
            this.MaskedTextBoxSmsEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxSmsEmail.Enabled = false;
            this.MaskedTextBoxSmsEmail.Location = new System.Drawing.Point(188, 118);
            this.MaskedTextBoxSmsEmail.Name = "MaskedTextBoxSmsEmail";
            this.MaskedTextBoxSmsEmail.ReadOnly = true;
            this.MaskedTextBoxSmsEmail.Size = new System.Drawing.Size(306, 22);
            this.MaskedTextBoxSmsEmail.TabIndex = 2;
            // 
            // LabelSmsProvider
            // 
            this.LabelSmsProvider.AutoSize = true;
            this.LabelSmsProvider.Location = new System.Drawing.Point(53, 121);
            this.LabelSmsProvider.Name = "LabelSmsProvider";
            this.LabelSmsProvider.Size = new System.Drawing.Size(115, 14);
            this.LabelSmsProvider.TabIndex = 9;
            this.LabelSmsProvider.Text = "Send SMS via e-mail";
            // 
            // LabelSmsProviderID
            // 
            this.LabelSmsProviderID.AutoSize = true;
            this.LabelSmsProviderID.Location = new System.Drawing.Point(53, 64);
            this.LabelSmsProviderID.Name = "LabelSmsProviderID";
            this.LabelSmsProviderID.Size = new System.Drawing.Size(78, 14);
            this.LabelSmsProviderID.TabIndex = 6;
            this.LabelSmsProviderID.Text = "SMS Provider";
            // 
            // LabelSmsPhone
            // 
            this.LabelSmsPhone.AutoSize = true;
            this.LabelSmsPhone.Location = new System.Drawing.Point(53, 93);
            this.LabelSmsPhone.Name = "LabelSmsPhone";
            this.LabelSmsPhone.Size = new System.Drawing.Size(116, 14);
            this.LabelSmsPhone.TabIndex = 4;
            this.LabelSmsPhone.Text = "SMS Phone Number";
            // 
            // MaskedTextBoxSmsPhone
            // 
            this.MaskedTextBoxSmsPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxSmsPhone.Location = new System.Drawing.Point(188, 90);
            this.MaskedTextBoxSmsPhone.Name = "MaskedTextBoxSmsPhone";
            this.MaskedTextBoxSmsPhone.ReadOnly = true;
            this.MaskedTextBoxSmsPhone.Size = new System.Drawing.Size(306, 22);
            this.MaskedTextBoxSmsPhone.TabIndex = 1;
            // 
            // ComboBoxUserInfoSet
            // 
            this.ComboBoxUserInfoSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxUserInfoSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxUserInfoSet.FormattingEnabled = true;
            this.ComboBoxUserInfoSet.Location = new System.Drawing.Point(77, 21);
            this.ComboBoxUserInfoSet.Name = "ComboBoxUserInfoSet";
            this.ComboBoxUserInfoSet.Size = new System.Drawing.Size(306, 22);
            this.ComboBoxUserInfoSet.TabIndex = 11;
            // 
            // LabelUserName
            // 
            this.LabelUserName.AutoSize = true;
            this.LabelUserName.Location = new System.Drawing.Point(29, 24);
            this.LabelUserName.Name = "LabelUserName";
            this.LabelUserName.Size = new System.Drawing.Size(42, 14);
            this.LabelUserName.TabIndex = 12;
            this.LabelUserName.Text = "Name:";
            // 
            // GroupBoxSmsPicker
            // 
            this.GroupBoxSmsPicker.Controls.Add(this.MaskedTextBoxSmsProvider);
            this.GroupBoxSmsPicker.Controls.Add(this.LabelUserName);
            this.GroupBoxSmsPicker.Controls.Add(this.ComboBoxUserInfoSet);
            this.GroupBoxSmsPicker.Controls.Add(this.MaskedTextBoxSmsEmail);
            this.GroupBoxSmsPicker.Controls.Add(this.MaskedTextBoxSmsPhone);
            this.GroupBoxSmsPicker.Controls.Add(this.LabelSmsProvider);
            this.GroupBoxSmsPicker.Controls.Add(this.LabelSmsPhone);
            this.GroupBoxSmsPicker.Controls.Add(this.LabelSmsProviderID);
            this.GroupBoxSmsPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxSmsPicker.Location = new System.Drawing.Point(7, 68);
            this.GroupBoxSmsPicker.Name = "GroupBoxSmsPicker";
            this.GroupBoxSmsPicker.Size = new System.Drawing.Size(586, 159);
            this.GroupBoxSmsPicker.TabIndex = 34;
            this.GroupBoxSmsPicker.TabStop = false;
            this.GroupBoxSmsPicker.Text = "Select Recipient";
            // 
            // MaskedTextBoxSmsProvider
            // 
            this.MaskedTextBoxSmsProvider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxSmsProvider.Location = new System.Drawing.Point(188, 61);
            this.MaskedTextBoxSmsProvider.Name = "MaskedTextBoxSmsProvider";
            this.MaskedTextBoxSmsProvider.ReadOnly = true;
            this.MaskedTextBoxSmsProvider.Size = new System.Drawing.Size(306, 22);
            this.MaskedTextBoxSmsProvider.TabIndex = 14;
            // 
            // FrmAskSms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 264);
            this.Controls.Add(this.GroupBoxSmsPicker);
            this.Controls.Add(this.LabelHeadUp);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAskSms";
            this.Padding = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification Setup";
            this.PanelChannelAddDel.ResumeLayout(false);
            this.GroupBoxSmsPicker.ResumeLayout(false);
            this.GroupBoxSmsPicker.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
