namespace ClassLibraryNotification
{
    partial class FrmAskNewData
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelChannelAddDel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label LabelHeadUp;
        private StnMsgRuleEditControl StnMsgRuleEditCtrl;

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
            this.StnMsgRuleEditCtrl = new ClassLibraryNotification.StnMsgRuleEditControl();
            this.PanelChannelAddDel.SuspendLayout();
            this.SuspendLayout();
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
            this.LabelHeadUp.Text = "Edit message to send for this [New Data Available] notification";
            this.LabelHeadUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StnMsgRuleEditCtrl
            // 
            this.StnMsgRuleEditCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StnMsgRuleEditCtrl.EnableDelete = true;
            this.StnMsgRuleEditCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.StnMsgRuleEditCtrl.GroupActionVisible = false;
            this.StnMsgRuleEditCtrl.GroupDataTypeVisible = false;
            this.StnMsgRuleEditCtrl.GroupMessageVisible = true;
            this.StnMsgRuleEditCtrl.GroupRuleVisible = false;
            this.StnMsgRuleEditCtrl.Location = new System.Drawing.Point(7, 68);
            this.StnMsgRuleEditCtrl.Name = "StnMsgRuleEditCtrl";
            this.StnMsgRuleEditCtrl.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StnMsgRuleEditCtrl.PanelIdVisible = false;
            this.StnMsgRuleEditCtrl.Size = new System.Drawing.Size(586, 192);
            this.StnMsgRuleEditCtrl.TabIndex = 32;
            this.StnMsgRuleEditCtrl.UserInfoSet = null;
            this.StnMsgRuleEditCtrl.OnDataChanged += new System.EventHandler(this.StnMsgRuleEditCtrl_OnDataChanged);
            this.StnMsgRuleEditCtrl.OnSelectChannel += new System.EventHandler<EventChannelProcessor>(this.StnMsgRuleEditCtrl_OnSelectChannel);
            // 
            // FrmAskNewData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 297);
            this.Controls.Add(this.StnMsgRuleEditCtrl);
            this.Controls.Add(this.LabelHeadUp);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAskNewData";
            this.Padding = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_FormClosing);
            this.Shown += new System.EventHandler(this.Frm_Shown);
            this.PanelChannelAddDel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
