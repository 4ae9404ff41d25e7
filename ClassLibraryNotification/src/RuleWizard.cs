/*
 * Drives a notification-rule wizard as a loop over WizardState, showing one modal dialog per state
 * and moving on by its DialogResult: OK advances, Retry goes back and Cancel aborts. The path runs
 * from the rule type to a condition page, a new-data message page or the dialog-less failure step,
 * then to the send type and an email, SMS or Twitter recipient page. At the end it builds a
 * message action on the chosen rule object. The recipient is matched against UserInfoSet or added
 * to it, and a static field keeps it so the next run starts with it.
 */
namespace ClassLibraryNotification {
    using ClassLibraryBase;
    using ClassLibraryCloudProcessors;
    using ClassLibraryGenericDataBase;
    using System;
    using System.Text;
    using System.Windows.Forms;

    public class RuleWizard {
        /// <summary>
        /// Set only when the condition page returns OK; other rule types leave it as it was.
        /// </summary>
        public ChannelProcessor SelectedChannelProcessor;
        /// <summary>
        /// Starting value only. It is overwritten when the rule-type page returns OK, and the
        /// Finished step reads it to pick which rule receives the action.
        /// </summary>
        public FrmAskRuleType.RuleType RuleType = FrmAskRuleType.RuleType.NewDataAvailable;
        /// <summary>
        /// Rule object for Conditional rules; it prefills the condition page and is replaced by
        /// that page's result on OK.
        /// </summary>
        public ChnlMsgRuleDataControl ChnlMsgRuleDataCtrl = new ChnlMsgRuleDataControl(string.Empty, -1L, true, 0.0, "", "", "");
        /// <summary>
        /// Rule object shared by the new-data and retrieve-failed rule types; the wizard rewrites
        /// its ConditionID and message before use.
        /// </summary>
        public StnMsgRuleDataControl StnMsgRuleDataCtrl = new StnMsgRuleDataControl(-1L, true, "", "");
        /// <summary>
        /// Static, so the last finished recipient is shared by every RuleWizard and survives
        /// between Execute calls. PushUserInfo writes it and PopUserInfo reads it.
        /// </summary>
        private static UserInfoDataControl SavedUserCtrl;
        /// <summary>
        /// Recipient being edited; it may be null at the start of a run when PopUserInfo discards
        /// the saved one.
        /// </summary>
        private UserInfoDataControl UserCtrl;

        public ChannelProcessorSet ChannelSet {
            get;
            set;
        }

        public UserInfoDataList UserInfoSet {
            get;
            set;
        }

