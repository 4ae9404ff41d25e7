namespace ClassLibraryNotification
{
    partial class FrmCloud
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

        private void InitializeComponent()
        {
            this.CloudDeviceCtrl = new ClassLibraryNotification.CloudDevice();
            this.SuspendLayout();
            // 
            // CloudDeviceCtrl
            // 
            this.CloudDeviceCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CloudDeviceCtrl.Font = new System.Drawing.Font("Courier New", 9F);
            this.CloudDeviceCtrl.Location = new System.Drawing.Point(0, 0);
            this.CloudDeviceCtrl.Name = "CloudDeviceCtrl";
            this.CloudDeviceCtrl.Padding = new System.Windows.Forms.Padding(3);
            this.CloudDeviceCtrl.Size = new System.Drawing.Size(691, 436);
            this.CloudDeviceCtrl.TabIndex = 0;
            this.CloudDeviceCtrl.OnThreadTerminated += new System.EventHandler(this.CloudDeviceCtrl_OnThreadTerminated);
            this.CloudDeviceCtrl.OnMessageAvailable += new System.EventHandler<ClassLibraryGenericDevice.ThreadResultControl>(this.CloudDeviceCtrl_OnMessageAvailable);
            this.CloudDeviceCtrl.OnJobStatusAvailable += new System.EventHandler<ClassLibraryGenericDevice.ThreadResultControl>(this.CloudDeviceCtrl_OnJobStatusAvailable);
            // 
            // FrmCloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 436);
            this.Controls.Add(this.CloudDeviceCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmCloud";
            this.Text = "GS Cloud";
            this.ResumeLayout(false);
        }

        private CloudDevice CloudDeviceCtrl;
    }
}
