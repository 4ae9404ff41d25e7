namespace ClassLibraryNotification
{
    partial class FrmUserEditor
    {
        private System.ComponentModel.IContainer components = null;
        private FrmUserEditor.UserSetEditControl UserSetEditCtrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.UserSetEditCtrl = new FrmUserEditor.UserSetEditControl();
            this.SuspendLayout();
            // 
            // UserSetEditCtrl
            // 
            this.UserSetEditCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserSetEditCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.UserSetEditCtrl.GroupTwitterVisible = false;
            this.UserSetEditCtrl.Location = new System.Drawing.Point(0, 0);
            this.UserSetEditCtrl.Name = "UserSetEditCtrl";
            this.UserSetEditCtrl.Size = new System.Drawing.Size(788, 539);
            this.UserSetEditCtrl.TabIndex = 0;
            // 
            // FrmUserEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 539);
            this.Controls.Add(this.UserSetEditCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmUserEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recipients";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUserEditor_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