        /// <summary>
        /// Returns true only when the loop passes through Finished and an action is added; a
        /// Cancelled exit returns false. Each dialog is created once, reused for every visit to its
        /// state, and disposed after the loop.
        /// </summary>
        public bool Execute(bool ShowRecipient) {
            bool ruleAdded = false;
            // Must run before any dialog so the recipient pages start from the saved recipient. It
            // reads UserInfoSet, which therefore must already be set.
            this.PopUserInfo();
            FrmAskRuleType ruleTypeForm = new FrmAskRuleType();
            FrmAskSendType sendTypeForm = new FrmAskSendType();
            FrmAskConditional conditional = new FrmAskConditional {
                ChannelSet = this.ChannelSet
            };
            FrmAskNewData newData = new FrmAskNewData();
            // The new-data page asks for a channel through this event, and the handler answers by
            // filling in the event argument.
            newData.OnSelectChannel += new EventHandler<EventChannelProcessor>(this.FrmNewData_OnSelectChannel);
            FrmAskMail mail = new FrmAskMail();
            FrmAskSms sms = new FrmAskSms();
            FrmAskTwitter twitter = new FrmAskTwitter {
                UserInfoSet = this.UserInfoSet
            };
            // Edits made in the Twitter page's user editor are passed on to this class's
            // OnUserInfoChanged subscribers.
            twitter.OnUserInfoChanged += new EventHandler(this.FrmTwitter_OnUserInfoChanged);
            // One action per run. NotifyType stays None until a recipient page returns OK, and the
            // Finished step fills in the user and parent IDs.
            MsgActionDataControl msgAction = new MsgActionDataControl(0L, -1L, 0L, MsgActionDataControl.MsgNotifyType.None);
            WizardState state = WizardState.AddNewRule;
            // firstState is where Back leads from the condition and new-data pages. ruleState is
            // where Back leads from the send-type page, and whichever rule step last led there
            // updates it.
            WizardState firstState = WizardState.AddNewRule;
            WizardState ruleState = WizardState.AskConditional;
            // Relies on enum order: Done and Cancelled come after every working state, so either
            // one ends the loop.
            while (state < WizardState.Done) {
                switch (state) {
                    case WizardState.AddNewRule: {
                            DialogResult result = ruleTypeForm.ShowDialog();
                            // A result other than OK or Cancel leaves the state unchanged, so the
                            // rule-type dialog is shown again.
                            if (result != DialogResult.OK) {
                                if (result == DialogResult.Cancel) {
                                    state = WizardState.Cancelled;
                                }
                            } else {
                                this.RuleType = ruleTypeForm.SelectedRuleType;
                                // A rule type not listed here also leaves the state at AddNewRule
                                // and shows the dialog again.
                                switch (this.RuleType) {
                                    case FrmAskRuleType.RuleType.Conditional:
                                        state = WizardState.AskConditional;
                                        break;

                                    case FrmAskRuleType.RuleType.NewDataAvailable:
                                        state = WizardState.AskNewDataMessage;
                                        break;

                                    case FrmAskRuleType.RuleType.StnRetrieveFailed:
                                        state = WizardState.AskFailedMessage;
                                        break;
                                }
                            }
                            break;
                        }
                    case WizardState.AskConditional: {
                            conditional.DataCtrl = this.ChnlMsgRuleDataCtrl;
                            DialogResult result = conditional.ShowDialog();
                            switch (result) {
                                case DialogResult.OK:
                                    // Back from the send-type page will return to this condition
                                    // page.
                                    ruleState = WizardState.AskConditional;
                                    this.ChnlMsgRuleDataCtrl = conditional.DataCtrl;
                                    this.SelectedChannelProcessor = conditional.SelectedChannelProcessor;
                                    state = WizardState.AskSendType;
                                    break;

                                case DialogResult.Cancel:
                                    state = WizardState.Cancelled;
                                    break;

                                case DialogResult.Retry:
                                    state = firstState;
                                    break;
                            }
                            break;
                        }
                    case WizardState.AskFailedMessage:
                        // This rule type has no page of its own, so Back from the send-type page
                        // goes to the rule-type page. Any message left from an earlier pass is
                        // cleared.
                        ruleState = WizardState.AddNewRule;
                        this.StnMsgRuleDataCtrl.ConditionID = StnMsgRuleDataControl.ConditionType.StnRetrieveFailed;
                        this.StnMsgRuleDataCtrl.FormattedMessage = string.Empty;
                        state = WizardState.AskSendType;
                        break;

                    case WizardState.AskNewDataMessage:
                        this.StnMsgRuleDataCtrl.ConditionID = StnMsgRuleDataControl.ConditionType.NewStnData;
                        // Filling in the default before showing the page prefills it; a message
                        // already entered is kept.
                        if (string.IsNullOrWhiteSpace(this.StnMsgRuleDataCtrl.FormattedMessage)) {
                            this.StnMsgRuleDataCtrl.FormattedMessage = StnMsgRuleDataControl.DefaultFormattedMessageForNewDataAvailable;
                        }
                        newData.DataCtrl = this.StnMsgRuleDataCtrl;
                        switch (newData.ShowDialog()) {
                            case DialogResult.OK:
                                ruleState = WizardState.AskNewDataMessage;
                                this.StnMsgRuleDataCtrl = newData.DataCtrl;
                                // ConditionID and the default message are applied again to the
                                // object the page returned, so a blank message still ends up with
                                // the default.
                                this.StnMsgRuleDataCtrl.ConditionID = StnMsgRuleDataControl.ConditionType.NewStnData;
                                if (string.IsNullOrWhiteSpace(this.StnMsgRuleDataCtrl.FormattedMessage)) {
                                    this.StnMsgRuleDataCtrl.FormattedMessage = StnMsgRuleDataControl.DefaultFormattedMessageForNewDataAvailable;
                                }
                                state = WizardState.AskSendType;
                                break;

                            case DialogResult.Cancel:
                                state = WizardState.Cancelled;
                                break;

                            case DialogResult.Retry:
                                state = firstState;
                                break;
                        }
                        break;

                    case WizardState.AskSendType:
                        // Back returns to the rule step recorded in ruleState: the condition page
                        // for a Conditional rule, or the rule-type page for a retrieve-failed
                        // rule.
                        switch (sendTypeForm.ShowDialog()) {
                            case DialogResult.Cancel:
                                state = WizardState.Cancelled;
                                break;

                            case DialogResult.Retry:
                                state = ruleState;
                                break;

                            case DialogResult.OK:
                                switch (sendTypeForm.SelectedSendType) {
                                    case FrmAskSendType.SendType.Email:
                                        // Email and SMS both need SMTP settings. Cancelling the
                                        // SMTP setup keeps the state at AskSendType, so the
                                        // send-type page shows again. Twitter needs no SMTP check.
                                        if (this.CheckSmtp() != DialogResult.Cancel) {
                                            state = WizardState.AskMail;
                                        } else {
                                            state = WizardState.AskSendType;
                                        }
                                        break;

                                    case FrmAskSendType.SendType.Sms:
                                        if (this.CheckSmtp() != DialogResult.Cancel) {
                                            state = WizardState.AskSms;
                                        } else {
                                            state = WizardState.AskSendType;
                                        }
                                        break;

                                    case FrmAskSendType.SendType.Twitter:
                                        state = WizardState.AskTwitter;
                                        break;
                                }
                                break;
                        }
                        break;

                    case WizardState.AskMail: {
                            // The page is prefilled with the current recipient. Back from here
                            // returns to the send-type page, not to the rule page.
                            mail.SetUserInfoSet(this.UserInfoSet, this.UserCtrl);
                            DialogResult result = mail.ShowDialog();
                            switch (result) {
                                case DialogResult.Cancel:
                                    state = WizardState.Cancelled;
                                    break;

                                case DialogResult.Retry:
                                    state = WizardState.AskSendType;
                                    break;

                                case DialogResult.OK:
                                    this.UserCtrl = mail.GetUserCtrl();
                                    msgAction.NotifyType = MsgActionDataControl.MsgNotifyType.Email;
                                    state = WizardState.Finished;
                                    break;
                            }
                            break;
                        }
                    case WizardState.AskSms: {
                            sms.SetUserInfoSet(this.UserInfoSet, this.UserCtrl);
                            DialogResult result = sms.ShowDialog();
                            switch (result) {
                                case DialogResult.Cancel:
                                    state = WizardState.Cancelled;
                                    break;

                                case DialogResult.Retry:
                                    state = WizardState.AskSendType;
                                    break;

                                case DialogResult.OK:
                                    this.UserCtrl = sms.GetUserCtrl();
                                    msgAction.NotifyType = MsgActionDataControl.MsgNotifyType.Sms;
                                    state = WizardState.Finished;
                                    break;
                            }
                            break;
                        }
                    case WizardState.AskTwitter: {
                            // Assigning UserCtrl reloads the page's editor and re-checks its
                            // Finish button before the dialog opens.
                            twitter.UserCtrl = this.UserCtrl;
                            DialogResult result = twitter.ShowDialog();
                            switch (result) {
                                case DialogResult.Cancel:
                                    state = WizardState.Cancelled;
                                    break;

                                case DialogResult.Retry:
                                    state = WizardState.AskSendType;
                                    break;

                                case DialogResult.OK:
                                    this.UserCtrl = twitter.UserCtrl;
                                    msgAction.NotifyType = MsgActionDataControl.MsgNotifyType.Twitter;
                                    state = WizardState.Finished;
                                    break;
                            }
                            break;
                        }
                    // The matching Check method runs first and may swap UserCtrl for an existing
                    // list entry. Pushing after it means the saved recipient is the one held in
                    // UserInfoSet, which PopUserInfo needs on the next run.
                    case WizardState.Finished:
                        switch (msgAction.NotifyType) {
                            case MsgActionDataControl.MsgNotifyType.Email:
                                this.CheckEmail();
                                break;

                            case MsgActionDataControl.MsgNotifyType.Sms:
                                this.CheckSMS();
                                break;

                            case MsgActionDataControl.MsgNotifyType.Twitter:
                                this.CheckTwitter();
                                break;
                        }
                        this.PushUserInfo();
                        msgAction.UserID = this.UserCtrl.ID;
                        msgAction.UserCtrl = this.UserCtrl;
                        // Conditional rules get the action on the channel rule, and both station
                        // rule types put it on StnMsgRuleDataCtrl; in each case ParentID is set to
                        // that rule's ID.
                        switch (this.RuleType) {
                            case FrmAskRuleType.RuleType.Conditional:
                                msgAction.ParentID = this.ChnlMsgRuleDataCtrl.ID;
                                this.ChnlMsgRuleDataCtrl.ActionSet.Add(msgAction);
                                break;

                            case FrmAskRuleType.RuleType.NewDataAvailable:
                            case FrmAskRuleType.RuleType.StnRetrieveFailed:
                                msgAction.ParentID = this.StnMsgRuleDataCtrl.ID;
                                this.StnMsgRuleDataCtrl.ActionSet.Add(msgAction);
                                break;
                        }
                        state = WizardState.Done;
                        ruleAdded = true;
                        break;
                }
            }
            // The forms are disposed on both the Done and Cancelled exits.
            ruleTypeForm.Dispose();
            sendTypeForm.Dispose();
            conditional.Dispose();
            newData.Dispose();
            mail.Dispose();
            sms.Dispose();
            twitter.Dispose();
            return ruleAdded;
        }

