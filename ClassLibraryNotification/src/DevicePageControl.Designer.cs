namespace ClassLibraryNotification {
    partial class DevicePageControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel PanelSetting;

        private CloudSettingControl CloudSettingCtrl;
        private System.Windows.Forms.Button ButtonGetConfig;
        private System.Windows.Forms.GroupBox GroupBoxChannel;
        private System.Windows.Forms.DataGridView DataGridViewChannel;
        private System.Windows.Forms.GroupBox GroupBoxDeviceInfo;
        private System.Windows.Forms.RichTextBox RichTextBoxDeviceInfo;
        private System.Windows.Forms.RichTextBox RichTextBoxDeviceOptr;
        private System.Windows.Forms.Panel PanelCloudAction;
        private System.Windows.Forms.Button ButtonRetrieveData;
        private System.Windows.Forms.Splitter SplitterTable;
        private System.Windows.Forms.GroupBox GroupBoxSpanToPoll;
        private System.Windows.Forms.NumericUpDown NumericUpDownDuration;
        private System.Windows.Forms.CheckBox CheckBoxExecPoll;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChnlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChnlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChnlAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColScan;
        private System.Windows.Forms.Splitter SplitterDeviceInfo;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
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
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PanelSetting = new System.Windows.Forms.Panel();
            this.GroupBoxDeviceInfo = new System.Windows.Forms.GroupBox();
            this.RichTextBoxDeviceOptr = new System.Windows.Forms.RichTextBox();
            this.SplitterDeviceInfo = new System.Windows.Forms.Splitter();
            this.RichTextBoxDeviceInfo = new System.Windows.Forms.RichTextBox();
            this.CloudSettingCtrl = new CloudSettingControl();
            this.PanelCloudAction = new System.Windows.Forms.Panel();
            this.CheckBoxExecPoll = new System.Windows.Forms.CheckBox();
            this.GroupBoxSpanToPoll = new System.Windows.Forms.GroupBox();
            this.NumericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ButtonRetrieveData = new System.Windows.Forms.Button();
            this.ButtonGetConfig = new System.Windows.Forms.Button();
            this.GroupBoxChannel = new System.Windows.Forms.GroupBox();
            this.DataGridViewChannel = new System.Windows.Forms.DataGridView();
            this.ColChnlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColChnlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColChnlAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColScan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SplitterTable = new System.Windows.Forms.Splitter();
            this.PanelSetting.SuspendLayout();
            this.GroupBoxDeviceInfo.SuspendLayout();
            this.PanelCloudAction.SuspendLayout();
            this.GroupBoxSpanToPoll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.GroupBoxChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelSetting
            // 
            this.PanelSetting.Controls.Add(this.GroupBoxDeviceInfo);
            this.PanelSetting.Controls.Add(this.CloudSettingCtrl);
            this.PanelSetting.Controls.Add(this.PanelCloudAction);
            this.PanelSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSetting.Location = new System.Drawing.Point(6, 6);
            this.PanelSetting.Name = "PanelSetting";
            this.PanelSetting.Size = new System.Drawing.Size(711, 260);
            this.PanelSetting.TabIndex = 2;
            // 
            // GroupBoxDeviceInfo
            // 
            this.GroupBoxDeviceInfo.Controls.Add(this.RichTextBoxDeviceOptr);
            this.GroupBoxDeviceInfo.Controls.Add(this.SplitterDeviceInfo);
            this.GroupBoxDeviceInfo.Controls.Add(this.RichTextBoxDeviceInfo);
            this.GroupBoxDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxDeviceInfo.Location = new System.Drawing.Point(0, 90);
            this.GroupBoxDeviceInfo.Name = "GroupBoxDeviceInfo";
            this.GroupBoxDeviceInfo.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.GroupBoxDeviceInfo.Size = new System.Drawing.Size(564, 170);
            this.GroupBoxDeviceInfo.TabIndex = 2;
            this.GroupBoxDeviceInfo.TabStop = false;
            this.GroupBoxDeviceInfo.Text = "Device Info";
            this.GroupBoxDeviceInfo.SizeChanged += new System.EventHandler(this.GroupBoxDeviceInfo_SizeChanged);
            // 
            // RichTextBoxDeviceOptr
            // 
            this.RichTextBoxDeviceOptr.BackColor = System.Drawing.SystemColors.Window;
            this.RichTextBoxDeviceOptr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxDeviceOptr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxDeviceOptr.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxDeviceOptr.Location = new System.Drawing.Point(239, 21);
            this.RichTextBoxDeviceOptr.Name = "RichTextBoxDeviceOptr";
            this.RichTextBoxDeviceOptr.ReadOnly = true;
            this.RichTextBoxDeviceOptr.Size = new System.Drawing.Size(318, 143);
            this.RichTextBoxDeviceOptr.TabIndex = 1;
            this.RichTextBoxDeviceOptr.Text = "";
            this.RichTextBoxDeviceOptr.WordWrap = false;
            this.RichTextBoxDeviceOptr.DoubleClick += new System.EventHandler(this.RichTextBoxDeviceOptr_DoubleClick);
            // 
            // SplitterDeviceInfo
            // 
            this.SplitterDeviceInfo.Location = new System.Drawing.Point(236, 21);
            this.SplitterDeviceInfo.Name = "SplitterDeviceInfo";
            this.SplitterDeviceInfo.Size = new System.Drawing.Size(3, 143);
            this.SplitterDeviceInfo.TabIndex = 2;
            this.SplitterDeviceInfo.TabStop = false;
            // 
            // RichTextBoxDeviceInfo
            // 
            this.RichTextBoxDeviceInfo.BackColor = System.Drawing.SystemColors.Window;
            this.RichTextBoxDeviceInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxDeviceInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.RichTextBoxDeviceInfo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxDeviceInfo.Location = new System.Drawing.Point(7, 21);
            this.RichTextBoxDeviceInfo.Name = "RichTextBoxDeviceInfo";
            this.RichTextBoxDeviceInfo.ReadOnly = true;
            this.RichTextBoxDeviceInfo.Size = new System.Drawing.Size(229, 143);
            this.RichTextBoxDeviceInfo.TabIndex = 0;
            this.RichTextBoxDeviceInfo.Text = "";
            this.RichTextBoxDeviceInfo.WordWrap = false;
            // 
            // CloudSettingCtrl
            // 
            this.CloudSettingCtrl.ApiKey = "        -    -    -    -";
            this.CloudSettingCtrl.DayLightSaving = true;
            this.CloudSettingCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.CloudSettingCtrl.EditEnabled = true;
            this.CloudSettingCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CloudSettingCtrl.Location = new System.Drawing.Point(0, 0);
            this.CloudSettingCtrl.Name = "CloudSettingCtrl";
            this.CloudSettingCtrl.SerialNumber = "";
            this.CloudSettingCtrl.Size = new System.Drawing.Size(564, 90);
            this.CloudSettingCtrl.TabIndex = 0;
            // 
            // PanelCloudAction
            // 
            this.PanelCloudAction.Controls.Add(this.CheckBoxExecPoll);
            this.PanelCloudAction.Controls.Add(this.GroupBoxSpanToPoll);
            this.PanelCloudAction.Controls.Add(this.ButtonRetrieveData);
            this.PanelCloudAction.Controls.Add(this.ButtonGetConfig);
            this.PanelCloudAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelCloudAction.Location = new System.Drawing.Point(564, 0);
            this.PanelCloudAction.Name = "PanelCloudAction";
            this.PanelCloudAction.Padding = new System.Windows.Forms.Padding(6);
            this.PanelCloudAction.Size = new System.Drawing.Size(147, 260);
            this.PanelCloudAction.TabIndex = 1;
            // 
            // CheckBoxExecPoll
            // 
            this.CheckBoxExecPoll.Checked = true;
            this.CheckBoxExecPoll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxExecPoll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CheckBoxExecPoll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxExecPoll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxExecPoll.Location = new System.Drawing.Point(6, 113);
            this.CheckBoxExecPoll.Name = "CheckBoxExecPoll";
            this.CheckBoxExecPoll.Size = new System.Drawing.Size(135, 27);
            this.CheckBoxExecPoll.TabIndex = 1;
            this.CheckBoxExecPoll.Text = "Eanble Scanning";
            this.CheckBoxExecPoll.UseVisualStyleBackColor = true;
            // 
            // GroupBoxSpanToPoll
            // 
            this.GroupBoxSpanToPoll.Controls.Add(this.NumericUpDownDuration);
            this.GroupBoxSpanToPoll.Controls.Add(this.pictureBox1);
            this.GroupBoxSpanToPoll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GroupBoxSpanToPoll.Location = new System.Drawing.Point(6, 140);
            this.GroupBoxSpanToPoll.Name = "GroupBoxSpanToPoll";
            this.GroupBoxSpanToPoll.Size = new System.Drawing.Size(135, 54);
            this.GroupBoxSpanToPoll.TabIndex = 5;
            this.GroupBoxSpanToPoll.TabStop = false;
            this.GroupBoxSpanToPoll.Text = "Scan Rate (Minutes)";
            // 
            // NumericUpDownDuration
            // 
            this.NumericUpDownDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownDuration.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumericUpDownDuration.Location = new System.Drawing.Point(44, 23);
            this.NumericUpDownDuration.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.NumericUpDownDuration.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumericUpDownDuration.Name = "NumericUpDownDuration";
            this.NumericUpDownDuration.Size = new System.Drawing.Size(85, 22);
            this.NumericUpDownDuration.TabIndex = 2;
            this.NumericUpDownDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDownDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::ClassLibraryNotification.Properties.Resources.alarm_bell;
            this.pictureBox1.Location = new System.Drawing.Point(3, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 33);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // ButtonRetrieveData
            // 
            this.ButtonRetrieveData.BackColor = System.Drawing.Color.White;
            this.ButtonRetrieveData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonRetrieveData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRetrieveData.Image = global::ClassLibraryNotification.Properties.Resources.download_cloud;
            this.ButtonRetrieveData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonRetrieveData.Location = new System.Drawing.Point(6, 194);
            this.ButtonRetrieveData.Name = "ButtonRetrieveData";
            this.ButtonRetrieveData.Size = new System.Drawing.Size(135, 60);
            this.ButtonRetrieveData.TabIndex = 3;
            this.ButtonRetrieveData.Text = "Scan Test";
            this.ButtonRetrieveData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonRetrieveData.UseVisualStyleBackColor = false;
            this.ButtonRetrieveData.Click += new System.EventHandler(this.ButtonRetrieveData_Click);
            // 
            // ButtonGetConfig
            // 
            this.ButtonGetConfig.BackColor = System.Drawing.Color.White;
            this.ButtonGetConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonGetConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonGetConfig.Image = global::ClassLibraryNotification.Properties.Resources.table_refresh;
            this.ButtonGetConfig.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonGetConfig.Location = new System.Drawing.Point(6, 6);
            this.ButtonGetConfig.Name = "ButtonGetConfig";
            this.ButtonGetConfig.Size = new System.Drawing.Size(135, 60);
            this.ButtonGetConfig.TabIndex = 0;
            this.ButtonGetConfig.Text = "Update Config";
            this.ButtonGetConfig.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonGetConfig.UseVisualStyleBackColor = false;
            this.ButtonGetConfig.Click += new System.EventHandler(this.ButtonGetConfig_Click);
            // 
            // GroupBoxChannel
            // 
            this.GroupBoxChannel.Controls.Add(this.DataGridViewChannel);
            this.GroupBoxChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxChannel.Location = new System.Drawing.Point(6, 269);
            this.GroupBoxChannel.Name = "GroupBoxChannel";
            this.GroupBoxChannel.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.GroupBoxChannel.Size = new System.Drawing.Size(711, 404);
            this.GroupBoxChannel.TabIndex = 3;
            this.GroupBoxChannel.TabStop = false;
            this.GroupBoxChannel.Text = "Channels";
            // 
            // DataGridViewChannel
            // 
            this.DataGridViewChannel.AllowUserToAddRows = false;
            this.DataGridViewChannel.AllowUserToDeleteRows = false;
            this.DataGridViewChannel.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColChnlNumber,
            this.ColChnlName,
            this.ColChnlAlias,
            this.ColUnit,
            this.ColDataType,
            this.ColScan});
            this.DataGridViewChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewChannel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DataGridViewChannel.Location = new System.Drawing.Point(7, 21);
            this.DataGridViewChannel.MultiSelect = false;
            this.DataGridViewChannel.Name = "DataGridViewChannel";
            this.DataGridViewChannel.ReadOnly = true;
            this.DataGridViewChannel.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DataGridViewChannel.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewChannel.Size = new System.Drawing.Size(697, 377);
            this.DataGridViewChannel.TabIndex = 0;
            // 
            // ColChnlNumber
            // 
            this.ColChnlNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColChnlNumber.HeaderText = "Number";
            this.ColChnlNumber.Name = "ColChnlNumber";
            this.ColChnlNumber.ReadOnly = true;
            // 
            // ColChnlName
            // 
            this.ColChnlName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColChnlName.HeaderText = "Name";
            this.ColChnlName.Name = "ColChnlName";
            this.ColChnlName.ReadOnly = true;
            // 
            // ColChnlAlias
            // 
            this.ColChnlAlias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColChnlAlias.HeaderText = "Alias";
            this.ColChnlAlias.Name = "ColChnlAlias";
            this.ColChnlAlias.ReadOnly = true;
            // 
            // ColUnit
            // 
            this.ColUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColUnit.HeaderText = "Unit";
            this.ColUnit.Name = "ColUnit";
            this.ColUnit.ReadOnly = true;
            // 
            // ColDataType
            // 
            this.ColDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColDataType.HeaderText = "DataType";
            this.ColDataType.Name = "ColDataType";
            this.ColDataType.ReadOnly = true;
            // 
            // ColScan
            // 
            this.ColScan.HeaderText = "Scan";
            this.ColScan.Name = "ColScan";
            this.ColScan.ReadOnly = true;
            this.ColScan.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColScan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SplitterTable
            // 
            this.SplitterTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.SplitterTable.Location = new System.Drawing.Point(6, 266);
            this.SplitterTable.Name = "SplitterTable";
            this.SplitterTable.Size = new System.Drawing.Size(711, 3);
            this.SplitterTable.TabIndex = 5;
            this.SplitterTable.TabStop = false;
            // 
            // DevicePageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.GroupBoxChannel);
            this.Controls.Add(this.SplitterTable);
            this.Controls.Add(this.PanelSetting);
            this.Name = "DevicePageControl";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(723, 679);
            this.PanelSetting.ResumeLayout(false);
            this.GroupBoxDeviceInfo.ResumeLayout(false);
            this.PanelCloudAction.ResumeLayout(false);
            this.GroupBoxSpanToPoll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.GroupBoxChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewChannel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
