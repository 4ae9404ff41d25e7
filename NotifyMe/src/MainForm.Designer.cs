namespace NotifyMe {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.PanelTree = new System.Windows.Forms.Panel();
            this.GroupBoxTree = new System.Windows.Forms.GroupBox();
            this.TreeViewCtrl = new System.Windows.Forms.TreeView();
            this.PanelFunc = new System.Windows.Forms.Panel();
            this.ButtonScan = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ButtonDelDevice = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ButtonAddDevice = new System.Windows.Forms.Button();
            this.CheckBoxRunInTray = new System.Windows.Forms.CheckBox();
            this.SplitterTree = new System.Windows.Forms.Splitter();
            this.PanelWork = new System.Windows.Forms.Panel();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.TabPageAbout = new System.Windows.Forms.TabPage();
            this.RichTextBoxAbout = new System.Windows.Forms.RichTextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.PictureBoxMelvoZa = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ButtonCheckUpdate = new System.Windows.Forms.Button();
            this.TabPageHistory = new System.Windows.Forms.TabPage();
            this.PageCtrlHistory = new ClassLibraryNotification.HistoryPageControl();
            this.TabPageUser = new System.Windows.Forms.TabPage();
            this.PageCtrlUser = new ClassLibraryNotification.UserPageControl();
            this.TabPageDevice = new System.Windows.Forms.TabPage();
            this.PageCtrlDevice = new ClassLibraryNotification.DevicePageControl();
            this.TabPageRule = new System.Windows.Forms.TabPage();
            this.PageCtrlRule = new ClassLibraryNotification.RulePageControl();
            this.TabPageGroup = new System.Windows.Forms.TabPage();
            this.FlowLayoutPanelDevice = new System.Windows.Forms.FlowLayoutPanel();
            this.PanelGroupNote = new System.Windows.Forms.Panel();
            this.StatusStripCtrl = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabelProjectName = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabelFolder = new System.Windows.Forms.ToolStripStatusLabel();
            this.TimerScan = new System.Windows.Forms.Timer(this.components);
            this.TimerStartUp = new System.Windows.Forms.Timer(this.components);
            this.NotifyIconMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.panelTitleBar = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonMinimize = new System.Windows.Forms.Button();
            this.buttonMaximize = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.PanelTree.SuspendLayout();
            this.GroupBoxTree.SuspendLayout();
            this.PanelFunc.SuspendLayout();
            this.PanelWork.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.TabPageAbout.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMelvoZa)).BeginInit();
            this.panel3.SuspendLayout();
            this.TabPageHistory.SuspendLayout();
            this.TabPageUser.SuspendLayout();
            this.TabPageDevice.SuspendLayout();
            this.TabPageRule.SuspendLayout();
            this.TabPageGroup.SuspendLayout();
            this.StatusStripCtrl.SuspendLayout();
            this.panelTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelTree
            // 
            this.PanelTree.Controls.Add(this.GroupBoxTree);
            this.PanelTree.Controls.Add(this.PanelFunc);
            this.PanelTree.Controls.Add(this.CheckBoxRunInTray);
            this.PanelTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelTree.Location = new System.Drawing.Point(0, 40);
            this.PanelTree.Name = "PanelTree";
            this.PanelTree.Padding = new System.Windows.Forms.Padding(3);
            this.PanelTree.Size = new System.Drawing.Size(275, 538);
            this.PanelTree.TabIndex = 0;
            // 
            // GroupBoxTree
            // 
            this.GroupBoxTree.Controls.Add(this.TreeViewCtrl);
            this.GroupBoxTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxTree.Location = new System.Drawing.Point(3, 3);
            this.GroupBoxTree.Name = "GroupBoxTree";
            this.GroupBoxTree.Size = new System.Drawing.Size(269, 446);
            this.GroupBoxTree.TabIndex = 3;
            this.GroupBoxTree.TabStop = false;
            this.GroupBoxTree.Text = "Devices";
            // 
            // TreeViewCtrl
            // 
            this.TreeViewCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewCtrl.HideSelection = false;
            this.TreeViewCtrl.Location = new System.Drawing.Point(3, 18);
            this.TreeViewCtrl.Name = "TreeViewCtrl";
            this.TreeViewCtrl.Size = new System.Drawing.Size(263, 425);
            this.TreeViewCtrl.TabIndex = 0;
            this.TreeViewCtrl.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeViewCtrl_DrawNode);
            // 
            // PanelFunc
            // 
            this.PanelFunc.Controls.Add(this.ButtonScan);
            this.PanelFunc.Controls.Add(this.panel2);
            this.PanelFunc.Controls.Add(this.ButtonDelDevice);
            this.PanelFunc.Controls.Add(this.panel1);
            this.PanelFunc.Controls.Add(this.ButtonAddDevice);
            this.PanelFunc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelFunc.Location = new System.Drawing.Point(3, 449);
            this.PanelFunc.Name = "PanelFunc";
            this.PanelFunc.Padding = new System.Windows.Forms.Padding(5);
            this.PanelFunc.Size = new System.Drawing.Size(269, 66);
            this.PanelFunc.TabIndex = 2;
            // 
            // ButtonScan
            // 
            this.ButtonScan.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonScan.Enabled = false;
            this.ButtonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonScan.Image = global::NotifyMe.Properties.Resources.alarm_bell;
            this.ButtonScan.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonScan.Location = new System.Drawing.Point(184, 5);
            this.ButtonScan.Name = "ButtonScan";
            this.ButtonScan.Size = new System.Drawing.Size(80, 56);
            this.ButtonScan.TabIndex = 3;
            this.ButtonScan.Text = "Scan is OFF";
            this.ButtonScan.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonScan.UseVisualStyleBackColor = true;
            this.ButtonScan.Click += new System.EventHandler(this.ButtonScan_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(170, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 56);
            this.panel2.TabIndex = 5;
            // 
            // ButtonDelDevice
            // 
            this.ButtonDelDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonDelDevice.Enabled = false;
            this.ButtonDelDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonDelDevice.Image = global::NotifyMe.Properties.Resources.delete1;
            this.ButtonDelDevice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonDelDevice.Location = new System.Drawing.Point(90, 5);
            this.ButtonDelDevice.Name = "ButtonDelDevice";
            this.ButtonDelDevice.Size = new System.Drawing.Size(80, 56);
            this.ButtonDelDevice.TabIndex = 2;
            this.ButtonDelDevice.Text = "Remove";
            this.ButtonDelDevice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonDelDevice.UseVisualStyleBackColor = true;
            this.ButtonDelDevice.Click += new System.EventHandler(this.ButtonDelDevice_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(85, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 56);
            this.panel1.TabIndex = 4;
            // 
            // ButtonAddDevice
            // 
            this.ButtonAddDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonAddDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAddDevice.Image = global::NotifyMe.Properties.Resources.add;
            this.ButtonAddDevice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonAddDevice.Location = new System.Drawing.Point(5, 5);
            this.ButtonAddDevice.Name = "ButtonAddDevice";
            this.ButtonAddDevice.Size = new System.Drawing.Size(80, 56);
            this.ButtonAddDevice.TabIndex = 1;
            this.ButtonAddDevice.Text = "Add";
            this.ButtonAddDevice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonAddDevice.UseVisualStyleBackColor = true;
            this.ButtonAddDevice.Click += new System.EventHandler(this.ButtonAddDevice_Click);
            // 
            // CheckBoxRunInTray
            // 
            this.CheckBoxRunInTray.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxRunInTray.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CheckBoxRunInTray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxRunInTray.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CheckBoxRunInTray.Location = new System.Drawing.Point(3, 515);
            this.CheckBoxRunInTray.Name = "CheckBoxRunInTray";
            this.CheckBoxRunInTray.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.CheckBoxRunInTray.Size = new System.Drawing.Size(269, 20);
            this.CheckBoxRunInTray.TabIndex = 1;
            this.CheckBoxRunInTray.Text = "Start up minimized if Scan is ON";
            this.CheckBoxRunInTray.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxRunInTray.UseVisualStyleBackColor = true;
            // 
            // SplitterTree
            // 
            this.SplitterTree.Location = new System.Drawing.Point(275, 40);
            this.SplitterTree.Name = "SplitterTree";
            this.SplitterTree.Size = new System.Drawing.Size(3, 538);
            this.SplitterTree.TabIndex = 1;
            this.SplitterTree.TabStop = false;
            // 
            // PanelWork
            // 
            this.PanelWork.Controls.Add(this.TabCtrl);
            this.PanelWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWork.Location = new System.Drawing.Point(278, 40);
            this.PanelWork.Name = "PanelWork";
            this.PanelWork.Padding = new System.Windows.Forms.Padding(3, 6, 7, 6);
            this.PanelWork.Size = new System.Drawing.Size(695, 538);
            this.PanelWork.TabIndex = 2;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Controls.Add(this.TabPageAbout);
            this.TabCtrl.Controls.Add(this.TabPageHistory);
            this.TabCtrl.Controls.Add(this.TabPageUser);
            this.TabCtrl.Controls.Add(this.TabPageDevice);
            this.TabCtrl.Controls.Add(this.TabPageRule);
            this.TabCtrl.Controls.Add(this.TabPageGroup);
            this.TabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCtrl.Location = new System.Drawing.Point(3, 6);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(685, 526);
            this.TabCtrl.TabIndex = 0;
            // 
            // TabPageAbout
            // 
            this.TabPageAbout.Controls.Add(this.RichTextBoxAbout);
            this.TabPageAbout.Controls.Add(this.panel4);
            this.TabPageAbout.Controls.Add(this.panel3);
            this.TabPageAbout.Location = new System.Drawing.Point(4, 23);
            this.TabPageAbout.Name = "TabPageAbout";
            this.TabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAbout.Size = new System.Drawing.Size(677, 499);
            this.TabPageAbout.TabIndex = 4;
            this.TabPageAbout.Text = "About";
            this.TabPageAbout.UseVisualStyleBackColor = true;
            // 
            // RichTextBoxAbout
            // 
            this.RichTextBoxAbout.BackColor = System.Drawing.Color.White;
            this.RichTextBoxAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxAbout.Location = new System.Drawing.Point(3, 69);
            this.RichTextBoxAbout.Name = "RichTextBoxAbout";
            this.RichTextBoxAbout.ReadOnly = true;
            this.RichTextBoxAbout.Size = new System.Drawing.Size(671, 356);
            this.RichTextBoxAbout.TabIndex = 1;
            this.RichTextBoxAbout.Text = "";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.PictureBoxMelvoZa);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel4.Size = new System.Drawing.Size(671, 66);
            this.panel4.TabIndex = 4;
            // 
            // PictureBoxMelvoZa
            // 
            this.PictureBoxMelvoZa.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBoxMelvoZa.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxMelvoZa.Image")));
            this.PictureBoxMelvoZa.Location = new System.Drawing.Point(0, 3);
            this.PictureBoxMelvoZa.Name = "PictureBoxMelvoZa";
            this.PictureBoxMelvoZa.Size = new System.Drawing.Size(197, 60);
            this.PictureBoxMelvoZa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBoxMelvoZa.TabIndex = 0;
            this.PictureBoxMelvoZa.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ButtonCheckUpdate);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 425);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(671, 71);
            this.panel3.TabIndex = 3;
            // 
            // ButtonCheckUpdate
            // 
            this.ButtonCheckUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonCheckUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCheckUpdate.Image = global::NotifyMe.Properties.Resources.update;
            this.ButtonCheckUpdate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonCheckUpdate.Location = new System.Drawing.Point(530, 5);
            this.ButtonCheckUpdate.Name = "ButtonCheckUpdate";
            this.ButtonCheckUpdate.Size = new System.Drawing.Size(136, 61);
            this.ButtonCheckUpdate.TabIndex = 2;
            this.ButtonCheckUpdate.Text = "Check Update";
            this.ButtonCheckUpdate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonCheckUpdate.UseVisualStyleBackColor = true;
            this.ButtonCheckUpdate.Click += new System.EventHandler(this.ButtonCheckUpdate_Click);
            // 
            // TabPageHistory
            // 
            this.TabPageHistory.Controls.Add(this.PageCtrlHistory);
            this.TabPageHistory.Location = new System.Drawing.Point(4, 23);
            this.TabPageHistory.Name = "TabPageHistory";
            this.TabPageHistory.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageHistory.Size = new System.Drawing.Size(677, 499);
            this.TabPageHistory.TabIndex = 2;
            this.TabPageHistory.Text = "Status History";
            this.TabPageHistory.UseVisualStyleBackColor = true;
            // 
            // PageCtrlHistory
            // 
            this.PageCtrlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageCtrlHistory.Font = new System.Drawing.Font("Tahoma", 9F);
            this.PageCtrlHistory.Location = new System.Drawing.Point(3, 3);
            this.PageCtrlHistory.LogFileName = "C:\\Users\\sampleuser\\Documents\\DB_DataBase\\Root";
            this.PageCtrlHistory.LogFolderName = "C:\\Users\\sampleuser\\Documents\\DB_DataBase\\Root";
            this.PageCtrlHistory.Name = "PageCtrlHistory";
            this.PageCtrlHistory.Padding = new System.Windows.Forms.Padding(6);
            this.PageCtrlHistory.Size = new System.Drawing.Size(671, 493);
            this.PageCtrlHistory.TabIndex = 0;
            // 
            // TabPageUser
            // 
            this.TabPageUser.Controls.Add(this.PageCtrlUser);
            this.TabPageUser.Location = new System.Drawing.Point(4, 23);
            this.TabPageUser.Name = "TabPageUser";
            this.TabPageUser.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageUser.Size = new System.Drawing.Size(677, 499);
            this.TabPageUser.TabIndex = 3;
            this.TabPageUser.Text = "User Info";
            this.TabPageUser.UseVisualStyleBackColor = true;
            // 
            // PageCtrlUser
            // 
            this.PageCtrlUser.BackColor = System.Drawing.Color.White;
            this.PageCtrlUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageCtrlUser.Font = new System.Drawing.Font("Tahoma", 9F);
            this.PageCtrlUser.GroupEmailText = "E-mail";
            this.PageCtrlUser.GroupEmailVisible = true;
            this.PageCtrlUser.GroupPersonalInfoText = "Personal Information";
            this.PageCtrlUser.GroupPersonalInfoVisible = true;
            this.PageCtrlUser.GroupSmsText = "SMS (Texting)";
            this.PageCtrlUser.GroupSmsVisible = true;
            this.PageCtrlUser.GroupTwitterText = "Twitter";
            this.PageCtrlUser.GroupTwitterVisible = false;
            this.PageCtrlUser.Location = new System.Drawing.Point(3, 3);
            this.PageCtrlUser.Name = "PageCtrlUser";
            this.PageCtrlUser.SelectedUser = null;
            this.PageCtrlUser.SelectUserEnabled = false;
            this.PageCtrlUser.Size = new System.Drawing.Size(671, 493);
            this.PageCtrlUser.TabIndex = 0;
            // 
            // TabPageDevice
            // 
            this.TabPageDevice.Controls.Add(this.PageCtrlDevice);
            this.TabPageDevice.Location = new System.Drawing.Point(4, 23);
            this.TabPageDevice.Name = "TabPageDevice";
            this.TabPageDevice.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageDevice.Size = new System.Drawing.Size(677, 499);
            this.TabPageDevice.TabIndex = 0;
            this.TabPageDevice.Text = "Device Info";
            this.TabPageDevice.UseVisualStyleBackColor = true;
            // 
            // PageCtrlDevice
            // 
            this.PageCtrlDevice.BackColor = System.Drawing.Color.White;
            this.PageCtrlDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageCtrlDevice.Font = new System.Drawing.Font("Tahoma", 9F);
            this.PageCtrlDevice.Location = new System.Drawing.Point(3, 3);
            this.PageCtrlDevice.Name = "PageCtrlDevice";
            this.PageCtrlDevice.Padding = new System.Windows.Forms.Padding(3);
            this.PageCtrlDevice.Size = new System.Drawing.Size(671, 493);
            this.PageCtrlDevice.TabIndex = 0;
            // 
            // TabPageRule
            // 
            this.TabPageRule.Controls.Add(this.PageCtrlRule);
            this.TabPageRule.Location = new System.Drawing.Point(4, 23);
            this.TabPageRule.Name = "TabPageRule";
            this.TabPageRule.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageRule.Size = new System.Drawing.Size(677, 499);
            this.TabPageRule.TabIndex = 1;
            this.TabPageRule.Text = "Message Rules";
            this.TabPageRule.UseVisualStyleBackColor = true;
            // 
            // PageCtrlRule
            // 
            this.PageCtrlRule.BackColor = System.Drawing.Color.White;
            this.PageCtrlRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageCtrlRule.Font = new System.Drawing.Font("Tahoma", 9F);
            this.PageCtrlRule.Location = new System.Drawing.Point(3, 3);
            this.PageCtrlRule.Name = "PageCtrlRule";
            this.PageCtrlRule.Padding = new System.Windows.Forms.Padding(6);
            this.PageCtrlRule.Size = new System.Drawing.Size(671, 493);
            this.PageCtrlRule.TabIndex = 0;
            this.PageCtrlRule.OnRuleChanged += new System.EventHandler(this.PageCtrlRule_OnRuleChanged);
            // 
            // TabPageGroup
            // 
            this.TabPageGroup.Controls.Add(this.FlowLayoutPanelDevice);
            this.TabPageGroup.Controls.Add(this.PanelGroupNote);
            this.TabPageGroup.Location = new System.Drawing.Point(4, 23);
            this.TabPageGroup.Name = "TabPageGroup";
            this.TabPageGroup.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageGroup.Size = new System.Drawing.Size(677, 499);
            this.TabPageGroup.TabIndex = 5;
            this.TabPageGroup.Text = "Group";
            this.TabPageGroup.UseVisualStyleBackColor = true;
            // 
            // FlowLayoutPanelDevice
            // 
            this.FlowLayoutPanelDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelDevice.Location = new System.Drawing.Point(3, 3);
            this.FlowLayoutPanelDevice.Name = "FlowLayoutPanelDevice";
            this.FlowLayoutPanelDevice.Padding = new System.Windows.Forms.Padding(10);
            this.FlowLayoutPanelDevice.Size = new System.Drawing.Size(671, 446);
            this.FlowLayoutPanelDevice.TabIndex = 0;
            // 
            // PanelGroupNote
            // 
            this.PanelGroupNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelGroupNote.Location = new System.Drawing.Point(3, 449);
            this.PanelGroupNote.Name = "PanelGroupNote";
            this.PanelGroupNote.Size = new System.Drawing.Size(671, 47);
            this.PanelGroupNote.TabIndex = 1;
            // 
            // StatusStripCtrl
            // 
            this.StatusStripCtrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabelProjectName,
            this.ToolStripStatusLabelVersion,
            this.ToolStripStatusLabelFolder});
            this.StatusStripCtrl.Location = new System.Drawing.Point(0, 578);
            this.StatusStripCtrl.Name = "StatusStripCtrl";
            this.StatusStripCtrl.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.StatusStripCtrl.Size = new System.Drawing.Size(973, 24);
            this.StatusStripCtrl.TabIndex = 3;
            this.StatusStripCtrl.Text = "statusStrip1";
            // 
            // ToolStripStatusLabelProjectName
            // 
            this.ToolStripStatusLabelProjectName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ToolStripStatusLabelProjectName.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.ToolStripStatusLabelProjectName.DoubleClickEnabled = true;
            this.ToolStripStatusLabelProjectName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ToolStripStatusLabelProjectName.Name = "ToolStripStatusLabelProjectName";
            this.ToolStripStatusLabelProjectName.Size = new System.Drawing.Size(48, 19);
            this.ToolStripStatusLabelProjectName.Text = "Project";
            this.ToolStripStatusLabelProjectName.DoubleClick += new System.EventHandler(this.ToolStripStatusLabelProjectName_DoubleClick);
            // 
            // ToolStripStatusLabelVersion
            // 
            this.ToolStripStatusLabelVersion.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ToolStripStatusLabelVersion.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.ToolStripStatusLabelVersion.Name = "ToolStripStatusLabelVersion";
            this.ToolStripStatusLabelVersion.Size = new System.Drawing.Size(49, 19);
            this.ToolStripStatusLabelVersion.Text = "Version";
            // 
            // ToolStripStatusLabelFolder
            // 
            this.ToolStripStatusLabelFolder.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ToolStripStatusLabelFolder.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.ToolStripStatusLabelFolder.IsLink = true;
            this.ToolStripStatusLabelFolder.Name = "ToolStripStatusLabelFolder";
            this.ToolStripStatusLabelFolder.Size = new System.Drawing.Size(44, 19);
            this.ToolStripStatusLabelFolder.Text = "Folder";
            this.ToolStripStatusLabelFolder.Click += new System.EventHandler(this.ToolStripStatusLabelFolder_Click);
            // 
            // TimerScan
            // 
            this.TimerScan.Interval = 30000;
            this.TimerScan.Tick += new System.EventHandler(this.TimerScan_Tick);
            // 
            // TimerStartUp
            // 
            this.TimerStartUp.Interval = 1000;
            this.TimerStartUp.Tick += new System.EventHandler(this.TimerStartUp_Tick);
            // 
            // NotifyIconMain
            // 
            this.NotifyIconMain.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIconMain.Icon")));
            this.NotifyIconMain.Text = "NotifyIconMain";
            this.NotifyIconMain.Visible = true;
            this.NotifyIconMain.Click += new System.EventHandler(this.NotifyIconMain_Click);
            this.NotifyIconMain.DoubleClick += new System.EventHandler(this.NotifyIconMain_DoubleClick);
            this.NotifyIconMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIconMain_MouseClick);
            this.NotifyIconMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIconMain_MouseDoubleClick);
            // 
            // panelTitleBar
            // 
            this.panelTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(31)))), ((int)(((byte)(32)))));
            this.panelTitleBar.Controls.Add(this.pictureBox2);
            this.panelTitleBar.Controls.Add(this.buttonMinimize);
            this.panelTitleBar.Controls.Add(this.buttonMaximize);
            this.panelTitleBar.Controls.Add(this.buttonClose);
            this.panelTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitleBar.Location = new System.Drawing.Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new System.Drawing.Size(973, 40);
            this.panelTitleBar.TabIndex = 1;
            this.panelTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitleBar_MouseDown);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitleBar_MouseDown);
            // 
            // buttonMinimize
            // 
            this.buttonMinimize.BackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonMinimize.FlatAppearance.BorderSize = 0;
            this.buttonMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.buttonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimize.Image = ((System.Drawing.Image)(resources.GetObject("buttonMinimize.Image")));
            this.buttonMinimize.Location = new System.Drawing.Point(853, 0);
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.Size = new System.Drawing.Size(40, 40);
            this.buttonMinimize.TabIndex = 5;
            this.buttonMinimize.UseVisualStyleBackColor = false;
            this.buttonMinimize.Click += new System.EventHandler(this.buttonMinimize_Click);
            // 
            // buttonMaximize
            // 
            this.buttonMaximize.BackColor = System.Drawing.Color.Transparent;
            this.buttonMaximize.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonMaximize.FlatAppearance.BorderSize = 0;
            this.buttonMaximize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.buttonMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMaximize.Image = ((System.Drawing.Image)(resources.GetObject("buttonMaximize.Image")));
            this.buttonMaximize.Location = new System.Drawing.Point(893, 0);
            this.buttonMaximize.Name = "buttonMaximize";
            this.buttonMaximize.Size = new System.Drawing.Size(40, 40);
            this.buttonMaximize.TabIndex = 4;
            this.buttonMaximize.UseVisualStyleBackColor = false;
            this.buttonMaximize.Click += new System.EventHandler(this.buttonMaximize_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Crimson;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Image")));
            this.buttonClose.Location = new System.Drawing.Point(933, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(40, 40);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(973, 602);
            this.Controls.Add(this.PanelWork);
            this.Controls.Add(this.SplitterTree);
            this.Controls.Add(this.PanelTree);
            this.Controls.Add(this.StatusStripCtrl);
            this.Controls.Add(this.panelTitleBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.PanelTree.ResumeLayout(false);
            this.GroupBoxTree.ResumeLayout(false);
            this.PanelFunc.ResumeLayout(false);
            this.PanelWork.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.TabPageAbout.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMelvoZa)).EndInit();
            this.panel3.ResumeLayout(false);
            this.TabPageHistory.ResumeLayout(false);
            this.TabPageUser.ResumeLayout(false);
            this.TabPageDevice.ResumeLayout(false);
            this.TabPageRule.ResumeLayout(false);
            this.TabPageGroup.ResumeLayout(false);
            this.StatusStripCtrl.ResumeLayout(false);
            this.StatusStripCtrl.PerformLayout();
            this.panelTitleBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Panel PanelTree;
        private System.Windows.Forms.GroupBox GroupBoxTree;
        private System.Windows.Forms.TreeView TreeViewCtrl;
        private System.Windows.Forms.Panel PanelFunc;
        private System.Windows.Forms.Button ButtonAddDevice;
        private System.Windows.Forms.Button ButtonDelDevice;
        private System.Windows.Forms.Splitter SplitterTree;
        private System.Windows.Forms.Panel PanelWork;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage TabPageUser;
        private System.Windows.Forms.TabPage TabPageDevice;
        private System.Windows.Forms.TabPage TabPageRule;
        private System.Windows.Forms.TabPage TabPageHistory;
        private System.Windows.Forms.StatusStrip StatusStripCtrl;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelProjectName;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelVersion;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelFolder;
        private ClassLibraryNotification.DevicePageControl PageCtrlDevice;
        private ClassLibraryNotification.RulePageControl PageCtrlRule;
        private ClassLibraryNotification.HistoryPageControl PageCtrlHistory;
        private ClassLibraryNotification.UserPageControl PageCtrlUser;
        private System.Windows.Forms.Button ButtonScan;
        private System.Windows.Forms.Timer TimerScan;
        private System.Windows.Forms.Timer TimerStartUp;
        private System.Windows.Forms.TabPage TabPageAbout;
        private System.Windows.Forms.RichTextBox RichTextBoxAbout;
        private System.Windows.Forms.PictureBox PictureBoxMelvoZa;
        private System.Windows.Forms.Button ButtonCheckUpdate;
        private System.Windows.Forms.NotifyIcon NotifyIconMain;
        private System.Windows.Forms.CheckBox CheckBoxRunInTray;
        private System.Windows.Forms.TabPage TabPageGroup;
        private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelDevice;
        private System.Windows.Forms.Panel PanelGroupNote;
        private System.Windows.Forms.Panel panelTitleBar;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button buttonMinimize;
        private System.Windows.Forms.Button buttonMaximize;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
    }
}
