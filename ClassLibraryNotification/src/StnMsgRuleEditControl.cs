/*
 * Edits one station message rule inside the inherited rule editor, covering only the enabled flag,
 * condition, message and actions. The threshold panel and data-type group stay hidden by the
 * layout. Set loads a StnMsgRuleDataControl with change handlers detached, and Get writes the
 * edits back into that same object. The message group is enabled and shown only when the condition
 * text resolves to the System condition type. This check runs after every load and whenever the
 * condition list changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;

namespace ClassLibraryNotification
  {
  [ToolboxItem(true)]
  public class StnMsgRuleEditControl : MsgRuleEditControl
    {
    private IContainer components;

    #region Constructor(s)...

    public StnMsgRuleEditControl()
      {
      InitializeComponent();
      DesignedHeight = Height;
      }

    #endregion

    #region Set/Get methods..

    // Sets
    private StnMsgRuleDataControl RuleDataCtrl;
    /// <summary>
    /// Only three handlers are detached and reattached, since this editor hooks no threshold or
    /// data-type controls.
    /// </summary>
    public void Set(StnMsgRuleDataControl RuleDataCtrl)
      {
      try
        {
        CheckBoxEnabled.CheckedChanged -= new EventHandler(EditCtrl_ValueChanged);
        ComboBoxCondition.TextChanged -= new EventHandler(EditCtrl_ValueChanged);
        RuleMessageEditCtrl.TextChanged -= new EventHandler(EditCtrl_ValueChanged);
        RuleMessageEditCtrl.MaxLength = StnMsgRuleTableControl.FormattedMessageLength;
        if (ComboBoxCondition.Items.Count == 0)
          {
          // Unlike the channel editor, the pick list here is filled through the Items collection,
          // and only on the first Set.
          StnMsgRuleDataControl.FillPickList(ComboBoxCondition.Items);
          }
        this.RuleDataCtrl = RuleDataCtrl; // Must remember this because the Action UserControl needs...
        if (RuleDataCtrl == null)
          {
          CheckBoxEnabled.Checked = false;
          ComboBoxCondition.SelectedIndex = -1;
          LabelID.Text = string.Empty;
          LabelParent.Text = string.Empty;
          RuleMessageEditCtrl.Text = string.Empty;
          Set(null, 0L);
          }
        else
          {
          CheckBoxEnabled.Checked = RuleDataCtrl.RuleEnabled;
          ComboBoxCondition.Text = RuleDataCtrl.Condition;
          LabelID.Text = RuleDataCtrl.ID.ToString();
          // The parent label is always left blank for station rules, even when a rule is loaded.
          LabelParent.Text = string.Empty;
          RuleMessageEditCtrl.PushFormattedText(RuleDataCtrl.FormattedMessage);
          Set(RuleDataCtrl.ActionSet, RuleDataCtrl.ID);
          }
        // Runs while the handlers are still detached, so the message group matches the loaded
        // condition on both the null and loaded paths. It is skipped if an earlier step threw.
        CheckFormattedMsg();
        }
      catch
        {
        }
      finally 
        {
        CheckBoxEnabled.CheckedChanged += new EventHandler(EditCtrl_ValueChanged);
        ComboBoxCondition.TextChanged += new EventHandler(EditCtrl_ValueChanged);
        RuleMessageEditCtrl.TextChanged += new EventHandler(EditCtrl_ValueChanged);
        }
      }

    // Gets
    public StnMsgRuleDataControl Get()
      {
      // Returns null, changing nothing, if Set was never given a rule.
      if (RuleDataCtrl != null)
        {
        RuleDataCtrl.RuleEnabled = CheckBoxEnabled.Checked;
        RuleDataCtrl.Condition = ComboBoxCondition.Text;
        RuleDataCtrl.FormattedMessage = RuleMessageEditCtrl.Text;
        Get(RuleDataCtrl.ActionSet);
        }
      return RuleDataCtrl;
      }

    #endregion //...region for Set/Get methods

    // API calls...
    public string FormattedMessage { get { return (RuleMessageEditCtrl.Text); } }
    
    /// <summary>
    /// Resolves the current condition text and turns on the message group only for the System type;
    /// for any other type it is disabled and hidden.
    /// </summary>
    private void CheckFormattedMsg()
      {
      StnMsgRuleDataControl.ConditionType Condition = StnMsgRuleDataControl.GetConditionType(ComboBoxCondition.Text);
      GroupBoxMessage.Enabled = (Condition == StnMsgRuleDataControl.ConditionType.System);
      GroupMessageVisible = GroupBoxMessage.Enabled;
      }

    private void EditCtrl_ValueChanged(object sender, EventArgs e)
      {
      // Some behavioral items brought aboard to administer the checking of properties...
      if (sender.Equals(ComboBoxCondition)) CheckFormattedMsg();
      
      // Now transmit value changed event for data entry changes...
      EditCtrlDataChanged();
      }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
      {
      // Disposes only this class's own components, then defers to the base.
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
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownThreshold)).BeginInit();
            this.PanelThreshold.SuspendLayout();
            this.GroupBoxAction.SuspendLayout();
            this.PanelID.SuspendLayout();
            this.GroupBoxDataType.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelActions
            // 
            this.PanelActions.Size = new System.Drawing.Size(620, 116);
            // 
            // LabelID
            // 
            this.LabelID.Location = new System.Drawing.Point(469, 0);
            this.LabelID.Size = new System.Drawing.Size(157, 22);
            // 
            // LabelParent
            // 
            this.LabelParent.Size = new System.Drawing.Size(469, 22);
            // 
            // GroupBoxMessage
            // 
            this.GroupBoxMessage.Location = new System.Drawing.Point(8, 268);
            this.GroupBoxMessage.Size = new System.Drawing.Size(626, 149);
            // 
            // RuleMessageEditCtrl
            // 
            this.RuleMessageEditCtrl.Size = new System.Drawing.Size(500, 122);
            // 
            // ComboBoxCondition
            // 
            this.ComboBoxCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxCondition.Size = new System.Drawing.Size(241, 22);
            // 
            // GroupBoxRule
            // 
            this.GroupBoxRule.Location = new System.Drawing.Point(8, 6);
            this.GroupBoxRule.Size = new System.Drawing.Size(626, 61);
            // 
            // PanelThreshold
            // 
            this.PanelThreshold.Location = new System.Drawing.Point(316, 0);
            this.PanelThreshold.Visible = false;
            // 
            // SplitterActionMessage
            // 
            this.SplitterActionMessage.Location = new System.Drawing.Point(8, 265);
            this.SplitterActionMessage.Size = new System.Drawing.Size(626, 3);
            // 
            // GroupBoxAction
            // 
            this.GroupBoxAction.Location = new System.Drawing.Point(8, 128);
            this.GroupBoxAction.Size = new System.Drawing.Size(626, 137);
            // 
            // PanelID
            // 
            this.PanelID.Location = new System.Drawing.Point(8, 417);
            this.PanelID.Size = new System.Drawing.Size(626, 22);
            // 
            // GroupBoxDataType
            // 
            this.GroupBoxDataType.Location = new System.Drawing.Point(8, 67);
            this.GroupBoxDataType.Size = new System.Drawing.Size(626, 61);
            this.GroupBoxDataType.Visible = false;
            // 
            // StnMsgRuleEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StnMsgRuleEditControl";
            this.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.Size = new System.Drawing.Size(642, 445);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownThreshold)).EndInit();
            this.PanelThreshold.ResumeLayout(false);
            this.GroupBoxAction.ResumeLayout(false);
            this.PanelID.ResumeLayout(false);
            this.GroupBoxDataType.ResumeLayout(false);
            this.GroupBoxDataType.PerformLayout();
            this.ResumeLayout(false);

      }
    #endregion
    }
  }
