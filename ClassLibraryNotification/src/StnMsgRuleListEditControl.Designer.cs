namespace ClassLibraryNotification
{
    partial class StnMsgRuleListEditControl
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


        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.GroupBoxStnInfo = new System.Windows.Forms.GroupBox();
            this.ButtonAddNewRule = new System.Windows.Forms.Button();
            this.MaskedTextBoxStationName = new System.Windows.Forms.MaskedTextBox();
            this.LabelStationName = new System.Windows.Forms.Label();
            this.PanelRule = new System.Windows.Forms.Panel();
            this.GroupBoxStnInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxStnInfo
            // 
            this.GroupBoxStnInfo.BackColor = System.Drawing.Color.Transparent;
            this.GroupBoxStnInfo.Controls.Add(this.ButtonAddNewRule);
            this.GroupBoxStnInfo.Controls.Add(this.MaskedTextBoxStationName);
            this.GroupBoxStnInfo.Controls.Add(this.LabelStationName);
            this.GroupBoxStnInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxStnInfo.Location = new System.Drawing.Point(0, 0);
            this.GroupBoxStnInfo.Name = "GroupBoxStnInfo";
            this.GroupBoxStnInfo.Size = new System.Drawing.Size(650, 84);
            this.GroupBoxStnInfo.TabIndex = 28;
            this.GroupBoxStnInfo.TabStop = false;
            this.GroupBoxStnInfo.Text = "Station";
            // 
            // ButtonAddNewRule
            // 
            this.ButtonAddNewRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddNewRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAddNewRule.Image = global::ClassLibraryNotification.Properties.Resources.DataContainer_NewRecordHS;
            this.ButtonAddNewRule.Location = new System.Drawing.Point(503, 41);
            this.ButtonAddNewRule.Name = "ButtonAddNewRule";
            this.ButtonAddNewRule.Size = new System.Drawing.Size(133, 29);
            this.ButtonAddNewRule.TabIndex = 0;
            this.ButtonAddNewRule.Text = "Add New Rule";
            this.ButtonAddNewRule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonAddNewRule.UseVisualStyleBackColor = true;
            this.ButtonAddNewRule.Click += new System.EventHandler(this.ButtonAddNewRule_Click);
            // 
            // MaskedTextBoxStationName
            // 
            this.MaskedTextBoxStationName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxStationName.Location = new System.Drawing.Point(19, 45);
            this.MaskedTextBoxStationName.Name = "MaskedTextBoxStationName";
            this.MaskedTextBoxStationName.ReadOnly = true;
            this.MaskedTextBoxStationName.Size = new System.Drawing.Size(476, 22);
            this.MaskedTextBoxStationName.TabIndex = 32;
            // 
            // LabelStationName
            // 
            this.LabelStationName.AutoSize = true;
            this.LabelStationName.Location = new System.Drawing.Point(15, 25);
            this.LabelStationName.Name = "LabelStationName";
            this.LabelStationName.Size = new System.Drawing.Size(81, 14);
            this.LabelStationName.TabIndex = 26;
            this.LabelStationName.Text = "Station Name";
            // 
            // PanelRule
            // 
            this.PanelRule.AutoScroll = true;
            this.PanelRule.BackColor = System.Drawing.Color.Transparent;
            this.PanelRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRule.Location = new System.Drawing.Point(0, 84);
            this.PanelRule.Name = "PanelRule";
            this.PanelRule.Padding = new System.Windows.Forms.Padding(3);
            this.PanelRule.Size = new System.Drawing.Size(650, 200);
            this.PanelRule.TabIndex = 29;
            // 
            // StnMsgRuleListEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelRule);
            this.Controls.Add(this.GroupBoxStnInfo);
            this.Name = "StnMsgRuleListEditControl";
            this.Size = new System.Drawing.Size(650, 284);
            this.GroupBoxStnInfo.ResumeLayout(false);
            this.GroupBoxStnInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupBoxStnInfo;
        private System.Windows.Forms.Button ButtonAddNewRule;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxStationName;
        private System.Windows.Forms.Label LabelStationName;
        private System.Windows.Forms.Panel PanelRule;
    }
}
