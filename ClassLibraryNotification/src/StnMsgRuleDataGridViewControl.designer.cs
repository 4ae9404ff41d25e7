using System.ComponentModel;
using System.Windows.Forms;
namespace ClassLibraryNotification
{
    partial class StnMsgRuleDataGridViewControl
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
            this.SuspendLayout();
            // 
            // StnMsgRuleDataGridViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StnMsgRuleDataGridViewControl";
            this.ResumeLayout(false);

        }
    }
}
