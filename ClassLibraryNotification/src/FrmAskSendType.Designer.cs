namespace ClassLibraryNotification
{
    partial class FrmAskSendType
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.RadioButtonSmsMessage = new System.Windows.Forms.RadioButton();
            this.GroupBoxInfo = new System.Windows.Forms.GroupBox();
            this.RadioButtonTwitter = new System.Windows.Forms.RadioButton();
            this.RadioButtonEMail = new System.Windows.Forms.RadioButton();
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.LabelHeadUp = new System.Windows.Forms.Label();
            this.GroupBoxInfo.SuspendLayout();
            this.PanelChannelAddDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // RadioButtonSmsMessage
            // 
            this.RadioButtonSmsMessage.AutoSize = true;
            this.RadioButtonSmsMessage.Location = new System.Drawing.Point(14, 45);
            this.RadioButtonSmsMessage.Name = "RadioButtonSmsMessage";
            this.RadioButtonSmsMessage.Size = new System.Drawing.Size(101, 18);
            this.RadioButtonSmsMessage.TabIndex = 1;
            this.RadioButtonSmsMessage.Text = "Text Message";
            this.RadioButtonSmsMessage.UseVisualStyleBackColor = true;
            // 
            // GroupBoxInfo
            // 
            this.GroupBoxInfo.Controls.Add(this.RadioButtonTwitter);
            this.GroupBoxInfo.Controls.Add(this.RadioButtonEMail);
            this.GroupBoxInfo.Controls.Add(this.RadioButtonSmsMessage);
            this.GroupBoxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxInfo.Location = new System.Drawing.Point(7, 68);
            this.GroupBoxInfo.Name = "GroupBoxInfo";
            this.GroupBoxInfo.Size = new System.Drawing.Size(586, 192);
            this.GroupBoxInfo.TabIndex = 1;
            this.GroupBoxInfo.TabStop = false;
            // 
            // RadioButtonTwitter
            // 
            this.RadioButtonTwitter.AutoSize = true;
            this.RadioButtonTwitter.Location = new System.Drawing.Point(14, 70);
            this.RadioButtonTwitter.Name = "RadioButtonTwitter";
            this.RadioButtonTwitter.Size = new System.Drawing.Size(66, 18);
            this.RadioButtonTwitter.TabIndex = 2;
            this.RadioButtonTwitter.Text = "Twitter";
            this.RadioButtonTwitter.UseVisualStyleBackColor = true;
            this.RadioButtonTwitter.Visible = false;
            // 
            // RadioButtonEMail
            // 
            this.RadioButtonEMail.AutoSize = true;
            this.RadioButtonEMail.Checked = true;
            this.RadioButtonEMail.Location = new System.Drawing.Point(14, 20);
            this.RadioButtonEMail.Name = "RadioButtonEMail";
            this.RadioButtonEMail.Size = new System.Drawing.Size(55, 18);
            this.RadioButtonEMail.TabIndex = 0;
            this.RadioButtonEMail.TabStop = true;
            this.RadioButtonEMail.Text = "E-Mail";
            this.RadioButtonEMail.UseVisualStyleBackColor = true;
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(7, 260);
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
            this.ButtonOK.Image = global::ClassLibraryNotification.Properties.Resources.DataContainer_MoveNextHS;
            this.ButtonOK.Location = new System.Drawing.Point(454, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(132, 29);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "Next";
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
            this.LabelHeadUp.Text = "Select a Notification Send Type Below. Press the Next button to continue configuration a notification.";
            this.LabelHeadUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmAskSendType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 297);
            this.Controls.Add(this.GroupBoxInfo);
            this.Controls.Add(this.LabelHeadUp);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAskSendType";
            this.Padding = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_FormClosing);
            this.Shown += new System.EventHandler(this.Frm_Shown);
            this.GroupBoxInfo.ResumeLayout(false);
            this.GroupBoxInfo.PerformLayout();
            this.PanelChannelAddDel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton RadioButtonSmsMessage;
        private System.Windows.Forms.GroupBox GroupBoxInfo;
        private System.Windows.Forms.Panel PanelChannelAddDel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.RadioButton RadioButtonTwitter;
        private System.Windows.Forms.RadioButton RadioButtonEMail;
        private System.Windows.Forms.Label LabelHeadUp;
    }
}
