using System;
using System.Windows.Forms;
using ClassLibraryBase;

namespace ClassLibraryNotification
{
    /// <summary>
    /// Form used for asking the use what type of rule that will be made.
    /// </summary>
    public class FrmAskRuleType : FormBase
    {
        /// <summary>
        /// Container for all components defined.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Radio button for choosing the data retrieval failed notification.
        /// </summary>
        private RadioButton RadioButtonStnDataRetrievalFailed;
        /// <summary>
        /// Groupbox for all information.
        /// </summary>
        private GroupBox GroupBoxInfo;
        /// <summary>
        /// Panel with all the OK buttons.
        /// </summary>
        private Panel PanelChannelAddDel;
        /// <summary>
        /// Button representing OK.
        /// </summary>
        private Button ButtonOK;
        /// <summary>
        /// Radio button for choosing the condition notification.
        /// </summary>
        private RadioButton RadioButtonConditional;
        /// <summary>
        /// Radio button for choosing the new data available notification.
        /// </summary>
        private RadioButton RadioButtonNewDataAvailable;
        /// <summary>
        /// Label describing the form.
        /// </summary>
        private Label LabelHeadUp;
        /// <summary>
        /// Called when the windows color tone has changed between dark and bright.
        /// Allowing the form to be displayed using the new color tone.
        /// </summary>
        protected override void OnWindowsColorToneChanged()
        {
            // The base handling runs first, and then this form's colors are synced to the new
            // tone.
            base.OnWindowsColorToneChanged();
            NativeDllImport.SyncColor(this);
        }

        /// <summary>
        /// The selected rulesetType for the notification event. 
        /// </summary>
        public RuleType SelectedRuleType = RuleType.NewDataAvailable;
        /// <summary>
        /// The rule types which is available for selection.
        /// </summary>
        public enum RuleType
        {
            /// <summary>
            /// Select this type for getting notifications when a rule have failed
            /// To retrieve data for the rule.
            /// </summary>
            StnRetrieveFailed,
            /// <summary>
            /// Select this type for getting notifications when new data is available
            /// For the rule.
            /// </summary>
            NewDataAvailable,
            /// <summary>
            /// Select this rule for getting notifications when a condition is met
            /// for the retrieved data for the rule.
            /// </summary>
            Conditional,
        };

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public FrmAskRuleType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called after the form has been displayed. Registering the FormClosing event.
        /// </summary>
        /// <param name="sender">Sender object for the event.</param>
        /// <param name="e">Additional event args for the event.</param>
        private void Frm_Shown(Object sender, EventArgs e)
        {
            // InitializeComponent already subscribes this handler. Removing it before adding keeps
            // exactly one subscription, so the cancel prompt is shown only once per close attempt.
            FormClosing -= Frm_FormClosing;
            FormClosing += Frm_FormClosing;
        }

