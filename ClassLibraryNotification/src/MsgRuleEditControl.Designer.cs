namespace ClassLibraryNotification
{
    partial class MsgRuleEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxRule = new System.Windows.Forms.GroupBox();
            this.PanelRule = new System.Windows.Forms.Panel();
            this.PanelCondition = new System.Windows.Forms.Panel();
            this.ComboBoxCondition = new System.Windows.Forms.ComboBox();
            this.PanelThreshold = new System.Windows.Forms.Panel();
            this.NumericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.PanelAdd = new System.Windows.Forms.Panel();
            this.ButtonAdd = new System.Windows.Forms.Button();
            this.PanelRemove = new System.Windows.Forms.Panel();
            this.ButtonRemove = new System.Windows.Forms.Button();
            this.CheckBoxEnabled = new System.Windows.Forms.CheckBox();
            this.GroupBoxAction = new System.Windows.Forms.GroupBox();
            this.PanelActions = new System.Windows.Forms.Panel();
            this.GroupBoxMessage = new System.Windows.Forms.GroupBox();
            this.PanelMessage = new System.Windows.Forms.Panel();
            this.RuleMessageEditCtrl = new ClassLibraryNotification.RuleMessageControl();
            this.PanelMsgBtn = new System.Windows.Forms.Panel();
            this.GroupBoxInsertItem = new System.Windows.Forms.GroupBox();
            this.ButtonInsertChannel = new System.Windows.Forms.Button();
            this.ButtonInsertDateTime = new System.Windows.Forms.Button();
            this.ButtonInsertStationName = new System.Windows.Forms.Button();
            this.ButtonDelete = new System.Windows.Forms.Button();
            this.PanelID = new System.Windows.Forms.Panel();
            this.LabelID = new System.Windows.Forms.Label();
            this.LabelParent = new System.Windows.Forms.Label();
            this.SplitterActionMessage = new System.Windows.Forms.Splitter();
            this.GroupBoxDataType = new System.Windows.Forms.GroupBox();
            this.RadioButtonDaily = new System.Windows.Forms.RadioButton();
            this.RadioButtonHourly = new System.Windows.Forms.RadioButton();
            this.RadioButtonAux = new System.Windows.Forms.RadioButton();
            this.GroupBoxRule.SuspendLayout();
            this.PanelRule.SuspendLayout();
            this.PanelCondition.SuspendLayout();
            this.PanelThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownThreshold)).BeginInit();
            this.PanelAdd.SuspendLayout();
            this.PanelRemove.SuspendLayout();
            this.GroupBoxAction.SuspendLayout();
            this.GroupBoxMessage.SuspendLayout();
            this.PanelMessage.SuspendLayout();
            this.PanelMsgBtn.SuspendLayout();
            this.GroupBoxInsertItem.SuspendLayout();
            this.PanelID.SuspendLayout();
            this.GroupBoxDataType.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxRule
            // 
            this.GroupBoxRule.Controls.Add(this.PanelRule);
            this.GroupBoxRule.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxRule.Location = new System.Drawing.Point(7, 6);
            this.GroupBoxRule.Name = "GroupBoxRule";
            this.GroupBoxRule.Size = new System.Drawing.Size(717, 61);
            this.GroupBoxRule.TabIndex = 0;
            this.GroupBoxRule.TabStop = false;
            this.GroupBoxRule.Text = "Message Rule";
            // 
            // PanelRule
            // 
            this.PanelRule.Controls.Add(this.PanelCondition);
            this.PanelRule.Controls.Add(this.PanelThreshold);
            this.PanelRule.Controls.Add(this.PanelAdd);
            this.PanelRule.Controls.Add(this.PanelRemove);
            this.PanelRule.Controls.Add(this.CheckBoxEnabled);
            this.PanelRule.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelRule.Location = new System.Drawing.Point(3, 18);
            this.PanelRule.Name = "PanelRule";
            this.PanelRule.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.PanelRule.Size = new System.Drawing.Size(711, 32);
            this.PanelRule.TabIndex = 14;
            // 
            // PanelCondition
            // 
            this.PanelCondition.Controls.Add(this.ComboBoxCondition);
            this.PanelCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelCondition.Location = new System.Drawing.Point(72, 0);
            this.PanelCondition.Name = "PanelCondition";
            this.PanelCondition.Padding = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.PanelCondition.Size = new System.Drawing.Size(329, 32);
            this.PanelCondition.TabIndex = 21;
            // 
            // ComboBoxCondition
            // 
            this.ComboBoxCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.ComboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxCondition.FormattingEnabled = true;
            this.ComboBoxCondition.Location = new System.Drawing.Point(3, 4);
            this.ComboBoxCondition.Name = "ComboBoxCondition";
            this.ComboBoxCondition.Size = new System.Drawing.Size(323, 22);
            this.ComboBoxCondition.TabIndex = 15;
            // 
            // PanelThreshold
            // 
            this.PanelThreshold.Controls.Add(this.NumericUpDownThreshold);
            this.PanelThreshold.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelThreshold.Location = new System.Drawing.Point(401, 0);
            this.PanelThreshold.Name = "PanelThreshold";
            this.PanelThreshold.Padding = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.PanelThreshold.Size = new System.Drawing.Size(127, 32);
            this.PanelThreshold.TabIndex = 20;
            // 
            // NumericUpDownThreshold
            // 
            this.NumericUpDownThreshold.DecimalPlaces = 2;
            this.NumericUpDownThreshold.Dock = System.Windows.Forms.DockStyle.Top;
            this.NumericUpDownThreshold.Location = new System.Drawing.Point(3, 5);
            this.NumericUpDownThreshold.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.NumericUpDownThreshold.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.NumericUpDownThreshold.Name = "NumericUpDownThreshold";
            this.NumericUpDownThreshold.Size = new System.Drawing.Size(121, 22);
            this.NumericUpDownThreshold.TabIndex = 16;
            this.NumericUpDownThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PanelAdd
            // 
            this.PanelAdd.Controls.Add(this.ButtonAdd);
            this.PanelAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelAdd.Location = new System.Drawing.Point(528, 0);
            this.PanelAdd.Name = "PanelAdd";
            this.PanelAdd.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.PanelAdd.Size = new System.Drawing.Size(115, 32);
            this.PanelAdd.TabIndex = 19;
            // 
            // ButtonAdd
            // 
            this.ButtonAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAdd.Image = global::ClassLibraryNotification.Properties.Resources.DataContainer_NewRecordHS;
            this.ButtonAdd.Location = new System.Drawing.Point(3, 3);
            this.ButtonAdd.Name = "ButtonAdd";
            this.ButtonAdd.Size = new System.Drawing.Size(109, 25);
            this.ButtonAdd.TabIndex = 2;
            this.ButtonAdd.Text = "Add Action";
            this.ButtonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonAdd.UseVisualStyleBackColor = true;
            this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // PanelRemove
            // 
            this.PanelRemove.Controls.Add(this.ButtonRemove);
            this.PanelRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelRemove.Location = new System.Drawing.Point(643, 0);
            this.PanelRemove.Name = "PanelRemove";
            this.PanelRemove.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.PanelRemove.Size = new System.Drawing.Size(62, 32);
            this.PanelRemove.TabIndex = 18;
            // 
            // ButtonRemove
            // 
            this.ButtonRemove.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRemove.Image = global::ClassLibraryNotification.Properties.Resources.delete_16x;
            this.ButtonRemove.Location = new System.Drawing.Point(3, 3);
            this.ButtonRemove.Name = "ButtonRemove";
            this.ButtonRemove.Size = new System.Drawing.Size(56, 25);
            this.ButtonRemove.TabIndex = 10;
            this.ButtonRemove.UseVisualStyleBackColor = true;
            this.ButtonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // CheckBoxEnabled
            // 
            this.CheckBoxEnabled.AutoSize = true;
            this.CheckBoxEnabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxEnabled.Location = new System.Drawing.Point(6, 0);
            this.CheckBoxEnabled.Name = "CheckBoxEnabled";
            this.CheckBoxEnabled.Size = new System.Drawing.Size(66, 32);
            this.CheckBoxEnabled.TabIndex = 17;
            this.CheckBoxEnabled.Text = "Enabled";
            this.CheckBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // GroupBoxAction
            // 
            this.GroupBoxAction.Controls.Add(this.PanelActions);
            this.GroupBoxAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxAction.Location = new System.Drawing.Point(7, 128);
            this.GroupBoxAction.Name = "GroupBoxAction";
            this.GroupBoxAction.Size = new System.Drawing.Size(717, 137);
            this.GroupBoxAction.TabIndex = 1;
            this.GroupBoxAction.TabStop = false;
            this.GroupBoxAction.Text = "Action:";
            // 
            // PanelActions
            // 
            this.PanelActions.AutoScroll = true;
            this.PanelActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelActions.Location = new System.Drawing.Point(3, 18);
            this.PanelActions.Name = "PanelActions";
            this.PanelActions.Size = new System.Drawing.Size(711, 116);
            this.PanelActions.TabIndex = 0;
            // 
            // GroupBoxMessage
            // 
            this.GroupBoxMessage.Controls.Add(this.PanelMessage);
            this.GroupBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxMessage.Location = new System.Drawing.Point(7, 268);
            this.GroupBoxMessage.Name = "GroupBoxMessage";
            this.GroupBoxMessage.Size = new System.Drawing.Size(717, 267);
            this.GroupBoxMessage.TabIndex = 17;
            this.GroupBoxMessage.TabStop = false;
            this.GroupBoxMessage.Text = "Message To Go";
            // 
            // PanelMessage
            // 
            this.PanelMessage.Controls.Add(this.RuleMessageEditCtrl);
            this.PanelMessage.Controls.Add(this.PanelMsgBtn);
            this.PanelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMessage.Location = new System.Drawing.Point(3, 18);
            this.PanelMessage.Name = "PanelMessage";
            this.PanelMessage.Padding = new System.Windows.Forms.Padding(3);
            this.PanelMessage.Size = new System.Drawing.Size(711, 246);
            this.PanelMessage.TabIndex = 1;
            // 
            // RuleMessageEditCtrl
            // 
            this.RuleMessageEditCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RuleMessageEditCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuleMessageEditCtrl.Location = new System.Drawing.Point(3, 3);
            this.RuleMessageEditCtrl.Name = "RuleMessageEditCtrl";
            this.RuleMessageEditCtrl.Size = new System.Drawing.Size(591, 240);
            this.RuleMessageEditCtrl.TabIndex = 2;
            this.RuleMessageEditCtrl.Text = "";
            this.RuleMessageEditCtrl.SelectionChanged += new System.EventHandler(this.RuleMessageEditCtrl_SelectionChanged);
            // 
            // PanelMsgBtn
            // 
            this.PanelMsgBtn.Controls.Add(this.GroupBoxInsertItem);
            this.PanelMsgBtn.Controls.Add(this.ButtonDelete);
            this.PanelMsgBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelMsgBtn.Location = new System.Drawing.Point(594, 3);
            this.PanelMsgBtn.Name = "PanelMsgBtn";
            this.PanelMsgBtn.Size = new System.Drawing.Size(114, 240);
            this.PanelMsgBtn.TabIndex = 1;
            // 
            // GroupBoxInsertItem
            // 
            this.GroupBoxInsertItem.Controls.Add(this.ButtonInsertChannel);
            this.GroupBoxInsertItem.Controls.Add(this.ButtonInsertDateTime);
            this.GroupBoxInsertItem.Controls.Add(this.ButtonInsertStationName);
            this.GroupBoxInsertItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxInsertItem.Location = new System.Drawing.Point(0, 0);
            this.GroupBoxInsertItem.Name = "GroupBoxInsertItem";
            this.GroupBoxInsertItem.Size = new System.Drawing.Size(114, 213);
            this.GroupBoxInsertItem.TabIndex = 3;
            this.GroupBoxInsertItem.TabStop = false;
            this.GroupBoxInsertItem.Text = "Insert";
            // 
            // ButtonInsertChannel
            // 
            this.ButtonInsertChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonInsertChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonInsertChannel.Location = new System.Drawing.Point(3, 72);
            this.ButtonInsertChannel.Name = "ButtonInsertChannel";
            this.ButtonInsertChannel.Size = new System.Drawing.Size(108, 27);
            this.ButtonInsertChannel.TabIndex = 0;
            this.ButtonInsertChannel.Text = "Channel";
            this.ButtonInsertChannel.UseVisualStyleBackColor = true;
            this.ButtonInsertChannel.Visible = false;
            this.ButtonInsertChannel.Click += new System.EventHandler(this.ButtonInsertChannel_Click);
            // 
            // ButtonInsertDateTime
            // 
            this.ButtonInsertDateTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonInsertDateTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonInsertDateTime.Location = new System.Drawing.Point(3, 45);
            this.ButtonInsertDateTime.Name = "ButtonInsertDateTime";
            this.ButtonInsertDateTime.Size = new System.Drawing.Size(108, 27);
            this.ButtonInsertDateTime.TabIndex = 2;
            this.ButtonInsertDateTime.Text = "DateTime";
            this.ButtonInsertDateTime.UseVisualStyleBackColor = true;
            this.ButtonInsertDateTime.Click += new System.EventHandler(this.ButtonInsertDateTime_Click);
            // 
            // ButtonInsertStationName
            // 
            this.ButtonInsertStationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonInsertStationName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonInsertStationName.Location = new System.Drawing.Point(3, 18);
            this.ButtonInsertStationName.Name = "ButtonInsertStationName";
            this.ButtonInsertStationName.Size = new System.Drawing.Size(108, 27);
            this.ButtonInsertStationName.TabIndex = 3;
            this.ButtonInsertStationName.Text = "StationName";
            this.ButtonInsertStationName.UseVisualStyleBackColor = true;
            this.ButtonInsertStationName.Click += new System.EventHandler(this.ButtonInsertStationName_Click);
            // 
            // ButtonDelete
            // 
            this.ButtonDelete.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonDelete.Enabled = false;
            this.ButtonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonDelete.Location = new System.Drawing.Point(0, 213);
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.Size = new System.Drawing.Size(114, 27);
            this.ButtonDelete.TabIndex = 1;
            this.ButtonDelete.Text = "Remove";
            this.ButtonDelete.UseVisualStyleBackColor = true;
            this.ButtonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // PanelID
            // 
            this.PanelID.Controls.Add(this.LabelID);
            this.PanelID.Controls.Add(this.LabelParent);
            this.PanelID.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelID.Location = new System.Drawing.Point(7, 535);
            this.PanelID.Name = "PanelID";
            this.PanelID.Size = new System.Drawing.Size(717, 22);
            this.PanelID.TabIndex = 13;
            this.PanelID.SizeChanged += new System.EventHandler(this.PanelID_SizeChanged);
            // 
            // LabelID
            // 
            this.LabelID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelID.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LabelID.Location = new System.Drawing.Point(296, 0);
            this.LabelID.Name = "LabelID";
            this.LabelID.Size = new System.Drawing.Size(421, 22);
            this.LabelID.TabIndex = 12;
            this.LabelID.Text = "ID";
            this.LabelID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelParent
            // 
            this.LabelParent.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelParent.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LabelParent.Location = new System.Drawing.Point(0, 0);
            this.LabelParent.Name = "LabelParent";
            this.LabelParent.Size = new System.Drawing.Size(296, 22);
            this.LabelParent.TabIndex = 13;
            this.LabelParent.Text = "ID";
            this.LabelParent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SplitterActionMessage
            // 
            this.SplitterActionMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.SplitterActionMessage.Location = new System.Drawing.Point(7, 265);
            this.SplitterActionMessage.Name = "SplitterActionMessage";
            this.SplitterActionMessage.Size = new System.Drawing.Size(717, 3);
            this.SplitterActionMessage.TabIndex = 19;
            this.SplitterActionMessage.TabStop = false;
            // 
            // GroupBoxDataType
            // 
            this.GroupBoxDataType.Controls.Add(this.RadioButtonDaily);
            this.GroupBoxDataType.Controls.Add(this.RadioButtonHourly);
            this.GroupBoxDataType.Controls.Add(this.RadioButtonAux);
            this.GroupBoxDataType.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxDataType.Location = new System.Drawing.Point(7, 67);
            this.GroupBoxDataType.Name = "GroupBoxDataType";
            this.GroupBoxDataType.Padding = new System.Windows.Forms.Padding(6);
            this.GroupBoxDataType.Size = new System.Drawing.Size(717, 61);
            this.GroupBoxDataType.TabIndex = 34;
            this.GroupBoxDataType.TabStop = false;
            this.GroupBoxDataType.Text = "Data Type";
            // 
            // RadioButtonDaily
            // 
            this.RadioButtonDaily.AutoSize = true;
            this.RadioButtonDaily.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioButtonDaily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonDaily.Location = new System.Drawing.Point(240, 21);
            this.RadioButtonDaily.Name = "RadioButtonDaily";
            this.RadioButtonDaily.Size = new System.Drawing.Size(95, 34);
            this.RadioButtonDaily.TabIndex = 2;
            this.RadioButtonDaily.Text = "Daily Records";
            this.RadioButtonDaily.UseVisualStyleBackColor = true;
            // 
            // RadioButtonHourly
            // 
            this.RadioButtonHourly.AutoSize = true;
            this.RadioButtonHourly.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioButtonHourly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonHourly.Location = new System.Drawing.Point(135, 21);
            this.RadioButtonHourly.Name = "RadioButtonHourly";
            this.RadioButtonHourly.Size = new System.Drawing.Size(105, 34);
            this.RadioButtonHourly.TabIndex = 1;
            this.RadioButtonHourly.Text = "Hourly Records";
            this.RadioButtonHourly.UseVisualStyleBackColor = true;
            // 
            // RadioButtonAux
            // 
            this.RadioButtonAux.AutoSize = true;
            this.RadioButtonAux.Checked = true;
            this.RadioButtonAux.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioButtonAux.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonAux.Location = new System.Drawing.Point(6, 21);
            this.RadioButtonAux.Name = "RadioButtonAux";
            this.RadioButtonAux.Size = new System.Drawing.Size(129, 34);
            this.RadioButtonAux.TabIndex = 0;
            this.RadioButtonAux.TabStop = true;
            this.RadioButtonAux.Text = "Aux (Raw) Records";
            this.RadioButtonAux.UseVisualStyleBackColor = true;
            // 
            // MsgRuleEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupBoxMessage);
            this.Controls.Add(this.PanelID);
            this.Controls.Add(this.SplitterActionMessage);
            this.Controls.Add(this.GroupBoxAction);
            this.Controls.Add(this.GroupBoxDataType);
            this.Controls.Add(this.GroupBoxRule);
            this.Name = "MsgRuleEditControl";
            this.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Size = new System.Drawing.Size(731, 563);
            this.GroupBoxRule.ResumeLayout(false);
            this.PanelRule.ResumeLayout(false);
            this.PanelRule.PerformLayout();
            this.PanelCondition.ResumeLayout(false);
            this.PanelThreshold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownThreshold)).EndInit();
            this.PanelAdd.ResumeLayout(false);
            this.PanelRemove.ResumeLayout(false);
            this.GroupBoxAction.ResumeLayout(false);
            this.GroupBoxMessage.ResumeLayout(false);
            this.PanelMessage.ResumeLayout(false);
            this.PanelMsgBtn.ResumeLayout(false);
            this.GroupBoxInsertItem.ResumeLayout(false);
            this.PanelID.ResumeLayout(false);
            this.GroupBoxDataType.ResumeLayout(false);
            this.GroupBoxDataType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Panel PanelActions;
        protected System.Windows.Forms.Label LabelID;
        protected System.Windows.Forms.Label LabelParent;
        protected System.Windows.Forms.GroupBox GroupBoxMessage;
        private System.Windows.Forms.Panel PanelMessage;
        private System.Windows.Forms.Panel PanelMsgBtn;
        private System.Windows.Forms.Button ButtonInsertChannel;
        private System.Windows.Forms.Button ButtonDelete;
        protected ClassLibraryNotification.RuleMessageControl RuleMessageEditCtrl;
        private System.Windows.Forms.Button ButtonInsertDateTime;
        private System.Windows.Forms.GroupBox GroupBoxInsertItem;
        protected System.Windows.Forms.CheckBox CheckBoxEnabled;
        protected System.Windows.Forms.ComboBox ComboBoxCondition;
        protected System.Windows.Forms.NumericUpDown NumericUpDownThreshold;
        protected System.Windows.Forms.Button ButtonAdd;
        protected System.Windows.Forms.Button ButtonRemove;
        protected System.Windows.Forms.GroupBox GroupBoxRule;
        private System.Windows.Forms.Panel PanelCondition;
        private System.Windows.Forms.Panel PanelAdd;
        private System.Windows.Forms.Panel PanelRemove;
        protected System.Windows.Forms.Panel PanelThreshold;
        private System.Windows.Forms.Panel PanelRule;
        protected System.Windows.Forms.Splitter SplitterActionMessage;
        protected System.Windows.Forms.GroupBox GroupBoxAction;
        protected System.Windows.Forms.Panel PanelID;
        protected System.Windows.Forms.GroupBox GroupBoxDataType;
        protected System.Windows.Forms.RadioButton RadioButtonDaily;
        protected System.Windows.Forms.RadioButton RadioButtonHourly;
        protected System.Windows.Forms.RadioButton RadioButtonAux;
        private System.Windows.Forms.Button ButtonInsertStationName;

    }
}
