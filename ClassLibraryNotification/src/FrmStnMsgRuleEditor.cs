/*
 * Wraps a StnMsgRuleEditControl in a dialog with OK and Cancel buttons. Set loads one rule and its
 * caption, and Get returns the rule as edited. IsModified records whether the inner control
 * reported a data change or a rule deletion since the form was built. User-info and
 * channel-selection events from the inner control are raised again to the form's own subscribers.
 */
using System;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDevice;
using ClassLibraryGenericDataBase;
using ClassLibraryCloudProcessors;

namespace ClassLibraryNotification
{
	public partial class FrmStnMsgRuleEditor : FormBase
	{
		protected override void OnWindowsColorToneChanged()
		{
			base.OnWindowsColorToneChanged();
			NativeDllImport.SyncColor(this);
		}

        #region Constructor

        public FrmStnMsgRuleEditor()
		{
			InitializeComponent();
			// Starts false, so a dialog closed without edits reports nothing to save; only the two
			// change handlers below set it to true.
			this.IsModified = false;
		}

		#endregion

        #region Public Property

        public UserInfoDataList UserInfoSet
        {
            // The value lives on the inner control only; the form keeps no copy of its own.
            set { RuleEditCtrl.UserInfoSet = value; }
            get { return RuleEditCtrl.UserInfoSet; }
        }

        public void Set(string ItemName, StnMsgRuleDataControl RuleDataCtrl)
        {
            this.Text = "Rule Editor - " + ItemName;
            RuleEditCtrl.Set(RuleDataCtrl);
        }

        public StnMsgRuleDataControl Get()
        {
            return RuleEditCtrl.Get();
        }

        public bool IsModified { private set; get; }

        #endregion

        private void RuleEditCtrl_OnDataChanged(object sender, EventArgs e)
		{
            this.IsModified = true;
            return;
        }

        private void RuleEditCtrl_OnMsgRuleDeleted(object sender, EventArgs e)
        {
            this.IsModified = true;
            return;
        }

        public event EventHandler OnUserInfoChanged;

        private void RuleEditCtrl_OnUserInfoChanged(object sender, EventArgs e)
        {
            // Raised with this form as sender and fresh EventArgs, so subscribers never see the
            // inner control.
            if (this.OnUserInfoChanged != null) this.OnUserInfoChanged(this, new EventArgs());
            return;
        }

        public event EventHandler<EventChannelProcessor> OnSelectChannel;

        private void RuleEditCtrl_OnSelectChannel(object sender, EventChannelProcessor e)
        {
            // Unlike OnUserInfoChanged, the inner control's sender is passed through unchanged.
            if (this.OnSelectChannel != null) this.OnSelectChannel(sender, e);
            return;
        }

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
