namespace ClassLibraryNotification
{
    partial class RulePageControl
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
            this.PanelNotification = new System.Windows.Forms.Panel();
            this.ButtonAddNewRule = new System.Windows.Forms.Button();
            this.ButtonSMTP = new System.Windows.Forms.Button();
            this.ButtonEditUser = new System.Windows.Forms.Button();
            this.CombinedMsgRuleDataGridViewCtrl = new ClassLibraryNotification.CombinedMsgRuleDataGridViewControl();
            this.PanelNotification.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelNotification
            // 
            this.PanelNotification.Controls.Add(this.ButtonAddNewRule);
            this.PanelNotification.Controls.Add(this.ButtonSMTP);
            this.PanelNotification.Controls.Add(this.ButtonEditUser);
            this.PanelNotification.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelNotification.Location = new System.Drawing.Point(6, 6);
            this.PanelNotification.Name = "PanelNotification";
            this.PanelNotification.Size = new System.Drawing.Size(661, 34);
            this.PanelNotification.TabIndex = 6;
            // 
            // ButtonAddNewRule
            // 
            this.ButtonAddNewRule.BackColor = System.Drawing.Color.White;
            this.ButtonAddNewRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAddNewRule.Image = global::ClassLibraryNotification.Properties.Resources.DataContainer_NewRecordHS;
            this.ButtonAddNewRule.Location = new System.Drawing.Point(3, 3);
            this.ButtonAddNewRule.Name = "ButtonAddNewRule";
            this.ButtonAddNewRule.Size = new System.Drawing.Size(190, 27);
            this.ButtonAddNewRule.TabIndex = 7;
            this.ButtonAddNewRule.Text = "Add New Notification";
            this.ButtonAddNewRule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonAddNewRule.UseVisualStyleBackColor = false;
            this.ButtonAddNewRule.Click += new System.EventHandler(this.ButtonAddNewRule_Click);
            // 
            // ButtonSMTP
            // 
            this.ButtonSMTP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSMTP.BackColor = System.Drawing.Color.White;
            this.ButtonSMTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSMTP.Image = global::ClassLibraryNotification.Properties.Resources.MoveToFolderHS;
            this.ButtonSMTP.Location = new System.Drawing.Point(424, 3);
            this.ButtonSMTP.Name = "ButtonSMTP";
            this.ButtonSMTP.Size = new System.Drawing.Size(114, 27);
            this.ButtonSMTP.TabIndex = 5;
            this.ButtonSMTP.Text = "Mail Server";
            this.ButtonSMTP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonSMTP.UseVisualStyleBackColor = false;
            this.ButtonSMTP.Visible = false;
            this.ButtonSMTP.Click += new System.EventHandler(this.ButtonSMTP_Click);
            // 
            // ButtonEditUser
            // 
            this.ButtonEditUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonEditUser.BackColor = System.Drawing.Color.White;
            this.ButtonEditUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonEditUser.Image = global::ClassLibraryNotification.Properties.Resources.ZoomSearch;
            this.ButtonEditUser.Location = new System.Drawing.Point(544, 3);
            this.ButtonEditUser.Name = "ButtonEditUser";
            this.ButtonEditUser.Size = new System.Drawing.Size(114, 27);
            this.ButtonEditUser.TabIndex = 2;
            this.ButtonEditUser.Text = "Recipient";
            this.ButtonEditUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonEditUser.UseVisualStyleBackColor = false;
            this.ButtonEditUser.Visible = false;
            this.ButtonEditUser.Click += new System.EventHandler(this.ButtonEditUser_Click);
            // 
            // CombinedMsgRuleDataGridViewCtrl
            // 
            this.CombinedMsgRuleDataGridViewCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CombinedMsgRuleDataGridViewCtrl.EditColumnVisible = true;
            this.CombinedMsgRuleDataGridViewCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CombinedMsgRuleDataGridViewCtrl.Location = new System.Drawing.Point(6, 40);
            this.CombinedMsgRuleDataGridViewCtrl.Name = "CombinedMsgRuleDataGridViewCtrl";
            this.CombinedMsgRuleDataGridViewCtrl.Size = new System.Drawing.Size(661, 488);
            this.CombinedMsgRuleDataGridViewCtrl.TabIndex = 7;
            this.CombinedMsgRuleDataGridViewCtrl.UserInfoSet = null;
            this.CombinedMsgRuleDataGridViewCtrl.OnUserInfoChanged += new System.EventHandler(this.CombinedMsgRuleDataGridViewCtrl_OnUserInfoChanged);
            this.CombinedMsgRuleDataGridViewCtrl.OnDataChanged += new System.EventHandler(this.CombinedMsgRuleDataGridViewCtrl_OnDataChanged);
            // 
            // RulePageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.CombinedMsgRuleDataGridViewCtrl);
            this.Controls.Add(this.PanelNotification);
            this.Name = "RulePageControl";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(673, 534);
            this.PanelNotification.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PanelNotification;
        private System.Windows.Forms.Button ButtonAddNewRule;
        private System.Windows.Forms.Button ButtonEditUser;
        private CombinedMsgRuleDataGridViewControl CombinedMsgRuleDataGridViewCtrl;
        private System.Windows.Forms.Button ButtonSMTP;
    }
}
