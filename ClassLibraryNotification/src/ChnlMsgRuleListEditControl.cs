/*
 * Shows one channel's rules as a stack of ChnlMsgRuleEditControl editors inside PanelRule. Set
 * fills the read-only channel number, name and alias from a ChannelProcessor and builds one editor
 * per rule. Get rebuilds the processor's RuleSet from the editors. The add button appends a new
 * blank rule. Each editor's data-changed, user-info, channel-selection and delete events are
 * re-raised as this control's own events; a delete also removes and disposes that editor.
 * UserInfoSet is pushed into the editors already present and into each one created later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;

namespace ClassLibraryNotification
  {
  [ToolboxItem(true)]
  public class ChnlMsgRuleListEditControl : UserControlBase
    {
    /// <summary>
    /// Held so that every editor created later receives the same user list.
    /// </summary>
    private UserInfoDataList _UserInfoSet;

    private IContainer components;
    private Panel PanelRule;
    private GroupBox GroupBoxChannelInfo;
    private Button ButtonAddNewRule;
    private MaskedTextBox MaskedTextBoxChannelNumber;
    private MaskedTextBox MaskedTextBoxAliasName;
    private Label LabelAliasName;
    private Label LabelChannelNumber;
    private MaskedTextBox MaskedTextBoxChannelName;
    private Label LabelChannelName;

    /// <summary>
    /// Runs the base colour sync first, then the button sync over this control.
    /// </summary>
    public override void SyncControlColor()
      {
      base.SyncControlColor();
      NativeDllImport.SyncButton(this);
      }

    public ChnlMsgRuleListEditControl()
      {
      InitializeComponent();
      }

    public UserInfoDataList UserInfoSet
      {
      get { return _UserInfoSet; }
      set
        {
        _UserInfoSet = value;
        // Only rule editors receive the value; any other child of the panel is skipped.
        foreach (Control childCtrl in PanelRule.Controls)
          {
          if (childCtrl is ChnlMsgRuleEditControl)
            {
            (childCtrl as ChnlMsgRuleEditControl).UserInfoSet = value;
            }
          }
        }
      }

    /// <summary>
    /// Empties the rule panel and the three channel fields; UserInfoSet is left as it was.
    /// </summary>
    public void Clear()
      {
      PanelRule.Controls.Clear();
      MaskedTextBoxChannelNumber.Text = string.Empty;
      MaskedTextBoxChannelName.Text = string.Empty;
      MaskedTextBoxAliasName.Text = string.Empty;
      }

    // Get Methods...
    public ChannelProcessor Get(ChannelProcessor CP)
      {
      // With no processor given, a new one is created with 0. Otherwise its RuleSet is emptied, so
      // it ends up holding only the rules now in the editors.
      if (CP == null)
        {
        CP = new ChannelProcessor(0);
        }
      else
        {
        CP.RuleSet.Clear();
        }
      // Editors are added and then brought to front, so the newest sits at index 0. Adding A, B, C
      // gives Controls [C, B, A]. Walking from the last index down visits A, B, C, which is the
      // order they were added.
      for (int I = PanelRule.Controls.Count; I > 0; I--)
        {
        if ((PanelRule.Controls[I - 1]) is ChnlMsgRuleEditControl)
          {
          ChnlMsgRuleDataControl Rule = (PanelRule.Controls[I - 1] as ChnlMsgRuleEditControl).Get();
          // Each rule's ParentID is overwritten with the processor's table name, whatever the
          // editor held.
          Rule.ParentID = CP.TableName;
          CP.RuleSet.Add(Rule);
          }
        }
      return (CP);
      }

    public void Set(ChannelProcessor CP)
      {
      try
        {
        // Layout is suspended so the panel is not re-laid out once for every editor added.
        PanelRule.SuspendLayout();
        // The old editors are disposed, which also takes them out of the panel.
        while (PanelRule.Controls.Count > 0) PanelRule.Controls[0].Dispose();
        PanelRule.Controls.Clear();
        // A null processor or a failing field read throws here and is reported by ShowException.
        // Any fields or editors already set stay as they are.
        MaskedTextBoxChannelNumber.Text = CP.ChannelNumber.ToString();
        MaskedTextBoxChannelName.Text = CP.ChannelName;
        MaskedTextBoxAliasName.Text = CP.AliasName;
        // Rules are added in RuleSet order. Because Dock Top lays controls out in reverse z-order,
        // the first rule shows at the top.
        foreach (ChnlMsgRuleDataControl DataCtrl in CP.RuleSet)
          {
          AddChnlMsgRuleEditControl(DataCtrl);
          }
        }
      catch (Exception Oops) // Protect access to database fields...
        {
        AccessoryLibrary.ShowException(Oops);
        }
      finally
        {
        PanelRule.ResumeLayout();
        }
      // Called after ResumeLayout so the scroll range reflects the rebuilt panel.
      AdjustFormScrollbars(true);
      }

    // API Calls...
    private void ButtonAddNewRule_Click(object sender, EventArgs e)
      {
      // Builds a rule from fixed starting values; focus moves to the new editor so the user can
      // begin typing in it.
      ChnlMsgRuleDataControl RuleDataCtrl = new ChnlMsgRuleDataControl("New", -1, true, 0.0, string.Empty, string.Empty, string.Empty);
      AddChnlMsgRuleEditControl(RuleDataCtrl).Focus();
      AdjustFormScrollbars(true);
      // Raised here because loading the editor through Set does not raise a change itself.
      if (OnDataChanged != null) OnDataChanged(this, new EventArgs());  // Signal a change in the data...
      }

    /// <summary>
    /// Set runs before the event hooks are attached, so loading a rule never raises the forwarded
    /// events.
    /// </summary>
    private ChnlMsgRuleEditControl AddChnlMsgRuleEditControl(ChnlMsgRuleDataControl DataCtrl)
      {
      ChnlMsgRuleEditControl EditCtrl = new ChnlMsgRuleEditControl();
      EditCtrl.UserInfoSet = UserInfoSet;
      EditCtrl.Set(DataCtrl);
      EditCtrl.OnMsgRuleDeleted += new EventHandler(EditCtrl_OnChnlMsgRuleDeleted);
      EditCtrl.OnDataChanged += new EventHandler(EditCtrl_OnDataChanged);
      EditCtrl.OnUserInfoChanged += new EventHandler(EditCtrl_OnUserInfoChanged);
      EditCtrl.OnSelectChannel += new EventHandler<EventChannelProcessor>(EditCtrl_OnSelectChannel);
      PanelRule.Controls.Add(EditCtrl);
      // Bringing the editor to front before docking it at the top places it below the editors
      // already there.
      EditCtrl.BringToFront();
      EditCtrl.Dock = DockStyle.Top;
      return (EditCtrl);
      }

    // Event handler for OnSelectChannel...
    public event EventHandler<EventChannelProcessor> OnSelectChannel; // This has to do with Rule Actions requesting channel selections...
    /// <summary>
    /// The sending editor and its arguments are passed on unchanged, whereas the other forwarded
    /// events report this control as the sender.
    /// </summary>
    private void EditCtrl_OnSelectChannel(object sender, EventChannelProcessor e)
      {
      if (OnSelectChannel != null) OnSelectChannel(sender, e);
      }

    // Event handler for OnUserInfoChanged...
    public event EventHandler OnUserInfoChanged; // General event for when user's info has changed.
    private void EditCtrl_OnUserInfoChanged(object sender, EventArgs e)
      {
      if (OnUserInfoChanged != null) OnUserInfoChanged(this, new EventArgs());
      }

    // Event handler for OnDataChanged...
    public event EventHandler OnDataChanged; // General event for when data has changed.
    private void EditCtrl_OnDataChanged(object sender, EventArgs e)
      {
      if (OnDataChanged != null) OnDataChanged(this, new EventArgs());
      }

    // Event handler for ChnlMsgRuleEditControl OnMsgRuleDeleted...
    private void EditCtrl_OnChnlMsgRuleDeleted(object sender, EventArgs e)
      {
      // A sender that is not a Control is ignored. A control not found in the panel is not
      // disposed, but the change is still signalled.
      if (sender is Control)
        {
        Control Ctrl = sender as Control;
        if (PanelRule.Controls.IndexOf(Ctrl) >= 0)
          {
          PanelRule.Controls.Remove(Ctrl);
          Ctrl.Dispose();
          }
        if (OnDataChanged != null) OnDataChanged(this, new EventArgs());
        }
      }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
      {
      // Disposes only this class's own components before the base disposal.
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
            this.PanelRule = new System.Windows.Forms.Panel();
            this.GroupBoxChannelInfo = new System.Windows.Forms.GroupBox();
            this.ButtonAddNewRule = new System.Windows.Forms.Button();
            this.MaskedTextBoxChannelNumber = new System.Windows.Forms.MaskedTextBox();
            this.MaskedTextBoxAliasName = new System.Windows.Forms.MaskedTextBox();
            this.LabelAliasName = new System.Windows.Forms.Label();
            this.LabelChannelNumber = new System.Windows.Forms.Label();
            this.MaskedTextBoxChannelName = new System.Windows.Forms.MaskedTextBox();
            this.LabelChannelName = new System.Windows.Forms.Label();
            this.GroupBoxChannelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelRule
            // 
            this.PanelRule.AutoScroll = true;
            this.PanelRule.BackColor = System.Drawing.Color.Transparent;
            this.PanelRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRule.Location = new System.Drawing.Point(0, 84);
            this.PanelRule.Name = "PanelRule";
            this.PanelRule.Padding = new System.Windows.Forms.Padding(3);
            this.PanelRule.Size = new System.Drawing.Size(583, 185);
            this.PanelRule.TabIndex = 28;
            // 
            // GroupBoxChannelInfo
            // 
            this.GroupBoxChannelInfo.BackColor = System.Drawing.Color.Transparent;
            this.GroupBoxChannelInfo.Controls.Add(this.ButtonAddNewRule);
            this.GroupBoxChannelInfo.Controls.Add(this.MaskedTextBoxChannelNumber);
            this.GroupBoxChannelInfo.Controls.Add(this.MaskedTextBoxAliasName);
            this.GroupBoxChannelInfo.Controls.Add(this.LabelAliasName);
            this.GroupBoxChannelInfo.Controls.Add(this.LabelChannelNumber);
            this.GroupBoxChannelInfo.Controls.Add(this.MaskedTextBoxChannelName);
            this.GroupBoxChannelInfo.Controls.Add(this.LabelChannelName);
            this.GroupBoxChannelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxChannelInfo.Location = new System.Drawing.Point(0, 0);
            this.GroupBoxChannelInfo.Name = "GroupBoxChannelInfo";
            this.GroupBoxChannelInfo.Size = new System.Drawing.Size(583, 84);
            this.GroupBoxChannelInfo.TabIndex = 27;
            this.GroupBoxChannelInfo.TabStop = false;
            this.GroupBoxChannelInfo.Text = "Channel";
            // 
            // ButtonAddNewRule
            // 
            this.ButtonAddNewRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddNewRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAddNewRule.Image = global::ClassLibraryNotification.Properties.Resources.DataContainer_NewRecordHS;
            this.ButtonAddNewRule.Location = new System.Drawing.Point(436, 41);
            this.ButtonAddNewRule.Name = "ButtonAddNewRule";
            this.ButtonAddNewRule.Size = new System.Drawing.Size(133, 29);
            this.ButtonAddNewRule.TabIndex = 0;
            this.ButtonAddNewRule.Text = "Add New Rule";
            this.ButtonAddNewRule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonAddNewRule.UseVisualStyleBackColor = true;
            this.ButtonAddNewRule.Click += new System.EventHandler(this.ButtonAddNewRule_Click);
            // 
            // MaskedTextBoxChannelNumber
            // 
            this.MaskedTextBoxChannelNumber.Location = new System.Drawing.Point(19, 45);
            this.MaskedTextBoxChannelNumber.Name = "MaskedTextBoxChannelNumber";
            this.MaskedTextBoxChannelNumber.ReadOnly = true;
            this.MaskedTextBoxChannelNumber.Size = new System.Drawing.Size(69, 22);
            this.MaskedTextBoxChannelNumber.TabIndex = 32;
            this.MaskedTextBoxChannelNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MaskedTextBoxAliasName
            // 
            this.MaskedTextBoxAliasName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxAliasName.Location = new System.Drawing.Point(236, 45);
            this.MaskedTextBoxAliasName.Name = "MaskedTextBoxAliasName";
            this.MaskedTextBoxAliasName.ReadOnly = true;
            this.MaskedTextBoxAliasName.Size = new System.Drawing.Size(193, 22);
            this.MaskedTextBoxAliasName.TabIndex = 30;
            this.MaskedTextBoxAliasName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelAliasName
            // 
            this.LabelAliasName.AutoSize = true;
            this.LabelAliasName.Location = new System.Drawing.Point(232, 25);
            this.LabelAliasName.Name = "LabelAliasName";
            this.LabelAliasName.Size = new System.Drawing.Size(78, 14);
            this.LabelAliasName.TabIndex = 31;
            this.LabelAliasName.Text = "Display Name";
            // 
            // LabelChannelNumber
            // 
            this.LabelChannelNumber.AutoSize = true;
            this.LabelChannelNumber.Location = new System.Drawing.Point(15, 25);
            this.LabelChannelNumber.Name = "LabelChannelNumber";
            this.LabelChannelNumber.Size = new System.Drawing.Size(69, 14);
            this.LabelChannelNumber.TabIndex = 26;
            this.LabelChannelNumber.Text = "Channel No";
            // 
            // MaskedTextBoxChannelName
            // 
            this.MaskedTextBoxChannelName.Location = new System.Drawing.Point(96, 45);
            this.MaskedTextBoxChannelName.Name = "MaskedTextBoxChannelName";
            this.MaskedTextBoxChannelName.ReadOnly = true;
            this.MaskedTextBoxChannelName.Size = new System.Drawing.Size(132, 22);
            this.MaskedTextBoxChannelName.TabIndex = 28;
            this.MaskedTextBoxChannelName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelChannelName
            // 
            this.LabelChannelName.AutoSize = true;
            this.LabelChannelName.Location = new System.Drawing.Point(92, 25);
            this.LabelChannelName.Name = "LabelChannelName";
            this.LabelChannelName.Size = new System.Drawing.Size(85, 14);
            this.LabelChannelName.TabIndex = 29;
            this.LabelChannelName.Text = "Channel Name";
            // 
            // ChnlMsgRuleListEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelRule);
            this.Controls.Add(this.GroupBoxChannelInfo);
            this.Name = "ChnlMsgRuleListEditControl";
            this.Size = new System.Drawing.Size(583, 269);
            this.GroupBoxChannelInfo.ResumeLayout(false);
            this.GroupBoxChannelInfo.PerformLayout();
            this.ResumeLayout(false);

      }
    #endregion
    }
  }
