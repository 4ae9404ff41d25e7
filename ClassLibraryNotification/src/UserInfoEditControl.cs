/*
 * Edits one user's contact record and moves it between the on-screen fields and a
 * UserInfoDataControl. Set fills the fields from a record, or clears them when given null, with
 * the change handlers detached; Get copies the field text back into a given or new record. Once
 * Set has run, edits raise OnDataChanged, or OnUserNameChanged for the name box. Editing the SMS
 * phone re-derives the SMS e-mail from the selected provider. The Test buttons queue messages
 * through MessageCenter, and the e-mail box's list is shown by resizing it to a height derived
 * from PresetDropDownCount and from the items loaded by SetUserInfoSet.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;

namespace ClassLibraryNotification
{
	#region UserName Edit Control
	
	[ToolboxItem(true)]
	public partial class UserInfoEditControl : ClassLibraryBase.UserControlBase
	{
		/// <summary>
		/// InitializeComponent must run first so the group boxes exist before the visibility setter
		/// below touches GroupBoxTwitter.
		/// </summary>
		public UserInfoEditControl()
		{
			InitializeComponent();

            // To Hide The TWITTER Functions, we disable the visibility of GroupBoxTwitter.
            GroupTwitterVisible = false;
		}

        /// <summary>
        /// The group properties only pass through to the group boxes, so a hidden group keeps its
        /// values and Get still reads them; because the groups are docked to the top, hiding one
        /// lets the groups below it move up.
        /// </summary>
        public bool GroupPersonalInfoVisible
        {
            get { return GroupBoxPersonalInfo.Visible; }
            set { GroupBoxPersonalInfo.Visible = value; }
        }

        public string GroupPersonalInfoText
        {
            get { return GroupBoxPersonalInfo.Text; }
            set { GroupBoxPersonalInfo.Text = value; }
        }

        public bool GroupEmailVisible
        {
            get { return GroupBoxEmail.Visible; }
            set { GroupBoxEmail.Visible = value; }
        }

        public string GroupEmailText
        {
            get { return GroupBoxEmail.Text; }
            set { GroupBoxEmail.Text = value; }
        }

        public bool GroupSmsVisible
        {
            get { return GroupBoxSMS.Visible; }
            set { GroupBoxSMS.Visible = value; }
        }

        public string GroupSmsText
        {
            get { return GroupBoxSMS.Text; }
            set { GroupBoxSMS.Text = value; }
        }

        public bool GroupTwitterVisible
        {
            get { return GroupBoxTwitter.Visible; }
            set { GroupBoxTwitter.Visible = value; }
        }

        public string GroupTwitterText
        {
            get { return GroupBoxTwitter.Text; }
            set { GroupBoxTwitter.Text = value; }
        }

        /// <summary>
        /// LabelID shows the record's ID as written by Set, or is blank after Set(null).
        /// </summary>
        public bool IdVisible
        {
            get { return LabelID.Visible; }
            set { LabelID.Visible = value; }
        }

        /// <summary>
        /// The getter reports the name box's ReadOnly flag, while the setter passes the inverted
        /// value to AccessoryLibrary.ChangeControlEnabledState for six inputs and sets the Create
        /// Key button directly; the three Test buttons are not touched.
        /// </summary>
        public bool ReadOnly
        {
            get { return MaskedTextBoxUserName.ReadOnly; }
            set
            {
                AccessoryLibrary.ChangeControlEnabledState(MaskedTextBoxUserName, !value);
                AccessoryLibrary.ChangeControlEnabledState(ComboBoxEmailAddress, !value);
                AccessoryLibrary.ChangeControlEnabledState(MaskedTextBoxSmsEmail, !value);
                AccessoryLibrary.ChangeControlEnabledState(MaskedTextBoxSmsPhone, !value);
                AccessoryLibrary.ChangeControlEnabledState(MaskedTextBoxAuxPhone, !value);
                AccessoryLibrary.ChangeControlEnabledState(ComboBoxSmsProviderType, !value);
                ButtonCreateUserKey.Enabled = !value;
            }
        }
        /// <summary>
        /// All TextChanged handlers and the provider handler are removed while fields are filled,
        /// so loading a record raises neither OnDataChanged nor OnUserNameChanged; they are
        /// re-added at the end. The e-mail box and the two Twitter boxes get their TextChanged
        /// handler only here or in SetUserInfoSet, because InitializeComponent does not attach one
        /// to them.
        /// </summary>
        public void Set(ClassLibraryGenericDataBase.UserInfoDataControl UserInfoCtrl)
        {
            MaskedTextBoxUserName.TextChanged -= new EventHandler(Ctrl_TextChanged);
            ComboBoxEmailAddress.TextChanged -= new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxSmsEmail.TextChanged -= new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxSmsPhone.TextChanged -= new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxAuxPhone.TextChanged -= new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxTwitterToken.TextChanged -= new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxTwitterSecret.TextChanged -= new EventHandler(Ctrl_TextChanged);

            ComboBoxSmsProviderType.SelectedIndexChanged -= new EventHandler(ComboBoxSmsProviderType_SelectedIndexChanged);

            // The provider list is copied into the combo box only on the first call, so combo
            // indices match ProviderList indices, which the matching loop below relies on.
            if (ComboBoxSmsProviderType.Items.Count == 0)
            {
                for (int i = 0; i < ClassLibraryGenericDataBase.SmsProviderDataControl.ProviderList.Count; i++)
                {
                    ComboBoxSmsProviderType.Items.Add(ClassLibraryGenericDataBase.SmsProviderDataControl.ProviderList[i]);
                }
            }

            if (UserInfoCtrl == null)
            {
                LabelID.Text = string.Empty;
                MaskedTextBoxUserName.Text = string.Empty;
                MaskedTextBoxAuxPhone.Text = string.Empty;
                ComboBoxEmailAddress.Text = string.Empty;
                MaskedTextBoxSmsPhone.Text = string.Empty;
                MaskedTextBoxSmsEmail.Text = string.Empty;
                // Index 0 is the fallback provider, so this needs ProviderList to hold at least
                // one entry.
                ComboBoxSmsProviderType.SelectedIndex = 0;
                MaskedTextBoxTwitterToken.Text = string.Empty;
                MaskedTextBoxTwitterSecret.Text = string.Empty;
                // The status label is shown whenever no usable key is present.
                LabelTwitterStatus.Visible = true;
            }
            else
            {
                LabelID.Text = UserInfoCtrl.ID.ToString();
                MaskedTextBoxUserName.Text = UserInfoCtrl.UserName;
                MaskedTextBoxAuxPhone.Text = UserInfoCtrl.AuxPhone;
                ComboBoxEmailAddress.Text = UserInfoCtrl.EmailAddress;
                MaskedTextBoxSmsPhone.Text = UserInfoCtrl.SmsPhone;
                MaskedTextBoxSmsEmail.Text = UserInfoCtrl.SmsEmail;
                MaskedTextBoxTwitterToken.Text = UserInfoCtrl.TwitterToken;
                MaskedTextBoxTwitterSecret.Text = UserInfoCtrl.TwitterSecret;

                // Shown if either value is null, empty or whitespace; for example a token "abc"
                // with an empty secret still shows the label.
                LabelTwitterStatus.Visible = string.IsNullOrWhiteSpace(UserInfoCtrl.TwitterToken) ||
                                             string.IsNullOrWhiteSpace(UserInfoCtrl.TwitterSecret);

                // The first provider whose Company equals the stored SmsProviderID is selected;
                // with no match, provider 0 is used. Get writes back the combo's displayed text,
                // so a record keeps its provider across Set and Get only while that text equals
                // Company.
                bool providerSet = false;
                for (int i = 0; i < ClassLibraryGenericDataBase.SmsProviderDataControl.ProviderList.Count; i++)
                {
                    if (ClassLibraryGenericDataBase.SmsProviderDataControl.ProviderList[i].Company == UserInfoCtrl.SmsProviderID)
                    {
                        ComboBoxSmsProviderType.SelectedIndex = i;
                        providerSet = true;
                        break;
                    }
                }
                if (!providerSet)
                {
                    ComboBoxSmsProviderType.SelectedIndex = 0;
                }
            }

            // Runs while handlers are still detached, so for a non-custom provider the loaded
            // SmsEmail is replaced by the one computed from the phone without raising
            // OnDataChanged.
            UpdateGUI();

            MaskedTextBoxUserName.TextChanged += new EventHandler(Ctrl_TextChanged);
            ComboBoxEmailAddress.TextChanged += new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxSmsEmail.TextChanged += new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxSmsPhone.TextChanged += new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxAuxPhone.TextChanged += new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxTwitterToken.TextChanged += new EventHandler(Ctrl_TextChanged);
            MaskedTextBoxTwitterSecret.TextChanged += new EventHandler(Ctrl_TextChanged);

            ComboBoxSmsProviderType.SelectedIndexChanged += new EventHandler(ComboBoxSmsProviderType_SelectedIndexChanged);
        }

        /// <summary>
        /// Writes every field except ID into the record passed in, so an existing record keeps its
        /// ID; when null is passed a new record is made. The same instance is returned.
        /// </summary>
        public ClassLibraryGenericDataBase.UserInfoDataControl Get(ClassLibraryGenericDataBase.UserInfoDataControl UserInfoCtrl)
        {
            if (UserInfoCtrl == null)
            {
                UserInfoCtrl = new UserInfoDataControl();
            }

            UserInfoCtrl.UserName = MaskedTextBoxUserName.Text;
            UserInfoCtrl.AuxPhone = MaskedTextBoxAuxPhone.Text;
            UserInfoCtrl.EmailAddress = ComboBoxEmailAddress.Text;
            UserInfoCtrl.SmsPhone = MaskedTextBoxSmsPhone.Text;
            UserInfoCtrl.SmsProviderID = ComboBoxSmsProviderType.Text;
            UserInfoCtrl.SmsEmail = MaskedTextBoxSmsEmail.Text;
            UserInfoCtrl.TwitterToken = MaskedTextBoxTwitterToken.Text;
            UserInfoCtrl.TwitterSecret = MaskedTextBoxTwitterSecret.Text;

            return UserInfoCtrl;
        }

        /// <summary>
        /// These getters read the live control text, not a stored record, so they reflect unsaved
        /// edits.
        /// </summary>
        public string UserName
        {
            get { return MaskedTextBoxUserName.Text; }
        }

        public string EmailAddress
        {
            get { return ComboBoxEmailAddress.Text; }
        }

        public string SmsEmail
        {
            get { return MaskedTextBoxSmsEmail.Text; }
        }

        public string TwitterToken
        {
            get { return MaskedTextBoxTwitterToken.Text; }
        }

        public string TwitterSecret
        {
            get { return MaskedTextBoxTwitterSecret.Text; }
        }

        /// <summary>
        /// Both events are raised with this control as sender and empty EventArgs.
        /// </summary>
        public event EventHandler OnUserNameChanged = null;
        public event EventHandler OnDataChanged = null;

        /// <summary>
        /// A name edit raises only OnUserNameChanged and returns. An SMS phone edit first runs the
        /// provider handler, which recomputes the SMS e-mail and raises OnDataChanged, then falls
        /// through and raises it again; the recomputed SMS e-mail can raise it once more through
        /// its own TextChanged.
        /// </summary>
        private void Ctrl_TextChanged(object sender, EventArgs e)
        {
            if (MaskedTextBoxUserName.Equals(sender))
            {
                if (OnUserNameChanged != null)
                {
                    OnUserNameChanged(this, new EventArgs());
                }
                return;
            }
            else if (MaskedTextBoxSmsPhone.Equals(sender))
            {
                //Update SMS Address
                ComboBoxSmsProviderType_SelectedIndexChanged(ComboBoxSmsProviderType, new EventArgs());
            }
            if (OnDataChanged != null)
            {
                OnDataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// With no provider selected the SMS e-mail box is left editable and the description
        /// cleared. A provider whose Company is "Custom" lets the user type the SMS address; any
        /// other provider derives it from the phone number and locks the box.
        /// </summary>
        private void UpdateGUI()
        {
            if (ComboBoxSmsProviderType.SelectedItem != null)
            {
                ClassLibraryGenericDataBase.SmsProviderCmp provider = ComboBoxSmsProviderType.SelectedItem as ClassLibraryGenericDataBase.SmsProviderCmp;

                if (provider.Company == "Custom")
                {
                    MaskedTextBoxSmsEmail.Enabled = true;
                }
                else
                {
                    MaskedTextBoxSmsEmail.Text = provider.GetSmsEmail(MaskedTextBoxSmsPhone.Text); //Always response to OnTextChanged event
                    MaskedTextBoxSmsEmail.Enabled = false;
                }
                LabelDescription.Text = provider.Description;
            }
            else
            {
                MaskedTextBoxSmsEmail.Enabled = true;
                LabelDescription.Text = string.Empty;
            }
        }

        /// <summary>
        /// Used both by the combo box and, directly, by Ctrl_TextChanged when the SMS phone
        /// changes.
        /// </summary>
        private void ComboBoxSmsProviderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGUI();

            if (OnDataChanged != null)
            {
                OnDataChanged(this, new EventArgs());
            }
        }

        private void ButtonCreateUserKey_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Nothing is queued unless MessageCenter.CheckSmtp returns OK and the user confirms.
        /// </summary>
        private void ButtonTestMail_Click(object sender, EventArgs e)
        {
            if (MessageCenter.CheckSmtp() == DialogResult.OK)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("A test email will be sent to this recipient");
                sb.AppendLine("via the SMTP Server being setup");

                DialogResult drt = MessageBox.Show(sb.ToString(), "Test Email", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (drt == DialogResult.OK)
                {
                    ClassLibraryGenericDevice.MessageJobControl mJob = new ClassLibraryGenericDevice.MessageJobControl(string.Empty, "Test Mail", MessageJobType.Email);

                    // The box may hold several addresses separated by commas or semicolons;
                    // "a@x,,b@x" gives two recipients, while "a@x; b@x" keeps the leading space on
                    // the second. An empty box still queues a job with no recipients.
                    string[] emails = this.ComboBoxEmailAddress.Text.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var email in emails)
                    {
                        // Each address gets its own temporary record carrying the current name,
                        // which is then wrapped as a To recipient.
                        ClassLibraryGenericDataBase.UserInfoDataControl uInfo = new ClassLibraryGenericDataBase.UserInfoDataControl();
                        uInfo.UserName = this.MaskedTextBoxUserName.Text;
                        uInfo.EmailAddress = email;

                        mJob.MailRecipientList.ListTO.Add(new EmailMessageJobRecipient(uInfo));
                    }

                    mJob.MessageToGo.Subject = string.Format("Test - {0}", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                    mJob.MessageToGo.MsgBody = "This is a test email";

                    MessageCenter.AddQueue(mJob);
                }
            }
        }

        /// <summary>
        /// Follows the e-mail test but sends to the SMS e-mail address, derived or typed, and names
        /// the phone number in the body.
        /// </summary>
        private void ButtonTestSms_Click(object sender, EventArgs e)
        {
            if (MessageCenter.CheckSmtp() == DialogResult.OK)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("A test SMS will be sent to this recipient");
                sb.AppendLine("via the SMTP Server being setup");

                DialogResult drt = MessageBox.Show(sb.ToString(), "Test Email", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (drt == DialogResult.OK)
                {
                    ClassLibraryGenericDevice.MessageJobControl mJob = new ClassLibraryGenericDevice.MessageJobControl(string.Empty, "Test SMS", MessageJobType.SMS);

                    string[] emails = this.MaskedTextBoxSmsEmail.Text.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var email in emails)
                    {
                        ClassLibraryGenericDataBase.UserInfoDataControl uInfo = new ClassLibraryGenericDataBase.UserInfoDataControl();
                        uInfo.UserName = this.MaskedTextBoxUserName.Text;
                        uInfo.SmsEmail = email;

                        mJob.SmsRecipientList.ListTO.Add(new SmsMessageJobRecipient(uInfo));
                    }

                    mJob.MessageToGo.Subject = string.Format("Test - {0}", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                    mJob.MessageToGo.MsgBody = string.Format("This is a test Sms To {0}", MaskedTextBoxSmsPhone.Text);

                    MessageCenter.AddQueue(mJob);
                }
            }
        }

        /// <summary>
        /// Unlike the e-mail and SMS tests, this one does no SMTP check before asking the user.
        /// </summary>
        private void ButtonTestTwitter_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("A test Message will be tweeted to this recipient");

            DialogResult drt = MessageBox.Show(sb.ToString(), "Test Twitter", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (drt == DialogResult.OK)
            {
                // The nested initializers assign into the TwitterRecipient and MessageToGo objects
                // the job already holds rather than creating new ones; the consumer key and secret
                // come from TwitterInfo, the token pair from the two read-only boxes.
                MessageCenter.AddQueue(
                    new ClassLibraryGenericDevice.MessageJobControl(string.Empty, "Test Twitter", MessageJobType.Twitter)
                    {
                        TwitterRecipient =
                        {
                            RecipientName = this.MaskedTextBoxUserName.Text,
                            ConsumerKey = TwitterInfo.ConsumerKey,
                            ConsumerSecret = TwitterInfo.ConsumerSecret,
                            Token = this.MaskedTextBoxTwitterToken.Text,
                            TokenSecret = this.MaskedTextBoxTwitterSecret.Text
                        },
                        MessageToGo =
                        {
                            Subject = string.Format("Test - {0}", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")),
                            MsgBody = string.Format("{0} - This is a test Tweet From User SetUp", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))
                        }
                    }
                );
            }
        }
        #endregion

        /// <summary>
        /// Collapsed height of the e-mail box and the height allowed per list row when sizing the
        /// drop-down.
        /// </summary>
        private const int EditBoxHeight = 20;
    /** Auto Drop Down for ComboBoxEmailAddress
	 * http://www.codeproject.com/KB/cs/AutoCompleteComboBox.aspx?display=Print
     * 
     * Start of AutoDropDown
     */
        //Default ComboBox Height;
        private int DropDownHeight = EditBoxHeight;
        //Default Max Drop Down Items
        private int DropDownCount = 0;
        /// <summary>
        /// Backing field for PresetDropDownCount; DropDownCount above is the row count actually
        /// used, capped by the items loaded.
        /// </summary>
        private int _PresetDropDownCount = 0;
        /// <summary>
        /// Adds nothing beyond the base class behaviour.
        /// </summary>
        public override void SyncControlColor()
        {
            base.SyncControlColor();
        }

        /// <summary>
        /// One row for the edit area plus one per visible item; for example a count of 5 gives 6 ×
        /// 20 = 120.
        /// </summary>
        private void AdjustDropDownHeight()
        {
            DropDownHeight = (DropDownCount + 1) * EditBoxHeight;
        }

        /// <summary>
        /// Setting this resets the visible rows and sizes the e-mail group to the list height plus
        /// 33; 5 gives 120 + 33 = 153. A value of 0 gives 20 + 33 = 53 and turns off all resizing
        /// in the e-mail box handlers below.
        /// </summary>
        public int PresetDropDownCount
        {
            get { return _PresetDropDownCount; }
            set
            {
                _PresetDropDownCount = value;
                DropDownCount = value;
                AdjustDropDownHeight();
                GroupBoxEmail.Height = DropDownHeight + 33;
            }
        }

        /// <summary>
        /// Rebuilds the e-mail list from the set in reverse order, skipping blank addresses;
        /// duplicates are kept. The handler is removed while the items change so that rebuilding
        /// does not raise OnDataChanged.
        /// </summary>
        public void SetUserInfoSet(ClassLibraryGenericDataBase.UserInfoDataList UserInfoSet)
        {
            ComboBoxEmailAddress.TextChanged -= new EventHandler(Ctrl_TextChanged);
            ComboBoxEmailAddress.Items.Clear();

            if (UserInfoSet != null)
            {
                for (int i = UserInfoSet.Count - 1; i >= 0; i--)
                {
                    if (!string.IsNullOrWhiteSpace(UserInfoSet[i].EmailAddress))
                    {
                        ComboBoxEmailAddress.Items.Add(UserInfoSet[i].EmailAddress);
                    }
                }
            }
            // The drop-down shows at most the preset count; 3 items with a preset of 5 gives 3
            // rows, so 80 pixels. The group box height set by PresetDropDownCount is not changed
            // here.
            DropDownCount = Math.Min(ComboBoxEmailAddress.Items.Count, PresetDropDownCount);

            AdjustDropDownHeight();
            ComboBoxEmailAddress.TextChanged += new EventHandler(Ctrl_TextChanged);
        }

        /// <summary>
        /// The box uses the Simple style, whose list shows inside the control's own height, so
        /// Return or Escape collapses it to one row and any other key grows it to show the matches.
        /// </summary>
        private void ComboBoxEmailAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (PresetDropDownCount > 0)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                    case Keys.Escape:
                        ComboBoxEmailAddress.Height = EditBoxHeight; //one item height.
                        break;
                    default:
                        ComboBoxEmailAddress.Height = DropDownHeight; //to enable drop down
                        break;
                }
            }
        }

        /// <summary>
        /// Collapses the list when focus moves away.
        /// </summary>
        private void ComboBoxEmailAddress_Leave(object sender, EventArgs e)
        {
            //ComboBoxEmailAddress.DropDownHeight is a preset height, can not get it back.
            if (PresetDropDownCount > 0)
            {
                ComboBoxEmailAddress.Height = EditBoxHeight; //one item height.
            }
        }

        /// <summary>
        /// Collapses the list once an entry has been picked.
        /// </summary>
        private void ComboBoxEmailAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PresetDropDownCount > 0)
            {
                ComboBoxEmailAddress.Height = EditBoxHeight; //one item height.
            }
        }

        /// <summary>
        /// Each click toggles between the collapsed height and the full list height.
        /// </summary>
        private void ComboBoxEmailAddress_Click(object sender, EventArgs e)
        {
            if (PresetDropDownCount > 0)
            {
                if (ComboBoxEmailAddress.Height == EditBoxHeight)
                {
                    ComboBoxEmailAddress.Height = DropDownHeight;
                }
                else
                {
                    ComboBoxEmailAddress.Height = EditBoxHeight; //one item height.
                }
            }
        }
        /* End of AutoDropDown
        */

        private void LabelEmailAddress_Click(object sender, EventArgs e)
        {

        }
	}
}
