/*
 * Shows a set of channels as children of a single "Channels:" root node and keeps an outside
 * editor in step with the selection. Set rebuilds the nodes from a ChannelProcessorSet, and Get
 * gathers the node tags back into one, so the tree itself holds the working list. On each
 * selection change the handler first raises OnPopFromGUI for the channel being left, then
 * OnPushToGUI for the new one, and redraws each node's label afterwards. The Add and Del buttons
 * change the list and raise OnDataChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryNotification.Properties;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public class ChannelTreeViewControl : UserControlBase
    {
        /// <summary>
        /// Text color of channels whose Visible flag is set; hidden channels take the root node's
        /// color.
        /// </summary>
        private Color ColorVisibleChannel = Color.Green;
        /// <summary>
        /// Fixed header node created in the constructor; every channel node is its direct child,
        /// and the Del button never removes it.
        /// </summary>
        private TreeNode RootNode;
        /// <summary>
        /// Node that was selected before the current change, kept so the AfterSelect handler can
        /// clear its highlight and pop its channel first.
        /// </summary>
        private TreeNode SelectedNode;
        /// <summary>
        /// Channel of the selected node, or null while the root or nothing is selected.
        /// </summary>
        private ChannelProcessor _SelectedChannelProcessor;

        private IContainer components;
        private TreeView TreeViewChannel;
        private Panel PanelChannelAddDel;
        private Button ButtonAddChannel;
        private Button ButtonDelChannel;

        public ChannelTreeViewControl()
        {
            InitializeComponent();
            RootNode = TreeViewChannel.Nodes.Add("Channels:");
            PanelChannelAddDel.Visible = true;
        }

        /// <summary>
        /// Del is docked to fill whatever Add leaves, so once laid out the two widths sum to the
        /// panel width and Add takes half: a 300-pixel panel gives Add 150.
        /// </summary>
        private void PanelChannelAddDel_SizeChanged(object sender, EventArgs e)
        {
            ButtonAddChannel.Width = (ButtonAddChannel.Width + ButtonDelChannel.Width) / 2;
        }

        public Boolean EditButtonVisible
        {
            get { return PanelChannelAddDel.Visible; }
            set { PanelChannelAddDel.Visible = value; }
        }

        public void GoToRootNode()
        {
            TreeViewChannel.SelectedNode = RootNode;
        }

        public ChannelProcessor SelectedChannelProcessor
        {
            get { return _SelectedChannelProcessor; }
        }

        public event EventHandler<ChannelEventArgs> OnPushToGUI;
        public event EventHandler<ChannelEventArgs> OnPopFromGUI;

        /// <summary>
        /// The pop runs before _SelectedChannelProcessor is cleared and SelectedNode moves on, so
        /// handlers still see the channel being left. Its label is then redrawn because the editor
        /// may have changed its number, name or visibility. Events fire only when a handler is
        /// attached, and selecting the root pushes a null channel.
        /// </summary>
        private void TreeViewChannel_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (SelectedNode != null)
            {
                SelectedNode.BackColor = TreeViewChannel.BackColor;
                if ((OnPopFromGUI != null)
                    && (SelectedNode.Tag is ChannelProcessor))
                {
                    _SelectedChannelProcessor = SelectedNode.Tag as ChannelProcessor;
                    OnPopFromGUI(this, new ChannelEventArgs(_SelectedChannelProcessor));
                    UpdateChannelNode(SelectedNode, _SelectedChannelProcessor);
                }
            }
            _SelectedChannelProcessor = null;
            SelectedNode = TreeViewChannel.SelectedNode;
            if (SelectedNode != null)
            {
                SelectedNode.BackColor = Color.LightBlue;
                if (OnPushToGUI != null)
                {
                    if (SelectedNode.Tag is ChannelProcessor)
                    {
                        _SelectedChannelProcessor = SelectedNode.Tag as ChannelProcessor;
                        OnPushToGUI(this, new ChannelEventArgs(_SelectedChannelProcessor));
                        UpdateChannelNode(SelectedNode, _SelectedChannelProcessor);
                    }
                    else
                    {
                        OnPushToGUI(this, new ChannelEventArgs(null));
                    }
                }
            }

            // The root can't be deleted, so Del is disabled while it is selected.
            ButtonDelChannel.Enabled = !RootNode.Equals(TreeViewChannel.SelectedNode);
        }

        /// <summary>
        /// Appends a node tagged with the channel at the end of the root's list and labels it.
        /// </summary>
        private TreeNode CreateChannelNode(ChannelProcessor CP)
        {
            TreeNode tn = new TreeNode();
            tn.Tag = CP;
            RootNode.Nodes.Add(tn);
            UpdateChannelNode(tn, CP);
            return tn;
        }

        /// <summary>
        /// The label is the channel number padded to three digits, then a dot and the channel's
        /// text: channel 7 starts "007.", while 1234 stays "1234". Visible channels also get the "
        /// (Visible)" suffix and the green color.
        /// </summary>
        private void UpdateChannelNode(TreeNode Node, ChannelProcessor CP)
        {
            if (CP.Visible)
            {
                Node.Text = CP.ChannelNumber.ToString("000") + "." + CP.ToString() + " (Visible)";
                Node.ForeColor = ColorVisibleChannel;
            }
            else
            {
                Node.Text = CP.ChannelNumber.ToString("000") + "." + CP.ToString();
                Node.ForeColor = RootNode.ForeColor;
            }
        }

        /// <summary>
        /// Needs a channel to be selected: with the root selected the channel is null, and reading
        /// its Visible flag throws.
        /// </summary>
        public void UpdateSelectedChannelNode()
        {
            UpdateChannelNode(SelectedNode, SelectedChannelProcessor);
        }

        public ChannelProcessorSet Get()
        {
            return Get(null);
        }
        /// <summary>
        /// Fills the given set, or a new one when null, in tree order. An exception from AddChannel
        /// for one node is swallowed, so the remaining nodes are still added.
        /// </summary>
        public ChannelProcessorSet Get(ChannelProcessorSet ChannelSet)
        {
            if (ChannelSet == null)
            {
                ChannelSet = new ChannelProcessorSet();
            }
            foreach (TreeNode tn in RootNode.Nodes)
            {
                try
                {
                    ChannelProcessor CP = tn.Tag as ChannelProcessor;
                    ChannelSet.AddChannel(CP);
                }
                catch
                {
                }
            }
            return ChannelSet;
        }

        /// <summary>
        /// With null, the channel nodes are only cleared. Otherwise AfterSelect is unhooked while
        /// rebuilding, so clearing the nodes and reselecting the root raise no pop or push for
        /// stale channels.
        /// </summary>
        public void Set(ChannelProcessorSet ChannelSet)
        {
            if (ChannelSet == null)
            {
                RootNode.Nodes.Clear();
            }
            else
            {
                TreeViewChannel.AfterSelect -= new TreeViewEventHandler(TreeViewChannel_AfterSelect);
                try
                {
                    RootNode.Nodes.Clear();
                    RootNode.Tag = null;
                    TreeViewChannel.SelectedNode = RootNode;
                    // Set directly, with no channel selected, because AfterSelect is unhooked, so
                    // the handler cannot track this selection by itself.
                    SelectedNode = RootNode;
                    _SelectedChannelProcessor = null;

                    // Builds the nodes in sequence order and skips null entries.
                    for (int index = 0; index < ChannelSet.Count; index++)
                    {
                        ChannelProcessor CP = ChannelSet.GetChannelBySequence(index);
                        if (CP != null)
                        {
                            CreateChannelNode(CP);
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    ButtonDelChannel.Enabled = !RootNode.Equals(TreeViewChannel.SelectedNode);
                    TreeViewChannel.AfterSelect += new TreeViewEventHandler(TreeViewChannel_AfterSelect);
                }
            }

            // Runs with the handler hooked again, so selecting the first channel pushes it to the
            // editor. The pop step sees the root as the previous node and pops nothing.
            if (RootNode.Nodes.Count > 0)
            {
                RootNode.Expand();
                TreeViewChannel.SelectedNode = RootNode.Nodes[0];
            }

        }

        public event EventHandler OnDataChanged;

        private void ButtonAddChannel_Click(object sender, EventArgs e)
        {
            // The new number is one above the highest present: numbers 1, 3 and 7 give 8, and an
            // empty list gives 1. Every child tag must be a ChannelProcessor for this cast to
            // work.
            int MaxCn = 0;
            foreach (TreeNode tn in RootNode.Nodes)
            {
                MaxCn = Math.Max(MaxCn, (tn.Tag as ChannelProcessor).ChannelNumber);
            }
            MaxCn++;

            ChannelProcessor newchannel = new ChannelProcessor("NewChannel");
            newchannel.ChannelNumber = MaxCn;
            newchannel.TableName = ChannelProcessor.GetNewChannelDataTableName();
            newchannel.NewTable = true;

            TreeNode newNode = CreateChannelNode(newchannel);
            // Selecting the new node fires AfterSelect, which pops the previous channel and pushes
            // the new one before OnDataChanged is raised.
            TreeViewChannel.SelectedNode = newNode;

            if (OnDataChanged != null)
            {
                OnDataChanged(this, new EventArgs());
            }
        }

        private void ButtonDelChannel_Click(object sender, EventArgs e)
        {
            if (!RootNode.Equals(TreeViewChannel.SelectedNode))
            {
                RootNode.Nodes.Remove(TreeViewChannel.SelectedNode);
                if (OnDataChanged != null)
                {
                    OnDataChanged(this, new EventArgs());
                }
            }
        }
        public event EventHandler<ChannelEventArgs> OnChannelDoubleClick;

        /// <summary>
        /// The event is raised only when a channel, not the root, is selected.
        /// </summary>
        private void TreeViewChannel_DoubleClick(object sender, EventArgs e)
        {
            if ((SelectedChannelProcessor != null)
                && (OnChannelDoubleClick != null))
            {
                OnChannelDoubleClick(this, new ChannelEventArgs(SelectedChannelProcessor));
            }
        }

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
            this.TreeViewChannel = new System.Windows.Forms.TreeView();
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonDelChannel = new System.Windows.Forms.Button();
            this.ButtonAddChannel = new System.Windows.Forms.Button();
            this.PanelChannelAddDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TreeViewChannel
            // 
            this.TreeViewChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewChannel.Location = new System.Drawing.Point(0, 0);
            this.TreeViewChannel.Name = "TreeViewChannel";
            this.TreeViewChannel.Size = new System.Drawing.Size(259, 515);
            this.TreeViewChannel.TabIndex = 24;
            this.TreeViewChannel.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewChannel_AfterSelect);
            this.TreeViewChannel.DoubleClick += new System.EventHandler(this.TreeViewChannel_DoubleClick);
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonDelChannel);
            this.PanelChannelAddDel.Controls.Add(this.ButtonAddChannel);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(0, 515);
            this.PanelChannelAddDel.Name = "PanelChannelAddDel";
            this.PanelChannelAddDel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.PanelChannelAddDel.Size = new System.Drawing.Size(259, 34);
            this.PanelChannelAddDel.TabIndex = 25;
            this.PanelChannelAddDel.SizeChanged += new System.EventHandler(this.PanelChannelAddDel_SizeChanged);
            // 
            // ButtonDelChannel
            // 
            this.ButtonDelChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonDelChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonDelChannel.Image = Resources.delete_16x;
            this.ButtonDelChannel.Location = new System.Drawing.Point(129, 3);
            this.ButtonDelChannel.Name = "ButtonDelChannel";
            this.ButtonDelChannel.Size = new System.Drawing.Size(130, 29);
            this.ButtonDelChannel.TabIndex = 1;
            this.ButtonDelChannel.Text = "Del";
            this.ButtonDelChannel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonDelChannel.UseVisualStyleBackColor = true;
            this.ButtonDelChannel.Click += new System.EventHandler(this.ButtonDelChannel_Click);
            // 
            // ButtonAddChannel
            // 
            this.ButtonAddChannel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonAddChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAddChannel.Image = Resources.DataContainer_NewRecordHS;
            this.ButtonAddChannel.Location = new System.Drawing.Point(0, 3);
            this.ButtonAddChannel.Name = "ButtonAddChannel";
            this.ButtonAddChannel.Size = new System.Drawing.Size(129, 29);
            this.ButtonAddChannel.TabIndex = 0;
            this.ButtonAddChannel.Text = "Add";
            this.ButtonAddChannel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonAddChannel.UseVisualStyleBackColor = true;
            this.ButtonAddChannel.Click += new System.EventHandler(this.ButtonAddChannel_Click);
            // 
            // ChannelTreeViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TreeViewChannel);
            this.Controls.Add(this.PanelChannelAddDel);
            this.Name = "ChannelTreeViewControl";
            this.Size = new System.Drawing.Size(259, 549);
            this.PanelChannelAddDel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the channel for the tree's events; CP is null when the root is pushed.
    /// </summary>
    public class ChannelEventArgs : EventArgs
    {
        public ChannelProcessor CP;

        public ChannelEventArgs(ChannelProcessor CP)
        {
            this.CP = CP;
        }
    }

}
