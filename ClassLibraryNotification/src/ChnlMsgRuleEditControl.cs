/*
 * Edits one channel message rule inside the inherited rule editor. Set loads a
 * ChnlMsgRuleDataControl into the enabled box, condition list, threshold, message editor and
 * data-type radio buttons, and passes its action set to the base editor. Get writes the edits back
 * into that same object and returns it. Change handlers are detached during the load and
 * reattached in a finally block, so a load never reports itself as a user edit. After that, every
 * edit goes through EditCtrl_ValueChanged to EditCtrlDataChanged. Get returns null until Set has
 * been given a rule.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;

namespace ClassLibraryNotification
  {
  [ToolboxItem(true)]
  public class ChnlMsgRuleEditControl : MsgRuleEditControl
    {
    /// <summary>
    /// The object last passed to Set. Get writes into and returns this same instance, so edits land
    /// in the caller's rule object rather than a copy.
    /// </summary>
    private ChnlMsgRuleDataControl RuleDataCtrl;

    private IContainer components;

    #region Constructor(s)...

    public ChnlMsgRuleEditControl()
      {
      InitializeComponent();
      // Runs after InitializeComponent, so it records the height the designer layout gives rather
      // than the control's default.
      DesignedHeight = Height;
      GroupBoxAction.BringToFront();
      }

    #endregion

    #region Additional properties not in MsgRuleEditControl...
    
    /// <summary>
    /// Shows or hides the inherited group that holds the Aux/Hourly/Daily radio buttons.
    /// </summary>
    public bool DataTypeVisible
      {
      get { return (GroupBoxDataType.Visible); }
      set { GroupBoxDataType.Visible = value; }
      }

    #endregion

    #region Set/Get methods..

    // Sets
    public void Set(ChnlMsgRuleDataControl RuleDataCtrl)
      {
      try
        {
        this.RuleDataCtrl = RuleDataCtrl;
        // Removing with a fresh delegate still matches an attached handler, because delegates
        // compare by target and method. On the first call nothing is attached, and the remove does
        // nothing.
        CheckBoxEnabled.CheckedChanged -= new EventHandler(EditCtrl_ValueChanged);
        ComboBoxCondition.TextChanged -= new EventHandler(EditCtrl_ValueChanged);
        NumericUpDownThreshold.ValueChanged -= new EventHandler(EditCtrl_ValueChanged);
        RuleMessageEditCtrl.TextChanged -= new EventHandler(EditCtrl_ValueChanged);
        RadioButtonAux.CheckedChanged -= new EventHandler(EditCtrl_ValueChanged);
        RadioButtonHourly.CheckedChanged -= new EventHandler(EditCtrl_ValueChanged);
        RadioButtonDaily.CheckedChanged -= new EventHandler(EditCtrl_ValueChanged);
        RuleMessageEditCtrl.MaxLength = ChnlMsgRuleTableControl.FormattedMessageLength;
        // The condition list is filled on the first Set only; later loads reuse the same items.
        if (ComboBoxCondition.Items.Count == 0)
          {
          ChnlMsgRuleDataControl.FillPickList(ComboBoxCondition);
          }
        // A null rule blanks every field and loads an empty action set with ID 0.
        if (RuleDataCtrl == null)
          {
          CheckBoxEnabled.Checked = false;
          ComboBoxCondition.SelectedIndex = -1;
          NumericUpDownThreshold.Value = 0.00m;
          LabelID.Text = string.Empty;
          LabelParent.Text = string.Empty;
          RuleMessageEditCtrl.Text = string.Empty;
          Set(null, 0L);
          }
        else
          {
          CheckBoxEnabled.Checked = RuleDataCtrl.RuleEnabled;
          ComboBoxCondition.Text = RuleDataCtrl.Condition;
          // Threshold goes from double to decimal here, held to the up-down range, since a value
          // outside it would throw and the rest of the load would be skipped.
          NumericUpDownThreshold.Value = Math.Max(NumericUpDownThreshold.Minimum, Math.Min(NumericUpDownThreshold.Maximum, (decimal)RuleDataCtrl.Threshold));
          LabelID.Text = RuleDataCtrl.ID.ToString();
          LabelParent.Text = RuleDataCtrl.ParentID;
          RuleMessageEditCtrl.PushFormattedText(RuleDataCtrl.FormattedMessage);
          // Each radio button is assigned separately. A category matching none of the three leaves
          // all three unchecked.
          RadioButtonAux.Checked = RuleDataCtrl.DataCategoryID == DataTableType.Aux;
          RadioButtonHourly.Checked = RuleDataCtrl.DataCategoryID == DataTableType.HourlyTaggedData;
          RadioButtonDaily.Checked = RuleDataCtrl.DataCategoryID == DataTableType.DailyTaggedData;
          // The base overload loads the rule's actions, tagged with this rule's ID.
          Set(RuleDataCtrl.ActionSet, RuleDataCtrl.ID);
          }
        }
      catch
        {
        }
      finally 
        {
        // Runs whether or not the load threw, so the editor always resumes reporting user edits.
        CheckBoxEnabled.CheckedChanged += new EventHandler(EditCtrl_ValueChanged);
        ComboBoxCondition.TextChanged += new EventHandler(EditCtrl_ValueChanged);
        NumericUpDownThreshold.ValueChanged += new EventHandler(EditCtrl_ValueChanged);
        RuleMessageEditCtrl.TextChanged += new EventHandler(EditCtrl_ValueChanged);
        RadioButtonAux.CheckedChanged += new EventHandler(EditCtrl_ValueChanged);
        RadioButtonHourly.CheckedChanged += new EventHandler(EditCtrl_ValueChanged);
        RadioButtonDaily.CheckedChanged += new EventHandler(EditCtrl_ValueChanged);
        }
      }

    // Gets
    public ChnlMsgRuleDataControl Get()
      {
      // Without a prior Set there is nothing to update, and null is returned.
      if (RuleDataCtrl != null)
        {
        RuleDataCtrl.RuleEnabled = CheckBoxEnabled.Checked;
        RuleDataCtrl.Condition = ComboBoxCondition.Text;
        // Converts back from decimal to double, the reverse of the conversion made in Set.
        RuleDataCtrl.Threshold = (double)NumericUpDownThreshold.Value;
        RuleDataCtrl.FormattedMessage = RuleMessageEditCtrl.Text;
        // The category is written as the enum name into DataCategory, whereas Set read
        // DataCategoryID. If no button is checked, DataCategory keeps its old value.
        if (RadioButtonAux.Checked) RuleDataCtrl.DataCategory = DataTableType.Aux.ToString();
        else if (RadioButtonHourly.Checked) RuleDataCtrl.DataCategory = DataTableType.HourlyTaggedData.ToString();
        else if (RadioButtonDaily.Checked) RuleDataCtrl.DataCategory = DataTableType.DailyTaggedData.ToString();
        // Lets the base editor copy action edits into the rule's own action set.
        Get(RuleDataCtrl.ActionSet);
        }
      return (RuleDataCtrl);
      }

    #endregion //...region for Set/Get methods

    // API calls...
    // All control value changed events direct here for simplicity...
    private void EditCtrl_ValueChanged(object sender, EventArgs e)
      {
      // Every hooked control funnels into the base notification, so one subscription covers all
      // fields.
      EditCtrlDataChanged();
      }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
      {
      // Disposes only this class's own components, then lets the base dispose the inherited
      // controls.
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
            // LabelID
            // 
            this.LabelID.Location = new System.Drawing.Point(307, 0);
            this.LabelID.Size = new System.Drawing.Size(308, 20);
            // 
            // LabelParent
            // 
            this.LabelParent.Size = new System.Drawing.Size(307, 20);
            // 
            // GroupBoxMessage
            // 
            this.GroupBoxMessage.Visible = false;
            // 
            // SplitterActionMessage
            // 
            this.SplitterActionMessage.Visible = false;
            // 
            // ChnlMsgRuleEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ChnlMsgRuleEditControl";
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