        /// <summary>
        /// Called before the form is closing with information of the event.
        /// </summary>
        /// <param name="sender">Sender object for the event.</param>
        /// <param name="e">Additional event args for the event.</param>
        private void Frm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // The close is cancelled only when the user answers No. Yes lets the close go ahead.
            e.Cancel = MessageBox.Show("Are you sure you want to cancel the wizard?", "Cancel Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No;
            if (!e.Cancel)
            {
                // The caller sees Cancel whichever way the dialog was closed, whether by the close
                // box, Alt+F4 or code.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Called when the OK button has been clicked. Registering the rule type that has been selected.
        /// </summary>
        /// <param name="sender">Sender object for the event.</param>
        /// <param name="e">Additional event args for the event.</param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // The designer starts with the Conditional button checked. If no button is checked,
            // SelectedRuleType keeps its earlier value, which is NewDataAvailable from the field
            // initializer.
            if (RadioButtonStnDataRetrievalFailed.Checked)
            {
                SelectedRuleType = RuleType.StnRetrieveFailed;
            }
            else if (RadioButtonNewDataAvailable.Checked)
            {
                SelectedRuleType = RuleType.NewDataAvailable;
            }
            else if (RadioButtonConditional.Checked)
            {
                SelectedRuleType = RuleType.Conditional;
            }
            // The handler must come off before DialogResult is set. Setting DialogResult on a
            // modal form closes it, which raises FormClosing, and the handler would then ask
            // whether to cancel the wizard even though Next was pressed.
            FormClosing -= Frm_FormClosing;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposing the form.
        /// </summary>
        /// <param name="disposing">Is this not disposed yet.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer added no components that need it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RadioButtonStnDataRetrievalFailed = new System.Windows.Forms.RadioButton();
            this.GroupBoxInfo = new System.Windows.Forms.GroupBox();
            this.RadioButtonConditional = new System.Windows.Forms.RadioButton();
            this.RadioButtonNewDataAvailable = new System.Windows.Forms.RadioButton();
            this.PanelChannelAddDel = new System.Windows.Forms.Panel();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.LabelHeadUp = new System.Windows.Forms.Label();
            this.GroupBoxInfo.SuspendLayout();
            this.PanelChannelAddDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // RadioButtonStnDataRetrievalFailed
            // 
            this.RadioButtonStnDataRetrievalFailed.AutoSize = true;
            this.RadioButtonStnDataRetrievalFailed.Location = new System.Drawing.Point(34, 45);
            this.RadioButtonStnDataRetrievalFailed.Name = "RadioButtonStnDataRetrievalFailed";
            this.RadioButtonStnDataRetrievalFailed.Size = new System.Drawing.Size(199, 18);
            this.RadioButtonStnDataRetrievalFailed.TabIndex = 1;
            this.RadioButtonStnDataRetrievalFailed.Text = "Data Retrieval Failed Notification";
            this.RadioButtonStnDataRetrievalFailed.UseVisualStyleBackColor = true;
            // 
            // GroupBoxInfo
            // 
            this.GroupBoxInfo.Controls.Add(this.RadioButtonConditional);
            this.GroupBoxInfo.Controls.Add(this.RadioButtonNewDataAvailable);
            this.GroupBoxInfo.Controls.Add(this.RadioButtonStnDataRetrievalFailed);
            this.GroupBoxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxInfo.Location = new System.Drawing.Point(7, 68);
            this.GroupBoxInfo.Name = "GroupBoxInfo";
            this.GroupBoxInfo.Size = new System.Drawing.Size(586, 192);
            this.GroupBoxInfo.TabIndex = 1;
            this.GroupBoxInfo.TabStop = false;
            // 
            // RadioButtonConditional
            // 
            this.RadioButtonConditional.AutoSize = true;
            this.RadioButtonConditional.Checked = true;
            this.RadioButtonConditional.Location = new System.Drawing.Point(14, 21);
            this.RadioButtonConditional.Name = "RadioButtonConditional";
            this.RadioButtonConditional.Size = new System.Drawing.Size(178, 18);
            this.RadioButtonConditional.TabIndex = 2;
            this.RadioButtonConditional.TabStop = true;
            this.RadioButtonConditional.Text = "Data Conditional Notification";
            this.RadioButtonConditional.UseVisualStyleBackColor = true;
            // 
            // RadioButtonNewDataAvailable
            // 
            this.RadioButtonNewDataAvailable.AutoSize = true;
            this.RadioButtonNewDataAvailable.Location = new System.Drawing.Point(34, 69);
            this.RadioButtonNewDataAvailable.Name = "RadioButtonNewDataAvailable";
            this.RadioButtonNewDataAvailable.Size = new System.Drawing.Size(194, 18);
            this.RadioButtonNewDataAvailable.TabIndex = 0;
            this.RadioButtonNewDataAvailable.Text = "New Data Available Notification";
            this.RadioButtonNewDataAvailable.UseVisualStyleBackColor = true;
            // 
            // PanelChannelAddDel
            // 
            this.PanelChannelAddDel.Controls.Add(this.ButtonOK);
            this.PanelChannelAddDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelChannelAddDel.Location = new System.Drawing.Point(7, 260);
            this.PanelChannelAddDel.Name = "PanelChannelAddDel";
            this.PanelChannelAddDel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.PanelChannelAddDel.Size = new System.Drawing.Size(586, 34);
            this.PanelChannelAddDel.TabIndex = 29;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonOK.Image = global::ClassLibraryNotification.Properties.Resources.DataContainer_MoveNextHS;
            this.ButtonOK.Location = new System.Drawing.Point(454, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(132, 29);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "Next";
            this.ButtonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // LabelHeadUp
            // 
            this.LabelHeadUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelHeadUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelHeadUp.Location = new System.Drawing.Point(7, 3);
            this.LabelHeadUp.Name = "LabelHeadUp";
            this.LabelHeadUp.Size = new System.Drawing.Size(586, 65);
            this.LabelHeadUp.TabIndex = 31;
            this.LabelHeadUp.Text = "Select a Notification Event Type Below. Press the Next button to continue configu" +
    "ration a notification.";
            this.LabelHeadUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmAskRuleType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(600, 297);
            this.Controls.Add(this.GroupBoxInfo);
            this.Controls.Add(this.LabelHeadUp);
            this.Controls.Add(this.PanelChannelAddDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAskRuleType";
            this.Padding = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notification Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_FormClosing);
            this.Shown += new System.EventHandler(this.Frm_Shown);
            this.GroupBoxInfo.ResumeLayout(false);
            this.GroupBoxInfo.PerformLayout();
            this.PanelChannelAddDel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
