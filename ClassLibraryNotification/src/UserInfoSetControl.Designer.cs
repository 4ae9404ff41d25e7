namespace ClassLibraryNotification
{
    partial class UserInfoSetControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.PanelTree = new System.Windows.Forms.Panel();
            this.TreeViewUser = new System.Windows.Forms.TreeView();
            this.PanelAddrBook = new System.Windows.Forms.Panel();
            this.LabelAddrBook = new System.Windows.Forms.Label();
            this.PictureBoxAddrBook = new System.Windows.Forms.PictureBox();
            this.PanelTreeEdit = new System.Windows.Forms.Panel();
            this.ButtonRemove = new System.Windows.Forms.Button();
            this.ButtonAdd = new System.Windows.Forms.Button();
            this.PanelSmpt = new System.Windows.Forms.Panel();
            this.ButtonSMTP = new System.Windows.Forms.Button();
            this.SplitterTree = new System.Windows.Forms.Splitter();
            this.PanelTreeSelect = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonSelect = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.UserInfoEditCtrl = new ClassLibraryNotification.UserInfoEditControl();
            this.PanelTree.SuspendLayout();
            this.PanelAddrBook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAddrBook)).BeginInit();
            this.PanelTreeEdit.SuspendLayout();
            this.PanelSmpt.SuspendLayout();
            this.PanelTreeSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTree
            // 
            this.PanelTree.Controls.Add(this.TreeViewUser);
            this.PanelTree.Controls.Add(this.PanelAddrBook);
            this.PanelTree.Controls.Add(this.PanelTreeEdit);
            this.PanelTree.Controls.Add(this.PanelSmpt);
            this.PanelTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelTree.Location = new System.Drawing.Point(0, 0);
            this.PanelTree.Name = "PanelTree";
            this.PanelTree.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.PanelTree.Size = new System.Drawing.Size(205, 539);
            this.PanelTree.TabIndex = 10;
            this.PanelTree.SizeChanged += new System.EventHandler(this.PanelTree_SizeChanged);
            // 
            // TreeViewUser
            // 
            this.TreeViewUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeViewUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewUser.HideSelection = false;
            this.TreeViewUser.Location = new System.Drawing.Point(7, 46);
            this.TreeViewUser.Name = "TreeViewUser";
            this.TreeViewUser.Size = new System.Drawing.Size(191, 367);
            this.TreeViewUser.TabIndex = 8;
            this.TreeViewUser.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeViewUser_DrawNode);
            this.TreeViewUser.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewUser_AfterSelect);
            // 
            // PanelAddrBook
            // 
            this.PanelAddrBook.Controls.Add(this.LabelAddrBook);
            this.PanelAddrBook.Controls.Add(this.PictureBoxAddrBook);
            this.PanelAddrBook.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelAddrBook.Location = new System.Drawing.Point(7, 6);
            this.PanelAddrBook.Name = "PanelAddrBook";
            this.PanelAddrBook.Padding = new System.Windows.Forms.Padding(4);
            this.PanelAddrBook.Size = new System.Drawing.Size(191, 40);
            this.PanelAddrBook.TabIndex = 12;
            this.PanelAddrBook.Visible = false;
            // 
            // LabelAddrBook
            // 
            this.LabelAddrBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelAddrBook.Location = new System.Drawing.Point(40, 4);
            this.LabelAddrBook.Name = "LabelAddrBook";
            this.LabelAddrBook.Size = new System.Drawing.Size(147, 32);
            this.LabelAddrBook.TabIndex = 12;
            this.LabelAddrBook.Text = "Address Book";
            this.LabelAddrBook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxAddrBook
            // 
            this.PictureBoxAddrBook.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBoxAddrBook.Image = global::ClassLibraryNotification.Properties.Resources.book_addresses;
            this.PictureBoxAddrBook.Location = new System.Drawing.Point(4, 4);
            this.PictureBoxAddrBook.Name = "PictureBoxAddrBook";
            this.PictureBoxAddrBook.Size = new System.Drawing.Size(36, 32);
            this.PictureBoxAddrBook.TabIndex = 11;
            this.PictureBoxAddrBook.TabStop = false;
            // 
            // PanelTreeEdit
            // 
            this.PanelTreeEdit.Controls.Add(this.ButtonRemove);
            this.PanelTreeEdit.Controls.Add(this.ButtonAdd);
            this.PanelTreeEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelTreeEdit.Location = new System.Drawing.Point(7, 413);
            this.PanelTreeEdit.Name = "PanelTreeEdit";
            this.PanelTreeEdit.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.PanelTreeEdit.Size = new System.Drawing.Size(191, 60);
            this.PanelTreeEdit.TabIndex = 7;
            // 
            // ButtonRemove
            // 
            this.ButtonRemove.BackColor = System.Drawing.Color.White;
            this.ButtonRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonRemove.Enabled = false;
            this.ButtonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRemove.Image = global::ClassLibraryNotification.Properties.Resources.user_delete;
            this.ButtonRemove.Location = new System.Drawing.Point(96, 6);
            this.ButtonRemove.Name = "ButtonRemove";
            this.ButtonRemove.Size = new System.Drawing.Size(95, 54);
            this.ButtonRemove.TabIndex = 4;
            this.ButtonRemove.Text = "Remove";
            this.ButtonRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonRemove.UseVisualStyleBackColor = false;
            this.ButtonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // ButtonAdd
            // 
            this.ButtonAdd.BackColor = System.Drawing.Color.White;
            this.ButtonAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAdd.Image = global::ClassLibraryNotification.Properties.Resources.user_add;
            this.ButtonAdd.Location = new System.Drawing.Point(0, 6);
            this.ButtonAdd.Name = "ButtonAdd";
            this.ButtonAdd.Size = new System.Drawing.Size(96, 54);
            this.ButtonAdd.TabIndex = 5;
            this.ButtonAdd.Text = "Add";
            this.ButtonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonAdd.UseVisualStyleBackColor = false;
            this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // PanelSmpt
            // 
            this.PanelSmpt.Controls.Add(this.ButtonSMTP);
            this.PanelSmpt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelSmpt.Location = new System.Drawing.Point(7, 473);
            this.PanelSmpt.Name = "PanelSmpt";
            this.PanelSmpt.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.PanelSmpt.Size = new System.Drawing.Size(191, 60);
            this.PanelSmpt.TabIndex = 10;
            // 
            // ButtonSMTP
            // 
            this.ButtonSMTP.BackColor = System.Drawing.Color.White;
            this.ButtonSMTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonSMTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSMTP.Image = global::ClassLibraryNotification.Properties.Resources.mail_server_setting;
            this.ButtonSMTP.Location = new System.Drawing.Point(0, 6);
            this.ButtonSMTP.Name = "ButtonSMTP";
            this.ButtonSMTP.Size = new System.Drawing.Size(191, 54);
            this.ButtonSMTP.TabIndex = 6;
            this.ButtonSMTP.Text = "Mail Server";
            this.ButtonSMTP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonSMTP.UseVisualStyleBackColor = false;
            this.ButtonSMTP.Click += new System.EventHandler(this.ButtonSMTP_Click);
            // 
            // SplitterTree
            // 
            this.SplitterTree.Location = new System.Drawing.Point(205, 0);
            this.SplitterTree.Name = "SplitterTree";
            this.SplitterTree.Size = new System.Drawing.Size(3, 539);
            this.SplitterTree.TabIndex = 11;
            this.SplitterTree.TabStop = false;
            // 
            // PanelTreeSelect
            // 
            this.PanelTreeSelect.Controls.Add(this.label1);
            this.PanelTreeSelect.Controls.Add(this.ButtonSelect);
            this.PanelTreeSelect.Controls.Add(this.ButtonCancel);
            this.PanelTreeSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelTreeSelect.Location = new System.Drawing.Point(208, 479);
            this.PanelTreeSelect.Name = "PanelTreeSelect";
            this.PanelTreeSelect.Padding = new System.Windows.Forms.Padding(0, 6, 7, 6);
            this.PanelTreeSelect.Size = new System.Drawing.Size(580, 60);
            this.PanelTreeSelect.TabIndex = 13;
            this.PanelTreeSelect.Visible = false;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(0, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 48);
            this.label1.TabIndex = 7;
            this.label1.Text = "Updated Info will still be saved even exit without selecting";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonSelect
            // 
            this.ButtonSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonSelect.Enabled = false;
            this.ButtonSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSelect.Image = global::ClassLibraryNotification.Properties.Resources.user;
            this.ButtonSelect.Location = new System.Drawing.Point(273, 6);
            this.ButtonSelect.Name = "ButtonSelect";
            this.ButtonSelect.Size = new System.Drawing.Size(150, 48);
            this.ButtonSelect.TabIndex = 5;
            this.ButtonSelect.Text = "Select";
            this.ButtonSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonSelect.UseVisualStyleBackColor = true;
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel.Image = global::ClassLibraryNotification.Properties.Resources.door_out;
            this.ButtonCancel.Location = new System.Drawing.Point(423, 6);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(150, 48);
            this.ButtonCancel.TabIndex = 4;
            this.ButtonCancel.Text = "Exit / No Select";
            this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // UserInfoEditCtrl
            // 
            this.UserInfoEditCtrl.AutoScroll = true;
            this.UserInfoEditCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserInfoEditCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.UserInfoEditCtrl.GroupEmailText = "E-mail";
            this.UserInfoEditCtrl.GroupEmailVisible = true;
            this.UserInfoEditCtrl.GroupPersonalInfoText = "Personal Information";
            this.UserInfoEditCtrl.GroupPersonalInfoVisible = true;
            this.UserInfoEditCtrl.GroupSmsText = "SMS (Texting)";
            this.UserInfoEditCtrl.GroupSmsVisible = true;
            this.UserInfoEditCtrl.GroupTwitterText = "Twitter";
            this.UserInfoEditCtrl.GroupTwitterVisible = true;
            this.UserInfoEditCtrl.IdVisible = true;
            this.UserInfoEditCtrl.Location = new System.Drawing.Point(208, 0);
            this.UserInfoEditCtrl.Name = "UserInfoEditCtrl";
            this.UserInfoEditCtrl.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.UserInfoEditCtrl.PresetDropDownCount = 0;
            this.UserInfoEditCtrl.ReadOnly = false;
            this.UserInfoEditCtrl.Size = new System.Drawing.Size(580, 479);
            this.UserInfoEditCtrl.TabIndex = 14;
            this.UserInfoEditCtrl.OnUserNameChanged += new System.EventHandler(this.UserInfoEditCtrl_OnUserNameChanged);
            this.UserInfoEditCtrl.OnDataChanged += new System.EventHandler(this.UserInfoEditCtrl_OnDataChanged);
            // 
            // UserInfoSetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.UserInfoEditCtrl);
            this.Controls.Add(this.PanelTreeSelect);
            this.Controls.Add(this.SplitterTree);
            this.Controls.Add(this.PanelTree);
            this.Name = "UserInfoSetControl";
            this.Size = new System.Drawing.Size(788, 539);
            this.PanelTree.ResumeLayout(false);
            this.PanelAddrBook.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAddrBook)).EndInit();
            this.PanelTreeEdit.ResumeLayout(false);
            this.PanelSmpt.ResumeLayout(false);
            this.PanelTreeSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PanelTree;
        private System.Windows.Forms.TreeView TreeViewUser;
        private System.Windows.Forms.Panel PanelTreeEdit;
        private System.Windows.Forms.Button ButtonRemove;
        private System.Windows.Forms.Button ButtonAdd;
        private System.Windows.Forms.Panel PanelSmpt;
        private System.Windows.Forms.Button ButtonSMTP;
        private System.Windows.Forms.Splitter SplitterTree;
        private System.Windows.Forms.Panel PanelTreeSelect;
        private System.Windows.Forms.Button ButtonSelect;
        private System.Windows.Forms.Button ButtonCancel;
        private UserInfoEditControl UserInfoEditCtrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel PanelAddrBook;
        private System.Windows.Forms.Label LabelAddrBook;
        private System.Windows.Forms.PictureBox PictureBoxAddrBook;
    }
}
