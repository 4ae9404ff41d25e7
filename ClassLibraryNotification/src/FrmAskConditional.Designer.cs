namespace ClassLibraryNotification
{
    partial class FrmAskConditional
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelChannelAddDel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label LabelHeadUp;
        private System.Windows.Forms.GroupBox GroupBoxCondition;
        private System.Windows.Forms.Label LabelChannel;
        private System.Windows.Forms.ComboBox ComboBoxChannel;
        private System.Windows.Forms.Label LabelCondition;
        private System.Windows.Forms.ComboBox ComboBoxCondition;
        private System.Windows.Forms.NumericUpDown NumericUpDownThreshold;
        private System.Windows.Forms.Label LabelMessage;
        private System.Windows.Forms.TextBox TextBoxMessage;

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
            this.GroupBoxCondition = new System.Windows.Forms.GroupBox();
            this.LabelChannel = new System.Windows.Forms.Label();
            this.ComboBoxChannel = new System.Windows.Forms.ComboBox();
            this.LabelCondition = new System.Windows.Forms.Label();
            this.ComboBoxCondition = new System.Windows.Forms.ComboBox();
            this.NumericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.LabelMessage = new System.Windows.Forms.Label();
            this.TextBoxMessage = new System.Windows.Forms.TextBox();
            this.PanelChannelAddDel.SuspendLayout();
            this.GroupBoxCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(7, 227);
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
            this.LabelHeadUp.Size = new System.Drawing.Size(586, 50);
            this.LabelHeadUp.TabIndex = 31;
            this.LabelHeadUp.Text = "Notify when a reading of the channel meets the condition.";
            this.LabelHeadUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBoxCondition
            // 
            this.GroupBoxCondition.Controls.Add(this.LabelChannel);
            this.GroupBoxCondition.Controls.Add(this.ComboBoxChannel);
            this.GroupBoxCondition.Controls.Add(this.LabelCondition);
            this.GroupBoxCondition.Controls.Add(this.ComboBoxCondition);
            this.GroupBoxCondition.Controls.Add(this.NumericUpDownThreshold);
            this.GroupBoxCondition.Controls.Add(this.LabelMessage);
            this.GroupBoxCondition.Controls.Add(this.TextBoxMessage);
            this.GroupBoxCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxCondition.Location = new System.Drawing.Point(7, 53);
            this.GroupBoxCondition.Name = "GroupBoxCondition";
            this.GroupBoxCondition.Size = new System.Drawing.Size(586, 174);
            this.GroupBoxCondition.TabIndex = 34;
            this.GroupBoxCondition.TabStop = false;
            this.GroupBoxCondition.Text = "Condition";
            // 
            // LabelChannel
            // 
            this.LabelChannel.AutoSize = true;
            this.LabelChannel.Location = new System.Drawing.Point(29, 29);
            this.LabelChannel.Name = "LabelChannel";
            this.LabelChannel.Text = "Channel:";
            // 
            // ComboBoxChannel
            // 
            this.ComboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxChannel.Location = new System.Drawing.Point(110, 26);
            this.ComboBoxChannel.Name = "ComboBoxChannel";
            this.ComboBoxChannel.Size = new System.Drawing.Size(300, 22);
            this.ComboBoxChannel.TabIndex = 1;
            this.ComboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.UpdateGUI);
            // 
            // LabelCondition
            // 
            this.LabelCondition.AutoSize = true;
            this.LabelCondition.Location = new System.Drawing.Point(29, 63);
            this.LabelCondition.Name = "LabelCondition";
            this.LabelCondition.Text = "Condition:";
            // 
            // ComboBoxCondition
            // 
            this.ComboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCondition.Location = new System.Drawing.Point(110, 60);
            this.ComboBoxCondition.Name = "ComboBoxCondition";
            this.ComboBoxCondition.Size = new System.Drawing.Size(80, 22);
            this.ComboBoxCondition.TabIndex = 2;
            this.ComboBoxCondition.SelectedIndexChanged += new System.EventHandler(this.UpdateGUI);
            // 
            // NumericUpDownThreshold
            // 
            this.NumericUpDownThreshold.DecimalPlaces = 2;
            this.NumericUpDownThreshold.Location = new System.Drawing.Point(200, 60);
            this.NumericUpDownThreshold.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NumericUpDownThreshold.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NumericUpDownThreshold.Name = "NumericUpDownThreshold";
            this.NumericUpDownThreshold.Size = new System.Drawing.Size(120, 22);
            this.NumericUpDownThreshold.TabIndex = 3;
            // 
            // LabelMessage
            // 
            this.LabelMessage.AutoSize = true;
            this.LabelMessage.Location = new System.Drawing.Point(29, 97);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Text = "Message:";
            // 
            // TextBoxMessage
            // 
            this.TextBoxMessage.Location = new System.Drawing.Point(110, 94);
            this.TextBoxMessage.Multiline = true;
            this.TextBoxMessage.Name = "TextBoxMessage";
            this.TextBoxMessage.Size = new System.Drawing.Size(384, 66);
            this.TextBoxMessage.TabIndex = 4;
            // 
            // FrmAskConditional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 264);
            this.Controls.Add(this.GroupBoxCondition);
            this.Controls.Add(this.LabelHeadUp);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAskConditional";
            this.Padding = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification Setup";
            this.Shown += new System.EventHandler(this.Frm_Shown);
            this.PanelChannelAddDel.ResumeLayout(false);
            this.GroupBoxCondition.ResumeLayout(false);
            this.GroupBoxCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownThreshold)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
