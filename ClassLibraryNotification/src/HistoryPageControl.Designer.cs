namespace ClassLibraryNotification
{
    partial class HistoryPageControl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBoxPollingMsg = new System.Windows.Forms.GroupBox();
            this.RichTextBoxPollingMsg = new System.Windows.Forms.RichTextBox();
            this.RichTextBoxTriggeredMsg = new System.Windows.Forms.RichTextBox();
            this.GroupBoxTriggeredMsg = new System.Windows.Forms.GroupBox();
            this.PanelLog = new System.Windows.Forms.Panel();
            this.LinkLabelLogFolder = new System.Windows.Forms.LinkLabel();
            this.LinkLabelLogFile = new System.Windows.Forms.LinkLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.GroupBoxPollingMsg.SuspendLayout();
            this.GroupBoxTriggeredMsg.SuspendLayout();
            this.PanelLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxPollingMsg
            // 
            this.GroupBoxPollingMsg.Controls.Add(this.RichTextBoxPollingMsg);
            this.GroupBoxPollingMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GroupBoxPollingMsg.Location = new System.Drawing.Point(6, 327);
            this.GroupBoxPollingMsg.Name = "GroupBoxPollingMsg";
            this.GroupBoxPollingMsg.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.GroupBoxPollingMsg.Size = new System.Drawing.Size(590, 221);
            this.GroupBoxPollingMsg.TabIndex = 6;
            this.GroupBoxPollingMsg.TabStop = false;
            this.GroupBoxPollingMsg.Text = "Auto Scanning ...";
            // 
            // RichTextBoxPollingMsg
            // 
            this.RichTextBoxPollingMsg.BackColor = System.Drawing.SystemColors.Window;
            this.RichTextBoxPollingMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxPollingMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxPollingMsg.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxPollingMsg.HideSelection = false;
            this.RichTextBoxPollingMsg.Location = new System.Drawing.Point(7, 21);
            this.RichTextBoxPollingMsg.Name = "RichTextBoxPollingMsg";
            this.RichTextBoxPollingMsg.ReadOnly = true;
            this.RichTextBoxPollingMsg.Size = new System.Drawing.Size(576, 194);
            this.RichTextBoxPollingMsg.TabIndex = 0;
            this.RichTextBoxPollingMsg.Text = "";
            this.RichTextBoxPollingMsg.WordWrap = false;
            // 
            // RichTextBoxTriggeredMsg
            // 
            this.RichTextBoxTriggeredMsg.BackColor = System.Drawing.SystemColors.Window;
            this.RichTextBoxTriggeredMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxTriggeredMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxTriggeredMsg.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBoxTriggeredMsg.HideSelection = false;
            this.RichTextBoxTriggeredMsg.Location = new System.Drawing.Point(3, 18);
            this.RichTextBoxTriggeredMsg.Name = "RichTextBoxTriggeredMsg";
            this.RichTextBoxTriggeredMsg.ReadOnly = true;
            this.RichTextBoxTriggeredMsg.Size = new System.Drawing.Size(584, 282);
            this.RichTextBoxTriggeredMsg.TabIndex = 1;
            this.RichTextBoxTriggeredMsg.Text = "";
            this.RichTextBoxTriggeredMsg.WordWrap = false;
            // 
            // GroupBoxTriggeredMsg
            // 
            this.GroupBoxTriggeredMsg.Controls.Add(this.RichTextBoxTriggeredMsg);
            this.GroupBoxTriggeredMsg.Controls.Add(this.PanelLog);
            this.GroupBoxTriggeredMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxTriggeredMsg.Location = new System.Drawing.Point(6, 6);
            this.GroupBoxTriggeredMsg.Name = "GroupBoxTriggeredMsg";
            this.GroupBoxTriggeredMsg.Size = new System.Drawing.Size(590, 318);
            this.GroupBoxTriggeredMsg.TabIndex = 7;
            this.GroupBoxTriggeredMsg.TabStop = false;
            this.GroupBoxTriggeredMsg.Text = "Triggered Msg ...";
            // 
            // PanelLog
            // 
            this.PanelLog.Controls.Add(this.LinkLabelLogFolder);
            this.PanelLog.Controls.Add(this.LinkLabelLogFile);
            this.PanelLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelLog.Location = new System.Drawing.Point(3, 300);
            this.PanelLog.Name = "PanelLog";
            this.PanelLog.Size = new System.Drawing.Size(584, 15);
            this.PanelLog.TabIndex = 3;
            // 
            // LinkLabelLogFolder
            // 
            this.LinkLabelLogFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LinkLabelLogFolder.Location = new System.Drawing.Point(0, 0);
            this.LinkLabelLogFolder.Name = "LinkLabelLogFolder";
            this.LinkLabelLogFolder.Size = new System.Drawing.Size(383, 15);
            this.LinkLabelLogFolder.TabIndex = 2;
            this.LinkLabelLogFolder.TabStop = true;
            this.LinkLabelLogFolder.Text = "Log File Folder";
            this.LinkLabelLogFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LinkLabelLogFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLogFolder_LinkClicked);
            // 
            // LinkLabelLogFile
            // 
            this.LinkLabelLogFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.LinkLabelLogFile.Location = new System.Drawing.Point(383, 0);
            this.LinkLabelLogFile.Name = "LinkLabelLogFile";
            this.LinkLabelLogFile.Size = new System.Drawing.Size(201, 15);
            this.LinkLabelLogFile.TabIndex = 3;
            this.LinkLabelLogFile.TabStop = true;
            this.LinkLabelLogFile.Text = "Log File";
            this.LinkLabelLogFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LinkLabelLogFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLogFile_LinkClicked);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(6, 324);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(590, 3);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // HistoryPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupBoxTriggeredMsg);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.GroupBoxPollingMsg);
            this.Name = "HistoryPageControl";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(602, 554);
            this.GroupBoxPollingMsg.ResumeLayout(false);
            this.GroupBoxTriggeredMsg.ResumeLayout(false);
            this.PanelLog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupBoxPollingMsg;
        private System.Windows.Forms.RichTextBox RichTextBoxPollingMsg;
        private System.Windows.Forms.RichTextBox RichTextBoxTriggeredMsg;
        private System.Windows.Forms.GroupBox GroupBoxTriggeredMsg;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.LinkLabel LinkLabelLogFolder;
        private System.Windows.Forms.Panel PanelLog;
        private System.Windows.Forms.LinkLabel LinkLabelLogFile;
    }
}
