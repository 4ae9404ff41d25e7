using System.ComponentModel;
using System.Windows.Forms;
namespace ClassLibraryNotification
{
	partial class FrmStnMsgRuleEditor
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.RuleEditCtrl = new ClassLibraryNotification.StnMsgRuleEditControl();
            this.PanelChannelAddDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(0, 401);
            this.PanelChannelAddDel.Name = "PanelChannelAddDel";
            this.PanelChannelAddDel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.PanelChannelAddDel.Size = new System.Drawing.Size(484, 32);
            this.PanelChannelAddDel.TabIndex = 28;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonOK.Location = new System.Drawing.Point(259, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(113, 27);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonCancel.Location = new System.Drawing.Point(372, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(112, 27);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // RuleEditCtrl
            // 
            this.RuleEditCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuleEditCtrl.EnableDelete = false;
            this.RuleEditCtrl.GroupActionVisible = true;
            this.RuleEditCtrl.GroupMessageVisible = true;
            this.RuleEditCtrl.GroupRuleVisible = true;
            this.RuleEditCtrl.Location = new System.Drawing.Point(0, 0);
            this.RuleEditCtrl.Name = "RuleEditCtrl";
            this.RuleEditCtrl.Padding = new System.Windows.Forms.Padding(6);
            this.RuleEditCtrl.PanelIdVisible = true;
            this.RuleEditCtrl.Size = new System.Drawing.Size(484, 401);
            this.RuleEditCtrl.TabIndex = 29;
            this.RuleEditCtrl.UserInfoSet = null;
            this.RuleEditCtrl.OnUserInfoChanged += new System.EventHandler(this.RuleEditCtrl_OnUserInfoChanged);
            this.RuleEditCtrl.OnDataChanged += new System.EventHandler(this.RuleEditCtrl_OnDataChanged);
            this.RuleEditCtrl.OnMsgRuleDeleted += new System.EventHandler(this.RuleEditCtrl_OnMsgRuleDeleted);
            this.RuleEditCtrl.OnSelectChannel += new System.EventHandler<EventChannelProcessor>(this.RuleEditCtrl_OnSelectChannel);
            // 
            // FrmStnMsgRuleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 433);
            this.Controls.Add(this.RuleEditCtrl);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmStnMsgRuleEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rule Editor";
            this.PanelChannelAddDel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        private Panel PanelChannelAddDel;
        private Button ButtonOK;
        private Button ButtonCancel;
        private StnMsgRuleEditControl RuleEditCtrl;
    }
}
