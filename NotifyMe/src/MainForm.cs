/*
 * Runs the main window of a device-notification tool. It builds a tree from folders under the
 * user's Documents folder: a root, a User node, and model folders that hold device folders, each
 * with a device XML file. It then shows tabs for the selected node and polls devices on timers.
 * Every selection change goes through TreeViewCtrl_AfterSelect. That handler first writes the
 * previous node's edits back with GUI_to_NodeCtrl, then loads the new node with NodeCtrl_to_GUI,
 * while CommonNodeArea holds the shared root, user and selected node controls. LoadConfig runs
 * before the tree is built, and SaveConfig runs on closing. The window is borderless, so dragging,
 * maximizing and tray hiding are handled here.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;
using ClassLibraryNotification;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NotifyMe {
    public partial class MainForm : FormBase {
        public const int WM_VSCROLL = 277;
        public const int SB_BOTTOM = 7;

        /// <summary>
        /// Values passed in panelTitleBar_MouseDown and WndProc to make Windows treat a click as
        /// one on a window caption, which the borderless form lacks.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        public const int HT_CLIENT = 1;
        public const int WM_NCHITTEST = 132;

        /// <summary>
        /// Full folder path of the node selected at the last close, read by LoadConfig and matched
        /// by LocatePath at startup.
        /// </summary>
        private String LastNodePath = String.Empty;
        /// <summary>
        /// Suffix appended to a deleted device's folder; BuildDeviceNode skips any path containing
        /// it, so removed devices stay on disk but drop out of the tree.
        /// </summary>
        private readonly String MarkedFolder = "-Removed";
        /// <summary>
        /// Scan state saved at the last close; it decides whether TimerStartUp runs and turns
        /// scanning back on.
        /// </summary>
        private Boolean LastScanOn;
        /// <summary>
        /// Once true, the tray hint in TimerStartUp_Tick is no longer shown; SaveConfig always
        /// stores true, so the hint appears only until the first normal close.
        /// </summary>
        private Boolean MessageShown;

        #region Move by custom Title Bar
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The base handler runs first so m.Result already holds the default hit-test answer before
        /// it is rewritten below.
        /// </summary>
        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);

            switch(m.Msg) {
                case WM_NCHITTEST: {
                        // Turning client-area hits into caption hits lets the user drag the window
                        // from any bare part of the form, since the default result is only
                        // replaced when it was HT_CLIENT.
                        if(m.Result == (IntPtr)HT_CLIENT)
                            m.Result = (IntPtr)HT_CAPTION;
                    }
                    break;
                // A message numbered 0x09 brings the window back through Restore, the same path
                // the tray icon uses.
                case 0x09:
                    Restore();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds an extra style bit to the window's creation parameters; it has to be done here
        /// because styles are read when the handle is created.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams p = base.CreateParams;
                p.Style |= 0x40000;
                return p;
            }
        }
        #endregion

        /// <summary>
        /// Re-syncs the window's colors through NativeDllImport whenever the base form reports a
        /// Windows color change.
        /// </summary>
        protected override void OnWindowsColorToneChanged() {
            base.OnWindowsColorToneChanged();
            NativeDllImport.SyncColor(this);
        }

        /// <summary>
        /// The tray icon tooltip and the form caption both take the project title from the registry
        /// helper, replacing the designer placeholder text.
        /// </summary>
        public MainForm() {
            InitializeComponent();
            this.NotifyIconMain.Text = RegistryLibrary.ProjectTitleReg;
            this.Text = RegistryLibrary.ProjectTitleReg;
        }

        private void MainForm_Resize(object sender, EventArgs e) {
            // Minimizing while the tray icon is shown hides the form from the taskbar; it comes
            // back only through the tray icon handlers, all of which call Restore.
            if(this.NotifyIconMain.Visible && this.WindowState == FormWindowState.Minimized) {
                this.Hide();
            }
        }

        private void NotifyIconMain_MouseClick(object sender, MouseEventArgs e) {
            Restore();
        }

        private void NotifyIconMain_MouseDoubleClick(object sender, MouseEventArgs e) {
            Restore();
        }

        private void NotifyIconMain_Click(object sender, EventArgs e) {
            Restore();
        }

        private void NotifyIconMain_DoubleClick(object sender, EventArgs e) {
            Restore();
        }

        /// <summary>
        /// Shows the form, unminimizes it and centers it on the primary screen's work area. For
        /// example, with a 1920x1040 work area and a 973x602 form, Left = (1920-973)/2 = 473 and
        /// Top = (1040-602)/2 = 219. Math.Max clamps the result to 0 when the form is larger than
        /// the work area.
        /// </summary>
        private void Restore() {
            this.Show();
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.BringToFront();

            // get work area
            Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;

            // set new location
            this.Left = Math.Max(0, (workingRectangle.Width - this.Width) / 2);
            this.Top = Math.Max(0, (workingRectangle.Height - this.Height) / 2);
        }

        /// <summary>
        /// Startup sequence, run once when the form first appears; the order matters because each
        /// step relies on the one before.
        /// </summary>
        protected override void ExecFirstThingWhenFormShown() {
            base.ExecFirstThingWhenFormShown();
            this.PageCtrlUser.GroupPersonalInfoVisible = true;
            this.PageCtrlUser.GroupEmailVisible = true;
            this.PageCtrlUser.GroupSmsVisible = true;
            this.PageCtrlUser.GroupTwitterVisible = false;

            this.ToolStripStatusLabelProjectName.Text = RegistryLibrary.ProjectTitleReg;
            this.ToolStripStatusLabelVersion.Text = AccessoryLibrary.MainProgramVersion;

            // Hands the history page to CommonNodeArea before any tree or scan activity runs.
            CommonNodeArea.SetMsgCtrl(this.PageCtrlHistory);

            LogFile.OnOpenFile += LogFile_OnOpenFile;

            // Settings must be loaded before BuildTree and the selection below, because
            // LastNodePath and the polling values come from here.
            LoadConfig();

            BuildTree();

            // The handler is attached only after the tree exists, so the SelectedNode assignment
            // just below is the first selection it processes.
            this.TreeViewCtrl.AfterSelect += TreeViewCtrl_AfterSelect;
            // LocatePath searches only the two levels under the root, so a saved root path or a
            // device folder deleted since the last run falls back to selecting the root.
            TreeNode node = LocatePath(LastNodePath);
            if(node != null)
                this.TreeViewCtrl.SelectedNode = node;
            else
                this.TreeViewCtrl.SelectedNode = CommonNodeArea.RootNodeCtrl.Node;

            this.TreeViewCtrl.Focus();

            // The message center starts only after a node is selected.
            MessageCenter.StartMessageCenter();

            String LogFileName = LogFile.GetLogFolder();
            this.PageCtrlHistory.LogFileName = LogFileName;
            this.PageCtrlHistory.LogFolderName = LogFileName;

            // When the last session ended with scanning on, TimerStartUp fires once after 500 ms
            // and turns scanning back on; otherwise it stays off.
            this.TimerStartUp.Interval = 500;
            this.TimerStartUp.Enabled = LastScanOn;
        }

        /// <summary>
        /// Closing is refused while MessageCenter.StopMessageCenter returns false; in that case
        /// nothing is saved and EnableCloseWindowTimer is called instead.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            if(!MessageCenter.StopMessageCenter()) {
                e.Cancel = true;
                EnableCloseWindowTimer();
                return;
            }

            ThreadManager.TerminateAllThreadControl(null);
            // SaveConfig runs before scanning is switched off so that ScanON records the state the
            // user left, which lets the next launch resume scanning.
            SaveConfig();

            if(this.TimerScan.Enabled)
                ToggleAutoScan(false);
        }

        /// <summary>
        /// Key names written to the ini file under the form's Name section; renaming a member
        /// orphans its stored value.
        /// </summary>
        private enum IniTag {
            LastNodePath,
            PollingOffsetInMinutes,
            ScanRateInSeconds,
            ScanON,
            RunInTray,
            MessageShown
        }

        /// <summary>
        /// Commits pending edits of a selected User or Device node, then stores the selection path,
        /// the scan and tray flags, and the polling settings.
        /// </summary>
        private void SaveConfig() {
            switch(CommonNodeArea.SelectedNodeCtrl.NodeType) {
                case NtfTreeNodeType.User:
                    GUI_to_NodeCtrl();
                    break;

                case NtfTreeNodeType.Device:
                    GUI_to_NodeCtrl();
                    break;

                default:
                    break;
            }

            if(CommonNodeArea.SelectedNodeCtrl != null)
                AccessoryLibrary.SystemIniCtrl.PushIniRecord(this.Name, IniTag.LastNodePath.ToString(), CommonNodeArea.SelectedNodeCtrl.FullPath);
            else
                AccessoryLibrary.SystemIniCtrl.PushIniRecord(this.Name, IniTag.LastNodePath.ToString(), String.Empty);

            AccessoryLibrary.SystemIniCtrl.PushIniRecord(this.Name, IniTag.ScanON.ToString(), TimerScan.Enabled);
            AccessoryLibrary.SystemIniCtrl.PushIniRecord(this.Name, IniTag.RunInTray.ToString(), CheckBoxRunInTray.Checked);
            AccessoryLibrary.SystemIniCtrl.PushIniRecord(this.Name, IniTag.MessageShown.ToString(), true);

            AccessoryLibrary.SystemIniCtrl.PushIniRecord(this.Name, IniTag.PollingOffsetInMinutes.ToString(), UtilityFunc.PollingOffsetInMinutes);
            AccessoryLibrary.SystemIniCtrl.PushIniRecord(this.Name, IniTag.ScanRateInSeconds.ToString(), UtilityFunc.ScanRateInSeconds);
        }

        private void LoadConfig() {
            // Each read falls back to the given default when the key is missing, so a first run
            // starts with an empty path, scanning off, the tray option off and the hint not yet
            // shown.
            LastNodePath = AccessoryLibrary.SystemIniCtrl.PopIniRecord(this.Name, IniTag.LastNodePath.ToString(), LastNodePath);
            LastScanOn = AccessoryLibrary.SystemIniCtrl.PopIniRecord(this.Name, IniTag.ScanON.ToString(), false);
            CheckBoxRunInTray.Checked = AccessoryLibrary.SystemIniCtrl.PopIniRecord(this.Name, IniTag.RunInTray.ToString(), false);
            MessageShown = AccessoryLibrary.SystemIniCtrl.PopIniRecord(this.Name, IniTag.MessageShown.ToString(), false);

            // The polling settings default to the values UtilityFunc already holds, so they only
            // change when they were saved before.
            UtilityFunc.PollingOffsetInMinutes = AccessoryLibrary.SystemIniCtrl.PopIniRecord(this.Name, IniTag.PollingOffsetInMinutes.ToString(), UtilityFunc.PollingOffsetInMinutes);
            UtilityFunc.ScanRateInSeconds = AccessoryLibrary.SystemIniCtrl.PopIniRecord(this.Name, IniTag.ScanRateInSeconds.ToString(), UtilityFunc.ScanRateInSeconds);
        }

        private void ToolStripStatusLabelProjectName_DoubleClick(object sender, EventArgs e) {
            // Opens the System ini folder from GetProjectUserIniFolder in the shell, so the stored
            // settings can be inspected.
            String UserPath = DirectoryFunc.GetProjectUserIniFolder("System", true);

            if(Directory.Exists(UserPath))
                Process.Start(UserPath);
        }

        private void ToolStripStatusLabelFolder_Click(object sender, EventArgs e) {
            // The folder label shows the selected node's full path (set in AfterSelect and
            // BuildTree), so clicking it opens that folder when it exists.
            String FolderName = this.ToolStripStatusLabelFolder.Text;
            if(Directory.Exists(FolderName))
                Process.Start(FolderName);
        }

        private void ButtonCheckUpdate_Click(object sender, EventArgs e) {
            Updater.CheckUpdate(RegistryLibrary.ProjectNameReg);
        }

        /// <summary>
        /// Lets the system draw each node in the default way.
        /// </summary>
        private void TreeViewCtrl_DrawNode(object sender, DrawTreeNodeEventArgs e) {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Keeps the history page pointed at whichever log file LogFile has just opened.
        /// </summary>
        private void LogFile_OnOpenFile(object sender, LogFileEvent e) {
            this.PageCtrlHistory.LogFileName = e.FileName;
        }

        /// <summary>
        /// Rebuilds the whole tree from disk. It adds a root node for the project folder in
        /// Documents and a User node backed by the User subfolder, whose user settings are loaded
        /// from XML. It then adds the model subfolders, expanding everything at the end.
        /// </summary>
        private void BuildTree() {
            String RootFolder = DirectoryFunc.GetProjectFolder(Environment.SpecialFolder.Personal, NtfTreeNodeType.RootFolder.ToString(), true);
            this.ToolStripStatusLabelFolder.Text = RootFolder;

            this.TreeViewCtrl.Nodes.Clear();

            TreeNode rootNode = this.TreeViewCtrl.Nodes.Add(RegistryLibrary.ProjectTitleReg);
            CommonNodeArea.RootNodeCtrl = new NotifyTreeNodeControl(NtfTreeNodeType.RootFolder, rootNode, RootFolder, ModelType.None);
            rootNode.Tag = CommonNodeArea.RootNodeCtrl;

            String UserFolder = Path.Combine(RootFolder, NtfTreeNodeType.User.ToString());
            DirectoryFunc.CheckFolderExists(UserFolder);
            TreeNode UserNode = rootNode.Nodes.Add(NtfTreeNodeType.User.ToString());
            CommonNodeArea.UserNodeCtrl = new NotifyTreeNodeControl(NtfTreeNodeType.User, UserNode, UserFolder, ModelType.None);
            UserNode.Tag = CommonNodeArea.UserNodeCtrl;
            CommonNodeArea.UserNodeCtrl.UserSetCtrl.LoadFromXML();

            // Creating the GS_Cloud folder up front guarantees BuildModelNode finds at least that
            // model, so there is a place to add devices on a first run.
            String ModelFolder = Path.Combine(RootFolder, ModelType.GS_Cloud.ToString());
            DirectoryFunc.CheckFolderExists(ModelFolder);

            BuildModelNode(rootNode, RootFolder);
            rootNode.ExpandAll();
        }

        /// <summary>
        /// Only direct subfolders whose name parses as a ModelType other than None become Model
        /// nodes; the User folder is skipped by its exact path, and any other folder is ignored.
        /// </summary>
        private void BuildModelNode(TreeNode ParentNode, String ParentPath) {
            foreach(String FullPath in Directory.GetDirectories(ParentPath)) {
                if(FullPath == CommonNodeArea.UserNodeCtrl.FullPath)
                    continue;

                String Name = Path.GetFileName(FullPath);
                if(Enum.TryParse(Name, out ModelType modelType) && (modelType != ModelType.None)) {
                    TreeNode node = ParentNode.Nodes.Add(Name);
                    NotifyTreeNodeControl Ctrl = new NotifyTreeNodeControl(NtfTreeNodeType.Model, node, FullPath, modelType);
                    node.Tag = Ctrl;
                    BuildDeviceNode(node, FullPath, modelType);
                }
            }
        }

        /// <summary>
        /// Each remaining subfolder becomes a Device node whose serial number is the folder name,
        /// so the folder name and the serial number must match.
        /// </summary>
        private void BuildDeviceNode(TreeNode ParentNode, String ParentPath, ModelType ModelType) {
            foreach(String FullPath in Directory.GetDirectories(ParentPath)) {

                // exclude -Removed
                if(FullPath.IndexOf(MarkedFolder) >= 0)
                    continue;

                String XmlFileName = UtilityFunc.GetDeviceXmlFileName(FullPath);
                // Folders without a device XML file are left out of the tree, which is why
                // ButtonAddDevice_Click saves the XML right after creating the folder.
                if(!File.Exists(XmlFileName))
                    continue;

                String Name = Path.GetFileName(FullPath);
                TreeNode node = ParentNode.Nodes.Add(Name);
                NotifyTreeNodeControl Ctrl = new NotifyTreeNodeControl(NtfTreeNodeType.Device, node, FullPath, ModelType);
                Ctrl.DeviceCtrl.SerialNumber = Name;
                node.Tag = Ctrl;
            }
        }

        /// <summary>
        /// Scans only the root's direct children and returns the first whose control has the given
        /// ModelType; the User node has ModelType.None, so asking for None can return it.
        /// </summary>
        private TreeNode LocateModelNode(ModelType ModelType) {
            if(CommonNodeArea.RootNodeCtrl == null)
                return null;

            foreach(TreeNode ModelNode in CommonNodeArea.RootNodeCtrl.Node.Nodes) {
                NotifyTreeNodeControl ModelCtrl = (NotifyTreeNodeControl)ModelNode.Tag;
                if(ModelCtrl.ModelType == ModelType)
                    return ModelNode;
            }

            return null;
        }

        /// <summary>
        /// Finds a device by model and serial number by first locating the model node and then
        /// comparing each child's DeviceCtrl.SerialNumber; an empty serial returns null at once.
        /// </summary>
        private TreeNode LocateDeviceNode(ModelType ModelType, String SerialNumber) {
            if(String.IsNullOrEmpty(SerialNumber))
                return null;

            TreeNode ModelNode = LocateModelNode(ModelType);
            if(ModelNode == null)
                return null;

            foreach(TreeNode DeviceNode in ModelNode.Nodes) {
                NotifyTreeNodeControl DeviceCtrl = (NotifyTreeNodeControl)DeviceNode.Tag;
                if(DeviceCtrl.DeviceCtrl.SerialNumber == SerialNumber)
                    return DeviceNode;
            }

            return null;
        }

        /// <summary>
        /// Two-level search by exact path string: first the root's children (User and models), then
        /// their children (devices). The root node itself is never matched.
        /// </summary>
        private TreeNode LocatePath(String FullPath) {
            if(String.IsNullOrEmpty(FullPath))
                return null;

            if(CommonNodeArea.RootNodeCtrl == null)
                return null;

            foreach(TreeNode node1 in CommonNodeArea.RootNodeCtrl.Node.Nodes) {
                NotifyTreeNodeControl ctrl1 = (NotifyTreeNodeControl)node1.Tag;
                if(ctrl1.FullPath == FullPath)
                    return node1;

                foreach(TreeNode node2 in node1.Nodes) {
                    NotifyTreeNodeControl ctrl2 = (NotifyTreeNodeControl)node2.Tag;
                    if(ctrl2.FullPath == FullPath)
                        return node2;
                }
            }

            return null;
        }

        /// <summary>
        /// Writes the page controls back into the selected node's control and saves to XML only
        /// when the node is flagged modified, then clears the flag. For a Device node, the shared
        /// User node is also saved when it is flagged modified.
        /// </summary>
        private void GUI_to_NodeCtrl() {
            if(CommonNodeArea.SelectedNodeCtrl == null)
                return;

            switch(CommonNodeArea.SelectedNodeCtrl.NodeType) {
                case NtfTreeNodeType.User:
                    PageCtrlUser.GUI_to_NodeCtrl();
                    if(CommonNodeArea.SelectedNodeCtrl.IsModified) {
                        CommonNodeArea.SelectedNodeCtrl.UserSetCtrl.SaveToXML();
                        PageCtrlUser.ResetIsModified();
                        CommonNodeArea.SelectedNodeCtrl.IsModified = false;
                    }
                    break;

                case NtfTreeNodeType.Device:
                    PageCtrlDevice.GUI_to_NodeCtrl();
                    PageCtrlRule.GUI_to_NodeCtrl();
                    if(CommonNodeArea.SelectedNodeCtrl.IsModified) {
                        CommonNodeArea.SelectedNodeCtrl.DeviceCtrl.SaveToXML();
                        CommonNodeArea.SelectedNodeCtrl.RuleSetCtrl.SaveToXML();
                        CommonNodeArea.SelectedNodeCtrl.IsModified = false;
                    }

                    if(CommonNodeArea.UserNodeCtrl.IsModified) {
                        CommonNodeArea.UserNodeCtrl.UserSetCtrl.SaveToXML();
                        CommonNodeArea.UserNodeCtrl.IsModified = false;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The reverse of GUI_to_NodeCtrl: fills the pages for a User or Device node from its
        /// control; other node types have no page to fill.
        /// </summary>
        private void NodeCtrl_to_GUI() {
            if(CommonNodeArea.SelectedNodeCtrl == null)
                return;

            switch(CommonNodeArea.SelectedNodeCtrl.NodeType) {
                case NtfTreeNodeType.User:
                    PageCtrlUser.NodeCtrl_to_GUI();
                    break;

                case NtfTreeNodeType.Device:
                    PageCtrlDevice.NodeCtrl_to_GUI();
                    PageCtrlRule.NodeCtrl_to_GUI();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// When this runs, SelectedNodeCtrl still points to the node being left, so its edits are
        /// committed before the pointer moves to the new node.
        /// </summary>
        private void TreeViewCtrl_AfterSelect(object sender, TreeViewEventArgs e) {
            if(CommonNodeArea.SelectedNodeCtrl != null)
                GUI_to_NodeCtrl();

            // All tabs are removed and only the ones for the new node type are added back, always
            // with About last.
            this.TabCtrl.TabPages.Clear();

            if(e.Node == null) {
                CommonNodeArea.SelectedNodeCtrl = null;
                this.ToolStripStatusLabelFolder.Text = String.Empty;
                this.ButtonAddDevice.Enabled = false;
                this.ButtonDelDevice.Enabled = false;
                return;
            }

            // Every node built in this file carries a NotifyTreeNodeControl in Tag, which the
            // lines below rely on.
            CommonNodeArea.SelectedNodeCtrl = e.Node.Tag as NotifyTreeNodeControl;

            this.ToolStripStatusLabelFolder.Text = CommonNodeArea.SelectedNodeCtrl.FullPath;
            NtfTreeNodeType nodeType = CommonNodeArea.SelectedNodeCtrl.NodeType;
            switch(nodeType) {
                case NtfTreeNodeType.RootFolder:
                    NodeCtrl_to_GUI();
                    // Scanning can be toggled only from the root node, adding only from a Model
                    // node, and removing only from a Device node.
                    this.ButtonScan.Enabled = true;
                    this.ButtonAddDevice.Enabled = false;
                    this.ButtonDelDevice.Enabled = false;
                    TabPageHistory.Text = e.Node.Text;
                    this.TabCtrl.TabPages.Add(this.TabPageHistory);
                    this.TabCtrl.TabPages.Add(this.TabPageAbout);
                    this.TabCtrl.SelectedTab = this.TabPageHistory;
                    break;

                case NtfTreeNodeType.User:
                    NodeCtrl_to_GUI();
                    this.ButtonScan.Enabled = false;
                    this.ButtonAddDevice.Enabled = false;
                    this.ButtonDelDevice.Enabled = false;
                    TabPageUser.Text = e.Node.Text;
                    this.TabCtrl.TabPages.Add(this.TabPageUser);
                    this.TabCtrl.TabPages.Add(this.TabPageAbout);
                    this.TabCtrl.SelectedTab = this.TabPageUser;
                    break;

                case NtfTreeNodeType.Model:
                    NodeCtrl_to_GUI();
                    this.ButtonScan.Enabled = false;
                    this.ButtonAddDevice.Enabled = true;
                    this.ButtonDelDevice.Enabled = false;
                    TabPageGroup.Text = e.Node.Text;
                    // The Group tab is rebuilt on each visit with one button per device child of
                    // the model; each button's Tag holds that device's node control.
                    this.FlowLayoutPanelDevice.Controls.Clear();

                    TreeNode DeviceNode = e.Node.FirstNode;
                    while(DeviceNode != null) {
                        Button btn = new Button();
                        btn.Size = new Size(100, 60);
                        btn.TextAlign = ContentAlignment.BottomCenter;
                        btn.ImageAlign = ContentAlignment.TopCenter;
                        btn.Text = DeviceNode.Text;
                        btn.Image = Properties.Resources.network_cloud;
                        btn.Tag = DeviceNode.Tag;
                        btn.Click += Btn_Click;
                        this.FlowLayoutPanelDevice.Controls.Add(btn);
                        DeviceNode = DeviceNode.NextNode;
                    }

                    this.TabCtrl.TabPages.Add(this.TabPageGroup);
                    this.TabCtrl.TabPages.Add(this.TabPageAbout);
                    this.TabCtrl.SelectedTab = this.TabPageGroup;
                    break;

                case NtfTreeNodeType.Device:
                    // Device data and rules are reloaded from XML on every selection, so the pages
                    // always show what is on disk after any earlier save.
                    CommonNodeArea.SelectedNodeCtrl.DeviceCtrl.LoadFromXML();
                    CommonNodeArea.SelectedNodeCtrl.RuleSetCtrl.LoadFromXML();
                    NodeCtrl_to_GUI();
                    this.ButtonScan.Enabled = false;
                    this.ButtonAddDevice.Enabled = false;
                    this.ButtonDelDevice.Enabled = true;
                    TabPageDevice.Text = e.Node.Text;
                    this.TabCtrl.TabPages.Add(this.TabPageDevice);
                    this.TabCtrl.TabPages.Add(this.TabPageRule);
                    this.TabCtrl.TabPages.Add(this.TabPageAbout);
                    this.TabCtrl.SelectedTab = this.TabPageDevice;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Selecting the device's tree node raises AfterSelect again, which moves the view to that
        /// device's tabs.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e) {
            if((sender is Button) && ((sender as Button).Tag is NotifyTreeNodeControl)) {
                NotifyTreeNodeControl ctrl = (sender as Button).Tag as NotifyTreeNodeControl;
                this.TreeViewCtrl.SelectedNode = ctrl.Node;
            }
        }

        private void ButtonAddDevice_Click(object sender, EventArgs e) {
            // Runs with a Model node selected, so SelectedNodeCtrl.ModelType names the model to
            // add a device to.
            TreeNode ModelNode = LocateModelNode(CommonNodeArea.SelectedNodeCtrl.ModelType);
            if(ModelNode == null) {
                MessageBox.Show(CommonNodeArea.SelectedNodeCtrl.ModelType.ToString() + " Model Node does not exists");
                return;
            }

            switch(CommonNodeArea.SelectedNodeCtrl.ModelType) {
                case ModelType.None:
                    break;

                case ModelType.GS_Cloud:
                    FrmQueryGScloud FrmQuery = new FrmQueryGScloud();
                    if(FrmQuery.ShowDialog() == DialogResult.OK) {

                        // The new device's folder is the model folder plus the entered serial
                        // number, matching how BuildDeviceNode names device nodes on the next
                        // load.
                        String FolderName = Path.Combine((ModelNode.Tag as NotifyTreeNodeControl).FullPath, FrmQuery.SerialNumber);

                        // An existing folder, including one from a device that is still listed,
                        // blocks the add, so two devices cannot share a serial number.
                        if(Directory.Exists(FolderName)) {
                            MessageBox.Show("Folder/SerialNumber Already Exists");
                            FrmQuery.Dispose();
                            return;
                        }

                        if(!DirectoryFunc.CheckFolderExists(FolderName)) {
                            MessageBox.Show("Create Folder Error");
                            FrmQuery.Dispose();
                            return;
                        }

                        TreeNode DeviceNode = ModelNode.Nodes.Add(FrmQuery.SerialNumber);
                        NotifyTreeNodeControl Ctrl = new NotifyTreeNodeControl(NtfTreeNodeType.Device, DeviceNode, FolderName, CommonNodeArea.SelectedNodeCtrl.ModelType);
                        Ctrl.DeviceCtrl.SerialNumber = FrmQuery.SerialNumber;
                        Ctrl.DeviceCtrl.ApiKey = FrmQuery.ApiKey;
                        Ctrl.DeviceCtrl.DayLightSaving = FrmQuery.DayLightSaving;
                        // Saving the XML at once makes the folder count as a device when the tree
                        // is rebuilt, even if nothing else is edited.
                        Ctrl.DeviceCtrl.SaveToXML();
                        DeviceNode.Tag = Ctrl;

                        // Selecting the new node opens its Device tabs through AfterSelect.
                        TreeViewCtrl.SelectedNode = DeviceNode;
                    }
                    FrmQuery.Dispose();
                    break;

                default:
                    break;
            }
        }

        private void ButtonDelDevice_Click(object sender, EventArgs e) {
            if(MessageBox.Show("Remove This Device?", "Remove Device", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK) {
                // Pending edits are written to disk before the folder is renamed, so the retired
                // folder keeps the latest settings.
                GUI_to_NodeCtrl();

                String FolderName = CommonNodeArea.SelectedNodeCtrl.FullPath;
                String NewFolderName = FolderName + MarkedFolder;
                // A device retired before under the same serial keeps its folder, so this one
                // takes the next free name: GS1001-Removed, GS1001-Removed2, ...
                for(int Count = 2; Directory.Exists(NewFolderName); Count++)
                    NewFolderName = FolderName + MarkedFolder + Count;

                TreeNode ModelNode = LocateModelNode(CommonNodeArea.SelectedNodeCtrl.ModelType);
                if(ModelNode != null) {
                    // The tree node is removed before the folder is moved, and both steps happen
                    // only when the model node is found.
                    ModelNode.Nodes.Remove(CommonNodeArea.SelectedNodeCtrl.Node);
                    Directory.Move(FolderName, NewFolderName);
                }
            }
        }

        private void ButtonScan_Click(object sender, EventArgs e) {
            ToggleAutoScan(!TimerScan.Enabled);
        }

        /// <summary>
        /// The timer is stopped first so that no tick runs while the state changes.
        /// </summary>
        private void ToggleAutoScan(Boolean AutoScanEnabled) {
            this.TimerScan.Enabled = false;

            if(AutoScanEnabled) {
                this.ButtonScan.Text = "Scan is ON";
                this.ButtonScan.ForeColor = Color.Red;

                CommonNodeArea.ClearPollingMsg();
                CommonNodeArea.PushPollingMsg(this.ButtonScan.Text);
                LogFile.WriteLine(this.ButtonScan.Text);

                // Turning scanning on reloads every device from XML and reschedules it, logging
                // each next scan time.
                ResetDevice(CommonNodeArea.RootNodeCtrl.Node);

                // The first tick comes after one second; TimerScan_Tick then switches to the
                // configured rate.
                TimerScan.Interval = 1000;
                TimerScan.Enabled = true;
            }
            else {
                this.ButtonScan.Text = "Scan is OFF";
                this.ButtonScan.ForeColor = ButtonScan.Parent.ForeColor;
                CommonNodeArea.PushPollingMsg(this.ButtonScan.Text);
                LogFile.WriteLine(this.ButtonScan.Text);
            }
        }

        /// <summary>
        /// Walks the tree depth first, children before the node, and resets the schedule of each
        /// Device node it meets.
        /// </summary>
        private void ResetDevice(TreeNode Node) {
            for(TreeNode ChildNode = Node.FirstNode; ChildNode != null; ChildNode = ChildNode.NextNode)
                ResetDevice(ChildNode);

            NotifyTreeNodeControl ctrlDevice = Node.Tag as NotifyTreeNodeControl;
            if(ctrlDevice.NodeType == NtfTreeNodeType.Device) {
                ctrlDevice.DeviceCtrl.LoadFromXML();
                ctrlDevice.RuleSetCtrl.LoadFromXML();
                ctrlDevice.ResetNextRetrieval();
                CommonNodeArea.PushPollingMsg(ctrlDevice.DeviceCtrl.SerialNumber + " Next Scan " + ctrlDevice.NextTime.ToString(UtilityFunc.DateTimeFormatCSV));
            }
        }

        /// <summary>
        /// Same walk as ResetDevice, but only devices with ExecPoll set whose NextTime has passed
        /// are polled and then rescheduled.
        /// </summary>
        private void CheckDevice(TreeNode Node) {
            for(TreeNode ChildNode = Node.FirstNode; ChildNode != null; ChildNode = ChildNode.NextNode)
                CheckDevice(ChildNode);

            NotifyTreeNodeControl ctrlDevice = Node.Tag as NotifyTreeNodeControl;
            if(
                (ctrlDevice.NodeType == NtfTreeNodeType.Device)
                && ctrlDevice.DeviceCtrl.ExecPoll
                && (ctrlDevice.NextTime <= DateTime.Now)
                ) {
                CommonNodeArea.PushPollingMsg(ctrlDevice.DeviceCtrl.SerialNumber + " Exec Scan");
                ctrlDevice.RetrieveData(true);
                ctrlDevice.ResetNextRetrieval();
                CommonNodeArea.PushPollingMsg(ctrlDevice.DeviceCtrl.SerialNumber + " Next Scan " + ctrlDevice.NextTime.ToString(UtilityFunc.DateTimeFormatCSV));
                // Pumps pending window messages after each polled device so the window keeps
                // responding during a long scan.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// One-shot: the timer disables itself on its first tick.
        /// </summary>
        private void TimerStartUp_Tick(object sender, EventArgs e) {
            this.TimerStartUp.Enabled = false;

            this.TreeViewCtrl.SelectedNode = CommonNodeArea.RootNodeCtrl.Node;

            // With the tray option on, FrmStartUp is shown with a 10000 ms wait; an Ignore result
            // clears the option, so the window stays open for this run.
            if(this.CheckBoxRunInTray.Checked) {
                FrmStartUp Frm = new FrmStartUp();
                Frm.TotalWaitTimeInMilliSecond = 10000;
                if(Frm.ShowDialog() == DialogResult.Ignore) {
                    CheckBoxRunInTray.Checked = false;
                }
                Frm.Dispose();
            }
            else if(!MessageShown) {
                ShortMessage.Show("Click Minimize [-] to put Comet Status in System Tray", 5);
            }

            // Scanning is turned back on here in every case, since this timer only runs when the
            // last session ended with scanning on.
            ToggleAutoScan(true);

            // Minimizing goes through MainForm_Resize, which hides the form into the tray.
            if(this.CheckBoxRunInTray.Checked) {
                ShortMessage.Close();
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// The timer and the scan button are disabled while devices are checked, so no second tick
        /// or toggle can start during DoEvents in CheckDevice. The finally block re-enables both
        /// even if an exception was shown.
        /// </summary>
        private void TimerScan_Tick(object sender, EventArgs e) {
            this.ButtonScan.Enabled = false;
            this.TimerScan.Enabled = false;
            // Converts the configured rate to milliseconds; for example, a rate of 30 seconds
            // gives an interval of 30000.
            this.TimerScan.Interval = UtilityFunc.ScanRateInSeconds * 1000;
            try {
                CheckDevice(CommonNodeArea.RootNodeCtrl.Node);
            }
            catch(Exception Ex) {
                AccessoryLibrary.ShowException(Ex);
            }
            finally {
                this.TimerScan.Enabled = true;
                this.ButtonScan.Enabled = true;
            }
        }

        /// <summary>
        /// Forwards a rule change on the Rules page to the Device page.
        /// </summary>
        private void PageCtrlRule_OnRuleChanged(object sender, EventArgs e) {
            this.PageCtrlDevice.ConditionalRuleChanged();
        }

        /// <summary>
        /// Releasing mouse capture and sending a caption click hands the drag to Windows, which
        /// then moves the borderless window; the title picture uses the same handler.
        /// </summary>
        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e) {
            if(e.Button == MouseButtons.Left) {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void buttonMinimize_Click(object sender, EventArgs e) {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Before maximizing, the maximized bounds are set to the work area so the borderless
        /// window does not cover the taskbar.
        /// </summary>
        private void buttonMaximize_Click(object sender, EventArgs e) {
            if(WindowState == FormWindowState.Maximized) {
                WindowState = FormWindowState.Normal;
            }
            else {
                var screen = Screen.FromControl(this);

                // MaximizedBounds is relative to the screen's own bounds, hence the offsets. For
                // example, a 40-pixel taskbar at the top gives WorkingArea.Y = 40 and Bounds.Y =
                // 0, so y = 40.
                var x = screen.WorkingArea.X - screen.Bounds.X;
                var y = screen.WorkingArea.Y - screen.Bounds.Y;
                this.MaximizedBounds = new Rectangle(x, y, screen.WorkingArea.Width, screen.WorkingArea.Height);

                this.MaximumSize = screen.WorkingArea.Size;
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Goes through MainForm_FormClosing, which may cancel the close.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
