namespace ClassLibraryNotification
{
    partial class FrmAskMail
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelChannelAddDel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label LabelHeadUp;
        private System.Windows.Forms.ComboBox ComboBoxEmailAddress;
        private System.Windows.Forms.Label LabelEmailAddress;
        private System.Windows.Forms.GroupBox GroupBoxMailPicker;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.LabelHeadUp = new System.Windows.Forms.Label();
            this.ComboBoxEmailAddress = new System.Windows.Forms.ComboBox();
            this.LabelEmailAddress = new System.Windows.Forms.Label();
            this.GroupBoxMailPicker = new System.Windows.Forms.GroupBox();
            this.PanelChannelAddDel.SuspendLayout();
            this.GroupBoxMailPicker.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(7, 167);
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
            this.LabelHeadUp.Text = "Select the e-mail address to notify, or type a new one.";
            this.LabelHeadUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBoxEmailAddress
            // 
            this.ComboBoxEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxEmailAddress.FormattingEnabled = true;
            this.ComboBoxEmailAddress.Location = new System.Drawing.Point(100, 38);
            this.ComboBoxEmailAddress.Name = "ComboBoxEmailAddress";
            this.ComboBoxEmailAddress.Size = new System.Drawing.Size(394, 22);
            this.ComboBoxEmailAddress.TabIndex = 11;
            this.ComboBoxEmailAddress.TextChanged += new System.EventHandler(this.ComboBoxEmailAddress_TextChanged);
            // 
            // LabelEmailAddress
            // 
            this.LabelEmailAddress.AutoSize = true;
            this.LabelEmailAddress.Location = new System.Drawing.Point(29, 41);
            this.LabelEmailAddress.Name = "LabelEmailAddress";
            this.LabelEmailAddress.Size = new System.Drawing.Size(42, 14);
            this.LabelEmailAddress.TabIndex = 12;
            this.LabelEmailAddress.Text = "E-mail:";
            // 
            // GroupBoxMailPicker
            // 
            this.GroupBoxMailPicker.Controls.Add(this.LabelEmailAddress);
            this.GroupBoxMailPicker.Controls.Add(this.ComboBoxEmailAddress);
            this.GroupBoxMailPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxMailPicker.Location = new System.Drawing.Point(7, 68);
            this.GroupBoxMailPicker.Name = "GroupBoxMailPicker";
            this.GroupBoxMailPicker.Size = new System.Drawing.Size(586, 99);
            this.GroupBoxMailPicker.TabIndex = 34;
            this.GroupBoxMailPicker.TabStop = false;
            this.GroupBoxMailPicker.Text = "Select Recipient";
            // 
            // FrmAskMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 204);
            this.Controls.Add(this.GroupBoxMailPicker);
            this.Controls.Add(this.LabelHeadUp);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAskMail";
            this.Padding = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification Setup";
            this.PanelChannelAddDel.ResumeLayout(false);
            this.GroupBoxMailPicker.ResumeLayout(false);
            this.GroupBoxMailPicker.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
