namespace ClassLibraryNotification
{
    partial class FrmMessageCenter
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessageCenter));
            this.PanelTreeSelect = new System.Windows.Forms.Panel();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.ButtonHide = new System.Windows.Forms.Button();
            this.TabControlMessageCenter = new System.Windows.Forms.TabControl();
            this.TabPageProcessed = new System.Windows.Forms.TabPage();
            this.DataGridViewProcessedMessage = new System.Windows.Forms.DataGridView();
            this.StationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MsgType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MsgBody = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CRC16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabPageProcessing = new System.Windows.Forms.TabPage();
            this.MessageDevice = new ClassLibraryGenericDevice.MessageDevice0010();
            this.ContextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RestoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HideMinimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NotifyIconSystem = new System.Windows.Forms.NotifyIcon(this.components);
            this.PanelTreeSelect.SuspendLayout();
            this.TabControlMessageCenter.SuspendLayout();
            this.TabPageProcessed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewProcessedMessage)).BeginInit();
            this.TabPageProcessing.SuspendLayout();
            this.ContextMenuStripNotifyIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTreeSelect
            // 
            this.PanelTreeSelect.Controls.Add(this.LabelStatus);
            this.PanelTreeSelect.Controls.Add(this.ButtonHide);
            this.PanelTreeSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelTreeSelect.Location = new System.Drawing.Point(0, 289);
            this.PanelTreeSelect.Name = "PanelTreeSelect";
            this.PanelTreeSelect.Padding = new System.Windows.Forms.Padding(6);
            this.PanelTreeSelect.Size = new System.Drawing.Size(852, 43);
            this.PanelTreeSelect.TabIndex = 11;
            // 
            // LabelStatus
            // 
            this.LabelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelStatus.Location = new System.Drawing.Point(9, 6);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(735, 30);
            this.LabelStatus.TabIndex = 6;
            this.LabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonHide
            // 
            this.ButtonHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonHide.Location = new System.Drawing.Point(750, 6);
            this.ButtonHide.Name = "ButtonHide";
            this.ButtonHide.Size = new System.Drawing.Size(96, 31);
            this.ButtonHide.TabIndex = 5;
            this.ButtonHide.Text = "Hide";
            this.ButtonHide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonHide.UseVisualStyleBackColor = true;
            this.ButtonHide.Click += new System.EventHandler(this.ButtonHide_Click);
            // 
            // TabControlMessageCenter
            // 
            this.TabControlMessageCenter.Controls.Add(this.TabPageProcessed);
            this.TabControlMessageCenter.Controls.Add(this.TabPageProcessing);
            this.TabControlMessageCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlMessageCenter.Location = new System.Drawing.Point(0, 0);
            this.TabControlMessageCenter.Name = "TabControlMessageCenter";
            this.TabControlMessageCenter.SelectedIndex = 0;
            this.TabControlMessageCenter.Size = new System.Drawing.Size(852, 289);
            this.TabControlMessageCenter.TabIndex = 12;
            // 
            // TabPageProcessed
            // 
            this.TabPageProcessed.Controls.Add(this.DataGridViewProcessedMessage);
            this.TabPageProcessed.Location = new System.Drawing.Point(4, 23);
            this.TabPageProcessed.Name = "TabPageProcessed";
            this.TabPageProcessed.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageProcessed.Size = new System.Drawing.Size(844, 262);
            this.TabPageProcessed.TabIndex = 2;
            this.TabPageProcessed.Text = "Message Processed";
            this.TabPageProcessed.UseVisualStyleBackColor = true;
            // 
            // DataGridViewProcessedMessage
            // 
            this.DataGridViewProcessedMessage.AllowUserToAddRows = false;
            this.DataGridViewProcessedMessage.AllowUserToDeleteRows = false;
            this.DataGridViewProcessedMessage.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewProcessedMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewProcessedMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewProcessedMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StationName,
            this.MsgType,
            this.Subject,
            this.MsgBody,
            this.TimeStamp,
            this.Status,
            this.CRC16});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewProcessedMessage.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewProcessedMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewProcessedMessage.Location = new System.Drawing.Point(3, 3);
            this.DataGridViewProcessedMessage.Name = "DataGridViewProcessedMessage";
            this.DataGridViewProcessedMessage.ReadOnly = true;
            this.DataGridViewProcessedMessage.RowHeadersVisible = false;
            this.DataGridViewProcessedMessage.Size = new System.Drawing.Size(838, 256);
            this.DataGridViewProcessedMessage.TabIndex = 0;
            // 
            // StationName
            // 
            this.StationName.HeaderText = "Device";
            this.StationName.Name = "StationName";
            this.StationName.ReadOnly = true;
            // 
            // MsgType
            // 
            this.MsgType.HeaderText = "Msg Type";
            this.MsgType.Name = "MsgType";
            this.MsgType.ReadOnly = true;
            // 
            // Subject
            // 
            this.Subject.HeaderText = "Subject";
            this.Subject.Name = "Subject";
            this.Subject.ReadOnly = true;
            // 
            // MsgBody
            // 
            this.MsgBody.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MsgBody.HeaderText = "Msg Body";
            this.MsgBody.Name = "MsgBody";
            this.MsgBody.ReadOnly = true;
            // 
            // TimeStamp
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "G";
            dataGridViewCellStyle3.NullValue = null;
            this.TimeStamp.DefaultCellStyle = dataGridViewCellStyle3;
            this.TimeStamp.HeaderText = "Time";
            this.TimeStamp.Name = "TimeStamp";
            this.TimeStamp.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // CRC16
            // 
            this.CRC16.HeaderText = "CRC16";
            this.CRC16.Name = "CRC16";
            this.CRC16.ReadOnly = true;
            // 
            // TabPageProcessing
            // 
            this.TabPageProcessing.Controls.Add(this.MessageDevice);
            this.TabPageProcessing.Location = new System.Drawing.Point(4, 23);
            this.TabPageProcessing.Name = "TabPageProcessing";
            this.TabPageProcessing.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageProcessing.Size = new System.Drawing.Size(844, 262);
            this.TabPageProcessing.TabIndex = 1;
            this.TabPageProcessing.Text = "Message Processing";
            this.TabPageProcessing.UseVisualStyleBackColor = true;
            // 
            // MessageDevice
            // 
            this.MessageDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.MessageDevice.Location = new System.Drawing.Point(3, 3);
            this.MessageDevice.Name = "MessageDevice";
            this.MessageDevice.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.MessageDevice.Size = new System.Drawing.Size(838, 256);
            this.MessageDevice.TabIndex = 0;
            this.MessageDevice.OnThreadStarted += new System.EventHandler(this.MessageDevice_OnThreadStarted);
            this.MessageDevice.OnThreadTerminated += new System.EventHandler(this.MessageDevice_OnThreadTerminated);
            this.MessageDevice.OnMessageAvailable += new System.EventHandler<ClassLibraryGenericDevice.MessageResultControl>(this.MessageDevice_OnMessageAvailable);
            this.MessageDevice.OnJobStatusAvailable += new System.EventHandler<ClassLibraryGenericDevice.MessageResultControl>(this.MessageDevice_OnJobStatusAvailable);
            // 
            // ContextMenuStripNotifyIcon
            // 
            this.ContextMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RestoreToolStripMenuItem,
            this.HideMinimizeToolStripMenuItem});
            this.ContextMenuStripNotifyIcon.Name = "ContextMenuStripNotifyIcon";
            this.ContextMenuStripNotifyIcon.Size = new System.Drawing.Size(154, 48);
            // 
            // RestoreToolStripMenuItem
            // 
            this.RestoreToolStripMenuItem.Name = "RestoreToolStripMenuItem";
            this.RestoreToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.RestoreToolStripMenuItem.Text = "Restore";
            this.RestoreToolStripMenuItem.Click += new System.EventHandler(this.RestoreToolStripMenuItem_Click);
            // 
            // HideMinimizeToolStripMenuItem
            // 
            this.HideMinimizeToolStripMenuItem.Name = "HideMinimizeToolStripMenuItem";
            this.HideMinimizeToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.HideMinimizeToolStripMenuItem.Text = "Hide/Minimize";
            this.HideMinimizeToolStripMenuItem.Click += new System.EventHandler(this.HideMinimizeToolStripMenuItem_Click);
            // 
            // NotifyIconSystem
            // 
            this.NotifyIconSystem.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.NotifyIconSystem.BalloonTipText = "Messaging Center";
            this.NotifyIconSystem.BalloonTipTitle = "Messaging Center";
            this.NotifyIconSystem.ContextMenuStrip = this.ContextMenuStripNotifyIcon;
            this.NotifyIconSystem.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIconSystem.Icon")));
            this.NotifyIconSystem.Text = "Messaging Center";
            this.NotifyIconSystem.Visible = true;
            this.NotifyIconSystem.Click += new System.EventHandler(this.NotifyIconSystem_Click);
            this.NotifyIconSystem.DoubleClick += new System.EventHandler(this.NotifyIconSystem_DoubleClick);
            // 
            // FrmMessageCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 332);
            this.ControlBox = false;
            this.Controls.Add(this.TabControlMessageCenter);
            this.Controls.Add(this.PanelTreeSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMessageCenter";
            this.Text = "Message Center";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMessageCenter_FormClosing);
            this.Load += new System.EventHandler(this.FrmMessageCenter_Load);
            this.Resize += new System.EventHandler(this.FrmMessageCenter_Resize);
            this.PanelTreeSelect.ResumeLayout(false);
            this.TabControlMessageCenter.ResumeLayout(false);
            this.TabPageProcessed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewProcessedMessage)).EndInit();
            this.TabPageProcessing.ResumeLayout(false);
            this.ContextMenuStripNotifyIcon.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PanelTreeSelect;
        private System.Windows.Forms.Button ButtonHide;
        private System.Windows.Forms.Label LabelStatus;
        private System.Windows.Forms.TabControl TabControlMessageCenter;
        private System.Windows.Forms.TabPage TabPageProcessing;
        private ClassLibraryGenericDevice.MessageDevice0010 MessageDevice;
        protected System.Windows.Forms.ContextMenuStrip ContextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem RestoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HideMinimizeToolStripMenuItem;
        protected System.Windows.Forms.NotifyIcon NotifyIconSystem;
        private System.Windows.Forms.TabPage TabPageProcessed;
        private System.Windows.Forms.DataGridView DataGridViewProcessedMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn StationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MsgType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn MsgBody;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeStamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn CRC16;
    }
}
