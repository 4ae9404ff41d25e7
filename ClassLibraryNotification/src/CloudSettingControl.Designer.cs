namespace ClassLibraryNotification
{
    partial class CloudSettingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GroupBoxCloud;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxAPI;
        private System.Windows.Forms.Label LabelSN;
        private System.Windows.Forms.Label LabelAPI;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxSN;
        private System.Windows.Forms.CheckBox CheckBoxDayLightSaving;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxCloud = new System.Windows.Forms.GroupBox();
            this.CheckBoxDayLightSaving = new System.Windows.Forms.CheckBox();
            this.MaskedTextBoxAPI = new System.Windows.Forms.MaskedTextBox();
            this.LabelSN = new System.Windows.Forms.Label();
            this.LabelAPI = new System.Windows.Forms.Label();
            this.MaskedTextBoxSN = new System.Windows.Forms.MaskedTextBox();
            this.GroupBoxCloud.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxCloud
            // 
            this.GroupBoxCloud.Controls.Add(this.CheckBoxDayLightSaving);
            this.GroupBoxCloud.Controls.Add(this.MaskedTextBoxAPI);
            this.GroupBoxCloud.Controls.Add(this.LabelSN);
            this.GroupBoxCloud.Controls.Add(this.LabelAPI);
            this.GroupBoxCloud.Controls.Add(this.MaskedTextBoxSN);
            this.GroupBoxCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxCloud.Location = new System.Drawing.Point(0, 0);
            this.GroupBoxCloud.Name = "GroupBoxCloud";
            this.GroupBoxCloud.Size = new System.Drawing.Size(496, 92);
            this.GroupBoxCloud.TabIndex = 37;
            this.GroupBoxCloud.TabStop = false;
            this.GroupBoxCloud.Text = "Cloud Setting";
            // 
            // CheckBoxDayLightSaving
            // 
            this.CheckBoxDayLightSaving.AutoSize = true;
            this.CheckBoxDayLightSaving.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxDayLightSaving.Location = new System.Drawing.Point(256, 53);
            this.CheckBoxDayLightSaving.Name = "CheckBoxDayLightSaving";
            this.CheckBoxDayLightSaving.Size = new System.Drawing.Size(138, 18);
            this.CheckBoxDayLightSaving.TabIndex = 47;
            this.CheckBoxDayLightSaving.Text = "Using Daylight Saving";
            this.CheckBoxDayLightSaving.UseVisualStyleBackColor = true;
            this.CheckBoxDayLightSaving.CheckedChanged += new System.EventHandler(this.GUI_OnDataChanged);
            // 
            // MaskedTextBoxAPI
            // 
            this.MaskedTextBoxAPI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxAPI.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaskedTextBoxAPI.Location = new System.Drawing.Point(110, 20);
            this.MaskedTextBoxAPI.Mask = "&&&&&&&&-&&&&-&&&&-&&&&-&&&&&&&&&&&&";
            this.MaskedTextBoxAPI.Name = "MaskedTextBoxAPI";
            this.MaskedTextBoxAPI.Size = new System.Drawing.Size(369, 22);
            this.MaskedTextBoxAPI.TabIndex = 46;
            this.MaskedTextBoxAPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaskedTextBoxAPI.TextChanged += new System.EventHandler(this.GUI_OnDataChanged);
            // 
            // LabelSN
            // 
            this.LabelSN.AutoSize = true;
            this.LabelSN.Location = new System.Drawing.Point(7, 55);
            this.LabelSN.Name = "LabelSN";
            this.LabelSN.Size = new System.Drawing.Size(82, 14);
            this.LabelSN.TabIndex = 45;
            this.LabelSN.Text = "Serial Number";
            // 
            // LabelAPI
            // 
            this.LabelAPI.AutoSize = true;
            this.LabelAPI.Location = new System.Drawing.Point(7, 25);
            this.LabelAPI.Name = "LabelAPI";
            this.LabelAPI.Size = new System.Drawing.Size(50, 14);
            this.LabelAPI.TabIndex = 44;
            this.LabelAPI.Text = "API Key";
            // 
            // MaskedTextBoxSN
            // 
            this.MaskedTextBoxSN.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.MaskedTextBoxSN.Location = new System.Drawing.Point(110, 51);
            this.MaskedTextBoxSN.Name = "MaskedTextBoxSN";
            this.MaskedTextBoxSN.Size = new System.Drawing.Size(140, 22);
            this.MaskedTextBoxSN.TabIndex = 43;
            this.MaskedTextBoxSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaskedTextBoxSN.TextChanged += new System.EventHandler(this.GUI_OnDataChanged);
            // 
            // CloudSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupBoxCloud);
            this.Name = "CloudSettingControl";
            this.Size = new System.Drawing.Size(496, 92);
            this.GroupBoxCloud.ResumeLayout(false);
            this.GroupBoxCloud.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
