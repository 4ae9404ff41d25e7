/*
 * Shows a dialog that lets the user pick one channel processor from a ChannelTreeViewControl
 * filled by Set. OK starts disabled and follows each selection the tree reports through
 * OnPushToGUI: a non-null channel enables it and a null one disables it. Double-clicking a channel
 * also closes the dialog with OK. After ShowDialog returns OK, the caller reads
 * SelectedChannelProcessor.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using System;
using System.Windows.Forms;

namespace ClassLibraryNotification
{

    public class FrmChannelSelector : FormBase
    {
        protected override void OnWindowsColorToneChanged()
        {
            base.OnWindowsColorToneChanged();
            NativeDllImport.SyncColor(this);
        }

        public FrmChannelSelector()
        {
            InitializeComponent();
            // Prevents confirming before the tree has reported any selected channel.
            this.ButtonOK.Enabled = false;
        }

        public ChannelProcessor SelectedChannelProcessor
        {
            get
            {
                // Reads the tree's current selection on each access and does not cache it.
                return this.ChannelTreeViewCtrl.SelectedChannelProcessor;
            }
        }
        public void Set(ChannelProcessorSet ChannelSet)
        {
            this.ChannelTreeViewCtrl.Set(ChannelSet);
        }

        private void ChannelTreeViewCtrl_OnPushToGUI(object sender, ChannelEventArgs e)
        {
            // Runs on every selection report, so OK tracks whether the selection currently holds a
            // channel.
            this.ButtonOK.Enabled = e.CP != null;
            
        }

        private void ChannelTreeViewCtrl_OnChannelDoubleClick(object sender, ChannelEventArgs e)
        {
            if (e.CP != null)
            {
                // Setting DialogResult on a modal form closes it, the same way pressing OK does.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        #region Dispose/Initialize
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
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ChannelTreeViewCtrl = new ClassLibraryNotification.ChannelTreeViewControl();
            this.channelTreeViewControl1 = new ClassLibraryNotification.ChannelTreeViewControl();
            this.channelTreeViewControl2 = new ClassLibraryNotification.ChannelTreeViewControl();
            this.channelTreeViewControl3 = new ClassLibraryNotification.ChannelTreeViewControl();
            this.channelTreeViewControl4 = new ClassLibraryNotification.ChannelTreeViewControl();
            this.PanelChannelAddDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Controls.Add(this.ButtonCancel);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(0, 458);
            this.PanelChannelAddDel.Name = "PanelChannelAddDel";
            this.PanelChannelAddDel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.PanelChannelAddDel.Size = new System.Drawing.Size(318, 34);
            this.PanelChannelAddDel.TabIndex = 29;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonOK.Location = new System.Drawing.Point(55, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(132, 29);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel.Location = new System.Drawing.Point(187, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(131, 29);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ChannelTreeViewCtrl
            // 
            this.ChannelTreeViewCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChannelTreeViewCtrl.EditButtonVisible = false;
            this.ChannelTreeViewCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ChannelTreeViewCtrl.Location = new System.Drawing.Point(0, 0);
            this.ChannelTreeViewCtrl.Name = "ChannelTreeViewCtrl";
            this.ChannelTreeViewCtrl.Size = new System.Drawing.Size(318, 458);
            this.ChannelTreeViewCtrl.TabIndex = 30;
            this.ChannelTreeViewCtrl.OnChannelDoubleClick += new System.EventHandler<ClassLibraryNotification.ChannelEventArgs>(this.ChannelTreeViewCtrl_OnChannelDoubleClick);
            this.ChannelTreeViewCtrl.OnPushToGUI += new System.EventHandler<ClassLibraryNotification.ChannelEventArgs>(this.ChannelTreeViewCtrl_OnPushToGUI);
            // 
            // channelTreeViewControl1
            // 
            this.channelTreeViewControl1.EditButtonVisible = true;
            this.channelTreeViewControl1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.channelTreeViewControl1.Location = new System.Drawing.Point(0, 0);
            this.channelTreeViewControl1.Name = "channelTreeViewControl1";
            this.channelTreeViewControl1.Size = new System.Drawing.Size(222, 510);
            this.channelTreeViewControl1.TabIndex = 0;
            // 
            // channelTreeViewControl2
            // 
            this.channelTreeViewControl2.EditButtonVisible = true;
            this.channelTreeViewControl2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.channelTreeViewControl2.Location = new System.Drawing.Point(0, 0);
            this.channelTreeViewControl2.Name = "channelTreeViewControl2";
            this.channelTreeViewControl2.Size = new System.Drawing.Size(222, 510);
            this.channelTreeViewControl2.TabIndex = 0;
            // 
            // channelTreeViewControl3
            // 
            this.channelTreeViewControl3.EditButtonVisible = true;
            this.channelTreeViewControl3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.channelTreeViewControl3.Location = new System.Drawing.Point(0, 0);
            this.channelTreeViewControl3.Name = "channelTreeViewControl3";
            this.channelTreeViewControl3.Size = new System.Drawing.Size(222, 510);
            this.channelTreeViewControl3.TabIndex = 0;
            // 
            // channelTreeViewControl4
            // 
            this.channelTreeViewControl4.EditButtonVisible = true;
            this.channelTreeViewControl4.Font = new System.Drawing.Font("Tahoma", 9F);
            this.channelTreeViewControl4.Location = new System.Drawing.Point(0, 0);
            this.channelTreeViewControl4.Name = "channelTreeViewControl4";
            this.channelTreeViewControl4.Size = new System.Drawing.Size(222, 510);
            this.channelTreeViewControl4.TabIndex = 0;
            // 
            // FrmChannelSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 492);
            this.Controls.Add(this.ChannelTreeViewCtrl);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmChannelSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Channel";
            this.PanelChannelAddDel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PanelChannelAddDel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        #endregion


        private ChannelTreeViewControl channelTreeViewControl1;
        private ChannelTreeViewControl channelTreeViewControl2;
        private ChannelTreeViewControl channelTreeViewControl3;
        private ChannelTreeViewControl channelTreeViewControl4;
        private ChannelTreeViewControl ChannelTreeViewCtrl;




    }
}