        public event EventHandler OnUserInfoChanged;

        /// <summary>
        /// Re-raises the event with this wizard as sender, so subscribers see the wizard rather
        /// than the form.
        /// </summary>
        private void FrmTwitter_OnUserInfoChanged(object sender, EventArgs e) {
            if (this.OnUserInfoChanged != null) {
                this.OnUserInfoChanged(this, new EventArgs());
            }
        }

        private void FrmSms_OnUserInfoChanged(object sender, EventArgs e) {
            if (this.OnUserInfoChanged != null) {
                this.OnUserInfoChanged(this, new EventArgs());
            }
        }

        private void FrmMail_OnUserInfoChanged(object sender, EventArgs e) {
            if (this.OnUserInfoChanged != null) {
                this.OnUserInfoChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Answers the new-data page's channel request: e.CP gets the chosen processor when the
        /// selector returns OK, and null on any other result.
        /// </summary>
        private void FrmNewData_OnSelectChannel(object sender, EventChannelProcessor e) {
            FrmChannelSelector selector = new FrmChannelSelector();
            selector.Set(this.ChannelSet);
            if (selector.ShowDialog() == DialogResult.OK) {
                e.CP = selector.SelectedChannelProcessor;
            } else {
                e.CP = null;
            }
            selector.Dispose();
        }

        /// <summary>
        /// Only when no SMTP user name is configured does this explain the requirement and open the
        /// SMTP settings editor, returning that editor's result. Otherwise it returns OK without
        /// showing anything.
        /// </summary>
        private DialogResult CheckSmtp() {
            if (string.IsNullOrWhiteSpace(MessageCenter.SmtpInfo.UserName)) {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("Air Plus requires one G-mail account");
                builder.AppendLine("to send E-mail and Text Message Notification.");
                builder.AppendLine("All E-mail and Text Message will be sent via this G-mail Account");
                builder.AppendLine("Following is to enter your G-mail credentials information");
                MessageBox.Show(builder.ToString(), "G-Mail", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return MessageCenter.EditSmtpSetting();
            }
            return DialogResult.OK;
        }

        private void PushUserInfo() {
            SavedUserCtrl = this.UserCtrl;
        }

        /// <summary>
        /// A saved recipient that is no longer in UserInfoSet, for example after it was removed
        /// from the list, is dropped so it is not offered again. UserCtrl then starts as null.
        /// </summary>
        private UserInfoDataControl PopUserInfo() {
            if (this.UserInfoSet.IndexOf(SavedUserCtrl) < 0) {
                SavedUserCtrl = null;
            }
            this.UserCtrl = SavedUserCtrl;
            return SavedUserCtrl;
        }

        private void CheckEmail() {
            bool found = false;
            foreach (UserInfoDataControl user in this.UserInfoSet) {
                if (string.Compare(user.EmailAddress, this.UserCtrl.EmailAddress, true) == 0) {
                    this.UserCtrl = user;
                    found = true;
                    break;
                }
            }
            if (!found) {
                this.UserCtrl.UserName = this.UserCtrl.EmailAddress;
                this.UserInfoSet.Add(this.UserCtrl);
                if (this.OnUserInfoChanged != null) {
                    this.OnUserInfoChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// A match needs the same SMS provider ID, the same phone by exact comparison, and the same
        /// SMS email ignoring case. A new recipient is named after its phone number.
        /// </summary>
        private void CheckSMS() {
            bool found = false;
            foreach (UserInfoDataControl user in this.UserInfoSet) {
                if ((user.SmsProviderID == this.UserCtrl.SmsProviderID) && (user.SmsPhone == this.UserCtrl.SmsPhone) && (string.Compare(user.SmsEmail, this.UserCtrl.SmsEmail, true) == 0)) {
                    this.UserCtrl = user;
                    found = true;
                    break;
                }
            }
            if (!found) {
                this.UserCtrl.UserName = this.UserCtrl.SmsPhone;
                this.UserInfoSet.Add(this.UserCtrl);
                if (this.OnUserInfoChanged != null) {
                    this.OnUserInfoChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// A match needs an identical token and secret under exact, case-sensitive comparison.
        /// Every new Twitter-only recipient is named "Twitter", so several can share that name.
        /// </summary>
        private void CheckTwitter() {
            bool found = false;
            foreach (UserInfoDataControl user in this.UserInfoSet) {
                if ((user.TwitterSecret == this.UserCtrl.TwitterSecret) && (user.TwitterToken == this.UserCtrl.TwitterToken)) {
                    this.UserCtrl = user;
                    found = true;
                    break;
                }
            }
            if (!found) {
                this.UserCtrl.UserName = "Twitter";
                this.UserInfoSet.Add(this.UserCtrl);
                if (this.OnUserInfoChanged != null) {
                    this.OnUserInfoChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// New working states must be inserted before Done, since the loop in Execute compares
        /// states by position.
        /// </summary>
        private enum WizardState {
            AddNewRule, AskConditional, AskNewDataMessage, AskFailedMessage, AskSendType, AskMail, AskSms, AskTwitter, Finished, Done, Cancelled
        }
    }
}
