namespace ClassLibraryNotification
{
    partial class FrmQueryGScloud
    {
        private System.ComponentModel.IContainer components = null;
        private CloudSettingControl CloudSettingCtrl;
        private System.Windows.Forms.Panel PanelButtons;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.CloudSettingCtrl = new ClassLibraryNotification.CloudSettingControl();
            this.PanelButtons = new System.Windows.Forms.Panel();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.PanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloudSettingCtrl
            // 
            this.CloudSettingCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CloudSettingCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CloudSettingCtrl.Location = new System.Drawing.Point(7, 6);
            this.CloudSettingCtrl.Name = "CloudSettingCtrl";
            this.CloudSettingCtrl.Size = new System.Drawing.Size(446, 150);
            this.CloudSettingCtrl.TabIndex = 0;
            this.CloudSettingCtrl.OnDataChanged += new System.EventHandler(this.CloudSettingCtrl_OnDataChanged);
            // 
            // PanelButtons
            // 
            this.PanelButtons.Controls.Add(this.ButtonOK);
            this.PanelButtons.Controls.Add(this.ButtonCancel);
            this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelButtons.Location = new System.Drawing.Point(7, 156);
            this.PanelButtons.Name = "PanelButtons";
            this.PanelButtons.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.PanelButtons.Size = new System.Drawing.Size(446, 34);
            this.PanelButtons.TabIndex = 1;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonOK.Location = new System.Drawing.Point(184, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(131, 29);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonCancel.Location = new System.Drawing.Point(315, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(131, 29);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // FrmQueryGScloud
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(460, 196);
            this.Controls.Add(this.CloudSettingCtrl);
            this.Controls.Add(this.PanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmQueryGScloud";
            this.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Cloud Device";
            this.PanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
