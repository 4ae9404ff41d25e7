using System;

namespace ClassLibraryNotification
{
    partial class MsgActionEditControl
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
            this.ComboBoxUser = new System.Windows.Forms.ComboBox();
            this.RadioButtonEmail = new System.Windows.Forms.RadioButton();
            this.RadioButtonSms = new System.Windows.Forms.RadioButton();
            this.RadioButtonTwitter = new System.Windows.Forms.RadioButton();
            this.PanelCombox = new System.Windows.Forms.Panel();
            this.ButtonUser = new System.Windows.Forms.Button();
            this.RadioButtonNone = new System.Windows.Forms.RadioButton();
            this.ButtonRemove = new System.Windows.Forms.Button();
            this.PanelRemove = new System.Windows.Forms.Panel();
            this.PanelCombox.SuspendLayout();
            this.PanelRemove.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComboBoxUser
            // 
            this.ComboBoxUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.ComboBoxUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxUser.FormattingEnabled = true;
            this.ComboBoxUser.Location = new System.Drawing.Point(7, 3);
            this.ComboBoxUser.Name = "ComboBoxUser";
            this.ComboBoxUser.Size = new System.Drawing.Size(356, 22);
            this.ComboBoxUser.TabIndex = 3;
            // 
            // RadioButtonEmail
            // 
            this.RadioButtonEmail.AutoSize = true;
            this.RadioButtonEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.RadioButtonEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonEmail.Location = new System.Drawing.Point(449, 0);
            this.RadioButtonEmail.Name = "RadioButtonEmail";
            this.RadioButtonEmail.Size = new System.Drawing.Size(55, 30);
            this.RadioButtonEmail.TabIndex = 4;
            this.RadioButtonEmail.Text = "E-mail";
            this.RadioButtonEmail.UseVisualStyleBackColor = true;
            this.RadioButtonEmail.CheckedChanged += new System.EventHandler(this.GUI_DataChanged);
            // 
            // RadioButtonSms
            // 
            this.RadioButtonSms.AutoSize = true;
            this.RadioButtonSms.Dock = System.Windows.Forms.DockStyle.Right;
            this.RadioButtonSms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonSms.Location = new System.Drawing.Point(504, 0);
            this.RadioButtonSms.Name = "RadioButtonSms";
            this.RadioButtonSms.Size = new System.Drawing.Size(47, 30);
            this.RadioButtonSms.TabIndex = 5;
            this.RadioButtonSms.Text = "SMS";
            this.RadioButtonSms.UseVisualStyleBackColor = true;
            this.RadioButtonSms.CheckedChanged += new System.EventHandler(this.GUI_DataChanged);
            // 
            // RadioButtonTwitter
            // 
            this.RadioButtonTwitter.AutoSize = true;
            this.RadioButtonTwitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.RadioButtonTwitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonTwitter.Location = new System.Drawing.Point(551, 0);
            this.RadioButtonTwitter.Name = "RadioButtonTwitter";
            this.RadioButtonTwitter.Size = new System.Drawing.Size(65, 30);
            this.RadioButtonTwitter.TabIndex = 6;
            this.RadioButtonTwitter.Text = "Twitter";
            this.RadioButtonTwitter.UseVisualStyleBackColor = true;
            this.RadioButtonTwitter.CheckedChanged += new System.EventHandler(this.GUI_DataChanged);
            // 
            // PanelCombox
            // 
            this.PanelCombox.Controls.Add(this.ComboBoxUser);
            this.PanelCombox.Controls.Add(this.ButtonUser);
            this.PanelCombox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelCombox.Location = new System.Drawing.Point(0, 0);
            this.PanelCombox.Name = "PanelCombox";
            this.PanelCombox.Padding = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.PanelCombox.Size = new System.Drawing.Size(396, 30);
            this.PanelCombox.TabIndex = 7;
            this.PanelCombox.SizeChanged += new System.EventHandler(this.PanelCombox_SizeChanged);
            // 
            // ButtonUser
            // 
            this.ButtonUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser.Image = global::ClassLibraryNotification.Properties.Resources.ZoomSearch;
            this.ButtonUser.Location = new System.Drawing.Point(363, 3);
            this.ButtonUser.Name = "ButtonUser";
            this.ButtonUser.Size = new System.Drawing.Size(26, 24);
            this.ButtonUser.TabIndex = 4;
            this.ButtonUser.UseVisualStyleBackColor = true;
            this.ButtonUser.Click += new System.EventHandler(this.ButtonUser_Click);
            // 
            // RadioButtonNone
            // 
            this.RadioButtonNone.AutoSize = true;
            this.RadioButtonNone.Checked = true;
            this.RadioButtonNone.Dock = System.Windows.Forms.DockStyle.Right;
            this.RadioButtonNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadioButtonNone.Location = new System.Drawing.Point(396, 0);
            this.RadioButtonNone.Name = "RadioButtonNone";
            this.RadioButtonNone.Size = new System.Drawing.Size(53, 30);
            this.RadioButtonNone.TabIndex = 8;
            this.RadioButtonNone.TabStop = true;
            this.RadioButtonNone.Text = "None";
            this.RadioButtonNone.UseVisualStyleBackColor = true;
            this.RadioButtonNone.CheckedChanged += new System.EventHandler(this.GUI_DataChanged);
            // 
            // ButtonRemove
            // 
            this.ButtonRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRemove.Image = global::ClassLibraryNotification.Properties.Resources.delete_16x;
            this.ButtonRemove.Location = new System.Drawing.Point(7, 3);
            this.ButtonRemove.Name = "ButtonRemove";
            this.ButtonRemove.Size = new System.Drawing.Size(31, 24);
            this.ButtonRemove.TabIndex = 9;
            this.ButtonRemove.UseVisualStyleBackColor = true;
            this.ButtonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // PanelRemove
            // 
            this.PanelRemove.Controls.Add(this.ButtonRemove);
            this.PanelRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelRemove.Location = new System.Drawing.Point(616, 0);
            this.PanelRemove.Name = "PanelRemove";
            this.PanelRemove.Padding = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.PanelRemove.Size = new System.Drawing.Size(45, 30);
            this.PanelRemove.TabIndex = 10;
            // 
            // MsgActionEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelCombox);
            this.Controls.Add(this.RadioButtonNone);
            this.Controls.Add(this.RadioButtonEmail);
            this.Controls.Add(this.RadioButtonSms);
            this.Controls.Add(this.RadioButtonTwitter);
            this.Controls.Add(this.PanelRemove);
            this.Name = "MsgActionEditControl";
            this.Size = new System.Drawing.Size(661, 30);
            this.PanelCombox.ResumeLayout(false);
            this.PanelRemove.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ClassLibraryGenericDataBase.UserInfoDataList _UserInfoSet = null;
        private ClassLibraryGenericDataBase.MsgActionDataControl MsgActionDataCtrl = null;

        private System.Windows.Forms.ComboBox ComboBoxUser;
        private System.Windows.Forms.RadioButton RadioButtonEmail;
        private System.Windows.Forms.RadioButton RadioButtonSms;
        private System.Windows.Forms.RadioButton RadioButtonTwitter;
        private System.Windows.Forms.Panel PanelCombox;        
        private System.Windows.Forms.RadioButton RadioButtonNone;
        private System.Windows.Forms.Button ButtonUser;
        private System.Windows.Forms.Button ButtonRemove;
        private System.Windows.Forms.Panel PanelRemove;
    }
}
