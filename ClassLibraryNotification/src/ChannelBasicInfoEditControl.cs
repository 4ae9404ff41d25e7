/*
 * Edits the basic settings of one ChannelProcessor through a WinForms user control: Set copies the
 * processor's values into the boxes and then decides, from the logger model and the channel
 * number, which boxes are shown and which can be edited, and Get writes the edited values back.
 * OnGUIDataChanged is the single handler for the twelve editable controls. It enforces length
 * limits on three text boxes and raises OnDataChanged. DisableEvent and EnableEvent detach and
 * reattach that handler, so filling the controls from code does not report a change. Clear and Set
 * both detach first and reattach in a finally block, which keeps at most one subscription per
 * control.
 */
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace ClassLibraryNotification
{
	/// <summary>
	/// Lets the control be placed from the designer toolbox.
	/// </summary>
	[ToolboxItem(true)]
	public class ChannelBasicInfoEditControl : UserControlBase
	{
		/// <summary>
		/// Designer container; Dispose disposes it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private MaskedTextBox MaskedTextBoxAliasName;
		private Label LabelAliasName;
		private MaskedTextBox MaskedTextBoxDescriptorNumber;
		private Label LabelDescriptorNumber;
		/// <summary>
		/// Read-only box that Set fills with CP.ValueTypeString; only the DL model makes it
		/// visible.
		/// </summary>
		private MaskedTextBox MaskedTextBoxRawValueType;
		private Label LabelRawValueType;
		private CheckBox CheckBoxTopHour;
		/// <summary>
		/// Hidden by the designer and by the constructor, and Set never makes it visible; Set still
		/// changes its enabled state, and Get still reads its value into RealTimeLoc.
		/// </summary>
		private NumericUpDown NumericUpDownRealTimeLoc;
		private Label LabelRealTimeLoc;
		private CheckBox CheckBoxChannelVisible;
		private MaskedTextBox MaskedTextBoxChannelFullVoltage;
		private MaskedTextBox MaskedTextBoxChannelUnit;
		/// <summary>
		/// Drop-down list whose items are the names of ChannelValue.CalculatedDataType. Because
		/// Sorted is true, the items appear in alphabetical order rather than enum order, so code
		/// must look them up by name and not by position.
		/// </summary>
		private ComboBox ComboBoxChannelType;
		private MaskedTextBox MaskedTextBoxChannelOffSet;
		private MaskedTextBox MaskedTextBoxChannelMultiplier;
		private NumericUpDown NumericUpDownChannelPrecision;
		private Label LabelFullScale;
		private Label LabelOffSet;
		private Label LabelMultiplier;
		/// <summary>
		/// Caption "Precision" over NumericUpDownChannelPrecision.
		/// </summary>
		private Label label19;
		/// <summary>
		/// Caption "Data Type" over ComboBoxChannelType.
		/// </summary>
		private Label label18;
		/// <summary>
		/// Caption "Unit" over MaskedTextBoxChannelUnit.
		/// </summary>
		private Label label15;
		/// <summary>
		/// The designer sets no Minimum or Maximum, so the range is the NumericUpDown default of 0
		/// to 100 with no decimals; Set throws on a channel number outside it.
		/// </summary>
		private NumericUpDown NumericUpDownChannelNumber;
		private Label LabelChannelNumber;
		/// <summary>
		/// Limited to 10 characters by OnGUIDataChanged; Get also trims it and turns spaces into
		/// underscores.
		/// </summary>
		private MaskedTextBox MaskedTextBoxChannelName;
		private Label LabelChannelName;
		/// <summary>
		/// Builds the controls and then detaches the change handler before filling the type list.
		/// Adding the items therefore never raises OnDataChanged. The handler stays detached until
		/// the first Clear or Set reaches its finally block, so user edits made before that call
		/// are not reported.
		/// </summary>
		public ChannelBasicInfoEditControl()
		{
			this.InitializeComponent();
			this.DisableEvent();
			// Each enum name becomes one list entry; Set later selects an entry by matching
			// CP.DataTypeString against these names.
			foreach (string dataTypeName in Enum.GetNames(typeof(ChannelValue.CalculatedDataType)))
			{
				this.ComboBoxChannelType.Items.Add(dataTypeName);
			}
			// Hides the real-time location pair and the descriptor pair as the initial state; only
			// the DL branch in Set shows the descriptor pair again.
			this.NumericUpDownRealTimeLoc.Visible = false;
			this.LabelRealTimeLoc.Visible = false;
			this.LabelDescriptorNumber.Visible = false;
			this.MaskedTextBoxDescriptorNumber.Visible = false;
		}
		/// <summary>
		/// Resets every editable control to empty, unchecked or zero with the change handler
		/// detached, so clearing does not raise OnDataChanged. The read-only descriptor and
		/// raw-type boxes keep their text. Any exception is shown to the user instead of being
		/// thrown, and the finally block always reattaches the handler.
		/// </summary>
		public void Clear()
		{
			try
			{
				this.DisableEvent();
				this.CheckBoxTopHour.Checked = false;
				this.CheckBoxChannelVisible.Checked = false;
				this.ComboBoxChannelType.Text = string.Empty;
				this.MaskedTextBoxChannelName.Text = string.Empty;
				this.MaskedTextBoxAliasName.Text = string.Empty;
				this.MaskedTextBoxChannelFullVoltage.Text = string.Empty;
				this.MaskedTextBoxChannelUnit.Text = string.Empty;
				this.MaskedTextBoxChannelOffSet.Text = string.Empty;
				this.MaskedTextBoxChannelMultiplier.Text = string.Empty;
				// Zero is within the default 0 to 100 range of all three up-down controls, so
				// these assignments cannot throw.
				this.NumericUpDownChannelNumber.Value = 0m;
				this.NumericUpDownChannelPrecision.Value = 0m;
				this.NumericUpDownRealTimeLoc.Value = 0m;
			}
			catch (Exception ex)
			{
				AccessoryLibrary.ShowException(ex);
			}
			finally
			{
				this.EnableEvent();
			}
		}
		/// <summary>
		/// Loads CP into the controls and then applies the per-model and per-channel edit rules.
		/// EnableChNoEditing only matters in branches that pass it through, which are the default
		/// channel branches for Standard and Multi and the outer default. An exception, for example
		/// a channel number or precision outside 0 to 100, is shown by ShowException and stops the
		/// rest of the method. In that case the later values and the enabled states stay as they
		/// were, and the finally block still reattaches the handler.
		/// </summary>
		public void Set(ChannelProcessor CP, LoggerModelType LoggerType, bool EnableChNoEditing)
		{
			try
			{
				this.DisableEvent();
				// Decides visibility only. DL shows the raw-type and descriptor pairs together
				// with the scaling boxes. Slim hides the scaling boxes and those two pairs. Every
				// other model shows the scaling boxes but not the two pairs.
				switch (LoggerType)
				{
				case LoggerModelType.LoggerModelDL:
					this.MaskedTextBoxChannelName.Enabled = true;
					this.MaskedTextBoxRawValueType.Visible = true;
					this.LabelRawValueType.Visible = true;
					this.MaskedTextBoxDescriptorNumber.Visible = true;
					this.LabelDescriptorNumber.Visible = true;
					this.MaskedTextBoxChannelMultiplier.Visible = true;
					this.LabelMultiplier.Visible = true;
					this.MaskedTextBoxChannelOffSet.Visible = true;
					this.LabelOffSet.Visible = true;
					this.LabelFullScale.Visible = true;
					this.MaskedTextBoxChannelFullVoltage.Visible = true;
					break;
				// Sets Enabled on the name box directly; Slim has no case in the second switch, so
				// it also runs the outer default there.
				case LoggerModelType.LoggerModelSlim:
					this.MaskedTextBoxChannelName.Enabled = false;
					this.MaskedTextBoxChannelMultiplier.Visible = false;
					this.LabelMultiplier.Visible = false;
					this.MaskedTextBoxRawValueType.Visible = false;
					this.LabelRawValueType.Visible = false;
					this.MaskedTextBoxDescriptorNumber.Visible = false;
					this.LabelDescriptorNumber.Visible = false;
					this.MaskedTextBoxChannelOffSet.Visible = false;
					this.LabelOffSet.Visible = false;
					this.LabelFullScale.Visible = false;
					this.MaskedTextBoxChannelFullVoltage.Visible = false;
					break;
				default:
					this.MaskedTextBoxChannelName.Enabled = true;
					this.MaskedTextBoxRawValueType.Visible = false;
					this.LabelRawValueType.Visible = false;
					this.MaskedTextBoxDescriptorNumber.Visible = false;
					this.LabelDescriptorNumber.Visible = false;
					this.MaskedTextBoxChannelMultiplier.Visible = true;
					this.LabelMultiplier.Visible = true;
					this.MaskedTextBoxChannelOffSet.Visible = true;
					this.LabelOffSet.Visible = true;
					this.LabelFullScale.Visible = true;
					this.MaskedTextBoxChannelFullVoltage.Visible = true;
					break;
				}
				// Sets the two captions back to the control's own ForeColor each time a channel is
				// loaded.
				this.LabelChannelName.ForeColor = this.ForeColor;
				this.LabelChannelNumber.ForeColor = this.ForeColor;
				this.CheckBoxChannelVisible.Checked = CP.Visible;
				this.CheckBoxTopHour.Checked = CP.TopHour;
				// IndexOf returns -1 when DataTypeString matches no enum name, and setting
				// SelectedIndex to -1 leaves the list with no selection.
				this.ComboBoxChannelType.SelectedIndex = this.ComboBoxChannelType.Items.IndexOf(CP.DataTypeString);
				this.MaskedTextBoxChannelName.Text = CP.ChannelName;
				this.MaskedTextBoxAliasName.Text = CP.AliasName;
				// The three scaling values are shown in current-culture number format, the same
				// format Get parses.
				this.MaskedTextBoxChannelFullVoltage.Text = CP.FullVoltage.ToString();
				this.MaskedTextBoxChannelUnit.Text = CP.Unit;
				this.MaskedTextBoxChannelOffSet.Text = CP.OffSet.ToString();
				this.MaskedTextBoxChannelMultiplier.Text = CP.Multiplier.ToString();
				// CP.ChannelNumber must lie in the control's 0 to 100 range or this assignment
				// throws.
				this.NumericUpDownChannelNumber.Value = CP.ChannelNumber;
				// Every branch of the second switch sets this control again, so the final state
				// comes from that switch.
				AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, EnableChNoEditing);
				this.NumericUpDownChannelPrecision.Value = CP.Precision;
				this.NumericUpDownRealTimeLoc.Value = CP.RealTimeLoc;
				// The descriptor number is shown read-only.
				this.MaskedTextBoxDescriptorNumber.Text = CP.DescriptorNumber.ToString();
				this.MaskedTextBoxRawValueType.Text = CP.ValueTypeString;
				// Decides which controls are editable, first by logger model and then, for
				// Standard, Multi, RHT and Current, by channel number. Each branch sets all twelve
				// editable controls, so no state from an earlier Set call carries over.
				switch (LoggerType)
				{
				// DL allows only the name, the alias and the visible flag to be edited; the
				// channel number, Top Of Hour and all scaling fields are locked.
				case LoggerModelType.LoggerModelDL:
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
					AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
					AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
					AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
					AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
					AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
					AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, false);
					break;
				case LoggerModelType.LoggerModelStandard:
				{
					switch (CP.ChannelNumber)
					{
					// Standard channel 9 allows the name, alias, unit, multiplier, visible flag
					// and Top Of Hour; the precision, type, offset, full scale and real-time
					// location are locked.
					case 9:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					// Standard channels 10 and 11 have identical rules: only the name, alias,
					// visible flag and Top Of Hour can be edited.
					case 10:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					case 11:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					// Any other Standard channel, for example 3, leaves everything editable, and
					// editing the channel number follows EnableChNoEditing.
					default:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, EnableChNoEditing);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, true);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, true);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					}
					break;
				}
				case LoggerModelType.LoggerModelMulti:
				{
					switch (CP.ChannelNumber)
					{
					// Multi channel 1 allows the name, alias, unit, precision, multiplier, offset
					// and visible flag; the type, full scale, real-time location and Top Of Hour
					// are locked.
					case 1:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, false);
						break;
					// Multi channel 2 allows only the name, alias, visible flag and Top Of Hour.
					case 2:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					// Multi channels 6, 7 and 8 share one rule: everything except the channel
					// number and the real-time location is editable.
					case 6:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, true);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					case 7:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, true);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					case 8:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, true);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					// Multi channels not listed above, for example 3, 4 or 5, leave everything
					// editable, and the channel number follows EnableChNoEditing.
					default:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, EnableChNoEditing);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, true);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, true);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					}
					break;
				}
				case LoggerModelType.LoggerModelRHT:
				{
					switch (CP.ChannelNumber)
					{
					// RHT channel 2 differs from channels 1 and 3 to 10 only in locking Top Of
					// Hour; in both rules the name, alias and visible flag stay editable.
					case 2:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, false);
						break;
					// RHT channels 1 and 3 to 10 allow only the name, alias, visible flag and Top
					// Of Hour.
					case 1:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 8:
					case 9:
					case 10:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					// An RHT channel outside 1 to 10, for example 11 or 0, locks everything except
					// Top Of Hour.
					default:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					}
					break;
				}
				case LoggerModelType.LoggerModelCurrent:
				{
					switch (CP.ChannelNumber)
					{
					// Current channels 1, 4 and 7 share one rule: the name, alias, unit,
					// precision, multiplier, offset, visible flag and Top Of Hour are editable,
					// while the type, full scale and real-time location are locked.
					case 1:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					case 2:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					// Current channel 3 matches channels 1, 4 and 7 except that the precision is
					// locked.
					case 3:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					case 4:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					// Current channels 5, 6, 8 and 10 allow only the name, alias, visible flag and
					// Top Of Hour.
					case 5:
					case 6:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					case 7:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					case 8:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					// Current channel 9 locks the name and the visible flag too, leaving only the
					// alias and Top Of Hour editable; channels outside the listed cases get the
					// same rule.
					case 9:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					case 10:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					default:
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, false);
						AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, false);
						AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, false);
						AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, false);
						AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
						break;
					}
					break;
				}
				// DL is handled earlier, so this branch covers Slim and every model not named
				// above. It leaves all controls editable, and the channel number follows
				// EnableChNoEditing.
				default:
					AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelNumber, EnableChNoEditing);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelName, true);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxAliasName, true);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelUnit, true);
					AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownChannelPrecision, true);
					AccessoryLibrary.ChangeControlEnabledState(this.ComboBoxChannelType, true);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelMultiplier, true);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelOffSet, true);
					AccessoryLibrary.ChangeControlEnabledState(this.MaskedTextBoxChannelFullVoltage, true);
					AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxChannelVisible, true);
					AccessoryLibrary.ChangeControlEnabledState(this.NumericUpDownRealTimeLoc, true);
					AccessoryLibrary.ChangeControlEnabledState(this.CheckBoxTopHour, true);
					break;
				}
			}
			catch (Exception ex)
			{
				AccessoryLibrary.ShowException(ex);
			}
			finally
			{
				this.EnableEvent();
			}
		}
		/// <summary>
		/// Copies the controls back into CP. Unlike Set, it neither catches exceptions nor detaches
		/// the change handler. Writing normalized text back into the boxes can therefore raise
		/// OnDataChanged whenever that text differs from what was typed.
		/// </summary>
		public void Get(ChannelProcessor CP)
		{
			CP.Visible = this.CheckBoxChannelVisible.Checked;
			CP.TopHour = this.CheckBoxTopHour.Checked;
			// Takes the displayed text of the list, which is an enum name, or empty when nothing
			// is selected.
			CP.DataTypeString = this.ComboBoxChannelType.Text;
			// Trims the ends and replaces inner spaces, so "  Tank 1 " is stored and shown as
			// "Tank_1".
			string channelName = this.MaskedTextBoxChannelName.Text.Trim().Replace(' ', '_');
			this.MaskedTextBoxChannelName.Text = channelName;
			CP.ChannelName = channelName;
			CP.AliasName = this.MaskedTextBoxAliasName.Text;
			CP.Unit = this.MaskedTextBoxChannelUnit.Text;
			// When a box does not parse, the CP value read first is kept, stored and shown again.
			// For example, "abc" in the offset box leaves the offset as it was.
			double number;
			// Parsing uses the current culture, and the parsed value is written back to the box,
			// so "2.50" becomes 2.5 and the box then shows "2.5".
			if (!double.TryParse(this.MaskedTextBoxChannelFullVoltage.Text, out number)) number = CP.FullVoltage;
			CP.FullVoltage = number;
			this.MaskedTextBoxChannelFullVoltage.Text = number.ToString();
			if (!double.TryParse(this.MaskedTextBoxChannelOffSet.Text, out number)) number = CP.OffSet;
			CP.OffSet = number;
			this.MaskedTextBoxChannelOffSet.Text = number.ToString();
			if (!double.TryParse(this.MaskedTextBoxChannelMultiplier.Text, out number)) number = CP.Multiplier;
			CP.Multiplier = number;
			this.MaskedTextBoxChannelMultiplier.Text = number.ToString();
			// The up-down controls have no decimal places by default, so the casts keep whole
			// values; for example 3 becomes Precision 3.
			CP.Precision = (int)this.NumericUpDownChannelPrecision.Value;
			CP.RealTimeLoc = (int)this.NumericUpDownRealTimeLoc.Value;
			CP.ChannelNumber = (int)this.NumericUpDownChannelNumber.Value;
		}
		/// <summary>
		/// Raised after every edit the handler sees, with this control as the sender and the
		/// original event arguments.
		/// </summary>
		public event EventHandler OnDataChanged;
		/// <summary>
		/// Runs for all twelve wired controls while the handler is attached. A limit check applies
		/// only when the sender is the matching box. For example, typing a twelfth character into
		/// the name box shows a warning and cuts the name to its first 10 characters. Assigning the
		/// shortened text fires TextChanged again and re-enters this handler. The inner pass finds
		/// 10 characters, skips the warning and raises OnDataChanged, and the outer pass then
		/// raises it a second time.
		/// </summary>
		private void OnGUIDataChanged(object sender, EventArgs e)
		{
			if (this.MaskedTextBoxChannelName.Equals(sender) && this.MaskedTextBoxChannelName.Text.Length > 10)
			{
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				stringBuilder.AppendLine("Data Length exceeds " + 10);
				stringBuilder.AppendLine("Data will be truncated");
				MessageBox.Show(stringBuilder.ToString(), "Data Length", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.MaskedTextBoxChannelName.Text = this.MaskedTextBoxChannelName.Text.Substring(0, 10);
			}
			// The alias limit is 30 characters, against 10 for the name and the unit.
			if (this.MaskedTextBoxAliasName.Equals(sender) && this.MaskedTextBoxAliasName.Text.Length > 30)
			{
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				stringBuilder.AppendLine("Data Length exceeds " + 30);
				stringBuilder.AppendLine("Data will be truncated");
				MessageBox.Show(stringBuilder.ToString(), "Data Length", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.MaskedTextBoxAliasName.Text = this.MaskedTextBoxAliasName.Text.Substring(0, 30);
			}
			if (this.MaskedTextBoxChannelUnit.Equals(sender) && this.MaskedTextBoxChannelUnit.Text.Length > 10)
			{
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				stringBuilder.AppendLine("Data Length exceeds " + 10);
				stringBuilder.AppendLine("Data will be truncated");
				MessageBox.Show(stringBuilder.ToString(), "Data Length", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.MaskedTextBoxChannelUnit.Text = this.MaskedTextBoxChannelUnit.Text.Substring(0, 10);
			}
			// Raised only when at least one subscriber exists; without the null check, invoking an
			// empty event would throw.
			if (this.OnDataChanged != null)
			{
				this.OnDataChanged(this, e);
			}
		}
		/// <summary>
		/// Removes OnGUIDataChanged from the same twelve events that InitializeComponent and
		/// EnableEvent subscribe. Removing a handler that is not attached does nothing, so calling
		/// this twice is harmless. The read-only descriptor and raw-type boxes are never wired.
		/// </summary>
		private void DisableEvent()
		{
			this.CheckBoxChannelVisible.CheckedChanged -= new EventHandler(this.OnGUIDataChanged);
			this.CheckBoxTopHour.CheckedChanged -= new EventHandler(this.OnGUIDataChanged);
			this.ComboBoxChannelType.TextChanged -= new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxAliasName.TextChanged -= new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelFullVoltage.TextChanged -= new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelMultiplier.TextChanged -= new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelName.TextChanged -= new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelOffSet.TextChanged -= new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelUnit.TextChanged -= new EventHandler(this.OnGUIDataChanged);
			this.NumericUpDownChannelNumber.ValueChanged -= new EventHandler(this.OnGUIDataChanged);
			this.NumericUpDownChannelPrecision.ValueChanged -= new EventHandler(this.OnGUIDataChanged);
			this.NumericUpDownRealTimeLoc.ValueChanged -= new EventHandler(this.OnGUIDataChanged);
		}
		/// <summary>
		/// Adds the handler once per event without checking for an existing subscription. Calling
		/// it twice without DisableEvent in between would make each edit raise OnDataChanged twice,
		/// which is why Clear and Set always pair it with DisableEvent.
		/// </summary>
		private void EnableEvent()
		{
			this.CheckBoxChannelVisible.CheckedChanged += new EventHandler(this.OnGUIDataChanged);
			this.CheckBoxTopHour.CheckedChanged += new EventHandler(this.OnGUIDataChanged);
			this.ComboBoxChannelType.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxAliasName.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelFullVoltage.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelMultiplier.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelName.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelOffSet.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelUnit.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.NumericUpDownChannelNumber.ValueChanged += new EventHandler(this.OnGUIDataChanged);
			this.NumericUpDownChannelPrecision.ValueChanged += new EventHandler(this.OnGUIDataChanged);
			this.NumericUpDownRealTimeLoc.ValueChanged += new EventHandler(this.OnGUIDataChanged);
		}
		/// <summary>
		/// Disposes the designer container when called from Dispose(), then lets the base class
		/// release the child controls and the window handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates and lays out the controls and subscribes OnGUIDataChanged to the twelve editable
		/// controls. No Minimum or Maximum is set on the three up-down controls, so all keep the
		/// default 0 to 100 range. The descriptor and raw-type boxes are read-only, and the type
		/// list is a sorted drop-down list. The real-time location pair starts hidden. BeginInit
		/// and EndInit bracket the up-down setup, and SuspendLayout and ResumeLayout bracket the
		/// whole layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.MaskedTextBoxAliasName = new MaskedTextBox();
			this.LabelAliasName = new Label();
			this.MaskedTextBoxDescriptorNumber = new MaskedTextBox();
			this.LabelDescriptorNumber = new Label();
			this.MaskedTextBoxRawValueType = new MaskedTextBox();
			this.LabelRawValueType = new Label();
			this.CheckBoxTopHour = new CheckBox();
			this.NumericUpDownRealTimeLoc = new NumericUpDown();
			this.LabelRealTimeLoc = new Label();
			this.CheckBoxChannelVisible = new CheckBox();
			this.MaskedTextBoxChannelFullVoltage = new MaskedTextBox();
			this.MaskedTextBoxChannelUnit = new MaskedTextBox();
			this.ComboBoxChannelType = new ComboBox();
			this.MaskedTextBoxChannelOffSet = new MaskedTextBox();
			this.MaskedTextBoxChannelMultiplier = new MaskedTextBox();
			this.NumericUpDownChannelPrecision = new NumericUpDown();
			this.LabelFullScale = new Label();
			this.LabelOffSet = new Label();
			this.LabelMultiplier = new Label();
			this.label19 = new Label();
			this.label18 = new Label();
			this.label15 = new Label();
			this.NumericUpDownChannelNumber = new NumericUpDown();
			this.LabelChannelNumber = new Label();
			this.MaskedTextBoxChannelName = new MaskedTextBox();
			this.LabelChannelName = new Label();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownRealTimeLoc).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownChannelPrecision).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownChannelNumber).BeginInit();
			this.SuspendLayout();
			this.MaskedTextBoxAliasName.Location = new System.Drawing.Point(272, 64);
			this.MaskedTextBoxAliasName.Name = "MaskedTextBoxAliasName";
			this.MaskedTextBoxAliasName.Size = new System.Drawing.Size(217, 22);
			this.MaskedTextBoxAliasName.TabIndex = 30;
			this.MaskedTextBoxAliasName.TextAlign = HorizontalAlignment.Center;
			this.MaskedTextBoxAliasName.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.LabelAliasName.AutoSize = true;
			this.LabelAliasName.Location = new System.Drawing.Point(272, 44);
			this.LabelAliasName.Name = "LabelAliasName";
			this.LabelAliasName.Size = new System.Drawing.Size(78, 14);
			this.LabelAliasName.TabIndex = 51;
			this.LabelAliasName.Text = "Display Name";
			this.MaskedTextBoxDescriptorNumber.Location = new System.Drawing.Point(387, 215);
			this.MaskedTextBoxDescriptorNumber.Name = "MaskedTextBoxDescriptorNumber";
			this.MaskedTextBoxDescriptorNumber.ReadOnly = true;
			this.MaskedTextBoxDescriptorNumber.Size = new System.Drawing.Size(102, 22);
			this.MaskedTextBoxDescriptorNumber.TabIndex = 42;
			this.MaskedTextBoxDescriptorNumber.TextAlign = HorizontalAlignment.Center;
			this.LabelDescriptorNumber.AutoSize = true;
			this.LabelDescriptorNumber.Location = new System.Drawing.Point(384, 195);
			this.LabelDescriptorNumber.Name = "LabelDescriptorNumber";
			this.LabelDescriptorNumber.Size = new System.Drawing.Size(81, 14);
			this.LabelDescriptorNumber.TabIndex = 50;
			this.LabelDescriptorNumber.Text = "Descriptor No";
			this.MaskedTextBoxRawValueType.Location = new System.Drawing.Point(200, 215);
			this.MaskedTextBoxRawValueType.Name = "MaskedTextBoxRawValueType";
			this.MaskedTextBoxRawValueType.ReadOnly = true;
			this.MaskedTextBoxRawValueType.Size = new System.Drawing.Size(179, 22);
			this.MaskedTextBoxRawValueType.TabIndex = 40;
			this.MaskedTextBoxRawValueType.TextAlign = HorizontalAlignment.Center;
			this.LabelRawValueType.AutoSize = true;
			this.LabelRawValueType.Location = new System.Drawing.Point(197, 195);
			this.LabelRawValueType.Name = "LabelRawValueType";
			this.LabelRawValueType.Size = new System.Drawing.Size(91, 14);
			this.LabelRawValueType.TabIndex = 49;
			this.LabelRawValueType.Text = "Raw Data Type";
			this.CheckBoxTopHour.AutoSize = true;
			this.CheckBoxTopHour.FlatStyle = FlatStyle.Flat;
			this.CheckBoxTopHour.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CheckBoxTopHour.Location = new System.Drawing.Point(272, 116);
			this.CheckBoxTopHour.Name = "CheckBoxTopHour";
			this.CheckBoxTopHour.Size = new System.Drawing.Size(92, 18);
			this.CheckBoxTopHour.TabIndex = 34;
			this.CheckBoxTopHour.Text = "Top Of Hour";
			this.CheckBoxTopHour.UseVisualStyleBackColor = true;
			this.CheckBoxTopHour.CheckedChanged += new EventHandler(this.OnGUIDataChanged);
			this.NumericUpDownRealTimeLoc.Location = new System.Drawing.Point(132, 163);
			this.NumericUpDownRealTimeLoc.Name = "NumericUpDownRealTimeLoc";
			this.NumericUpDownRealTimeLoc.Size = new System.Drawing.Size(110, 22);
			this.NumericUpDownRealTimeLoc.TabIndex = 37;
			this.NumericUpDownRealTimeLoc.TextAlign = HorizontalAlignment.Center;
			this.NumericUpDownRealTimeLoc.Visible = false;
			this.NumericUpDownRealTimeLoc.ValueChanged += new EventHandler(this.OnGUIDataChanged);
			this.LabelRealTimeLoc.AutoSize = true;
			this.LabelRealTimeLoc.Location = new System.Drawing.Point(132, 145);
			this.LabelRealTimeLoc.Name = "LabelRealTimeLoc";
			this.LabelRealTimeLoc.Size = new System.Drawing.Size(194, 14);
			this.LabelRealTimeLoc.TabIndex = 48;
			this.LabelRealTimeLoc.Text = "Real Time Loc (Beta Version Only)";
			this.LabelRealTimeLoc.Visible = false;
			this.CheckBoxChannelVisible.AutoSize = true;
			this.CheckBoxChannelVisible.FlatStyle = FlatStyle.Flat;
			this.CheckBoxChannelVisible.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CheckBoxChannelVisible.Location = new System.Drawing.Point(14, 13);
			this.CheckBoxChannelVisible.Name = "CheckBoxChannelVisible";
			this.CheckBoxChannelVisible.Size = new System.Drawing.Size(103, 18);
			this.CheckBoxChannelVisible.TabIndex = 46;
			this.CheckBoxChannelVisible.Text = "Channel Visible";
			this.CheckBoxChannelVisible.UseVisualStyleBackColor = true;
			this.CheckBoxChannelVisible.CheckedChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelFullVoltage.Location = new System.Drawing.Point(14, 321);
			this.MaskedTextBoxChannelFullVoltage.Name = "MaskedTextBoxChannelFullVoltage";
			this.MaskedTextBoxChannelFullVoltage.Size = new System.Drawing.Size(179, 22);
			this.MaskedTextBoxChannelFullVoltage.TabIndex = 44;
			this.MaskedTextBoxChannelFullVoltage.TextAlign = HorizontalAlignment.Center;
			this.MaskedTextBoxChannelFullVoltage.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelUnit.Location = new System.Drawing.Point(14, 114);
			this.MaskedTextBoxChannelUnit.Name = "MaskedTextBoxChannelUnit";
			this.MaskedTextBoxChannelUnit.Size = new System.Drawing.Size(109, 22);
			this.MaskedTextBoxChannelUnit.TabIndex = 31;
			this.MaskedTextBoxChannelUnit.TextAlign = HorizontalAlignment.Center;
			this.MaskedTextBoxChannelUnit.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.ComboBoxChannelType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBoxChannelType.FlatStyle = FlatStyle.Flat;
			this.ComboBoxChannelType.FormattingEnabled = true;
			this.ComboBoxChannelType.Location = new System.Drawing.Point(132, 114);
			this.ComboBoxChannelType.Name = "ComboBoxChannelType";
			this.ComboBoxChannelType.Size = new System.Drawing.Size(132, 22);
			this.ComboBoxChannelType.Sorted = true;
			this.ComboBoxChannelType.TabIndex = 33;
			this.ComboBoxChannelType.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelOffSet.Location = new System.Drawing.Point(14, 267);
			this.MaskedTextBoxChannelOffSet.Name = "MaskedTextBoxChannelOffSet";
			this.MaskedTextBoxChannelOffSet.Size = new System.Drawing.Size(179, 22);
			this.MaskedTextBoxChannelOffSet.TabIndex = 43;
			this.MaskedTextBoxChannelOffSet.TextAlign = HorizontalAlignment.Center;
			this.MaskedTextBoxChannelOffSet.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.MaskedTextBoxChannelMultiplier.Location = new System.Drawing.Point(14, 215);
			this.MaskedTextBoxChannelMultiplier.Name = "MaskedTextBoxChannelMultiplier";
			this.MaskedTextBoxChannelMultiplier.Size = new System.Drawing.Size(179, 22);
			this.MaskedTextBoxChannelMultiplier.TabIndex = 38;
			this.MaskedTextBoxChannelMultiplier.TextAlign = HorizontalAlignment.Center;
			this.MaskedTextBoxChannelMultiplier.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.NumericUpDownChannelPrecision.Location = new System.Drawing.Point(14, 163);
			this.NumericUpDownChannelPrecision.Name = "NumericUpDownChannelPrecision";
			this.NumericUpDownChannelPrecision.Size = new System.Drawing.Size(110, 22);
			this.NumericUpDownChannelPrecision.TabIndex = 35;
			this.NumericUpDownChannelPrecision.TextAlign = HorizontalAlignment.Center;
			this.NumericUpDownChannelPrecision.ValueChanged += new EventHandler(this.OnGUIDataChanged);
			this.LabelFullScale.AutoSize = true;
			this.LabelFullScale.Location = new System.Drawing.Point(14, 298);
			this.LabelFullScale.Name = "LabelFullScale";
			this.LabelFullScale.Size = new System.Drawing.Size(149, 14);
			this.LabelFullScale.TabIndex = 47;
			this.LabelFullScale.Text = "Channel Full Scale Voltage";
			this.LabelOffSet.AutoSize = true;
			this.LabelOffSet.Location = new System.Drawing.Point(14, 246);
			this.LabelOffSet.Name = "LabelOffSet";
			this.LabelOffSet.Size = new System.Drawing.Size(43, 14);
			this.LabelOffSet.TabIndex = 45;
			this.LabelOffSet.Text = "OffSet";
			this.LabelMultiplier.AutoSize = true;
			this.LabelMultiplier.Location = new System.Drawing.Point(14, 195);
			this.LabelMultiplier.Name = "LabelMultiplier";
			this.LabelMultiplier.Size = new System.Drawing.Size(54, 14);
			this.LabelMultiplier.TabIndex = 41;
			this.LabelMultiplier.Text = "Multiplier";
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(14, 145);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 14);
			this.label19.TabIndex = 39;
			this.label19.Text = "Precision";
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(132, 96);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(64, 14);
			this.label18.TabIndex = 36;
			this.label18.Text = "Data Type";
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(14, 96);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(29, 14);
			this.label15.TabIndex = 32;
			this.label15.Text = "Unit";
			this.NumericUpDownChannelNumber.Location = new System.Drawing.Point(14, 64);
			this.NumericUpDownChannelNumber.Name = "NumericUpDownChannelNumber";
			this.NumericUpDownChannelNumber.Size = new System.Drawing.Size(110, 22);
			this.NumericUpDownChannelNumber.TabIndex = 26;
			this.NumericUpDownChannelNumber.TextAlign = HorizontalAlignment.Center;
			this.NumericUpDownChannelNumber.ValueChanged += new EventHandler(this.OnGUIDataChanged);
			this.LabelChannelNumber.AutoSize = true;
			this.LabelChannelNumber.Location = new System.Drawing.Point(14, 44);
			this.LabelChannelNumber.Name = "LabelChannelNumber";
			this.LabelChannelNumber.Size = new System.Drawing.Size(69, 14);
			this.LabelChannelNumber.TabIndex = 27;
			this.LabelChannelNumber.Text = "Channel No";
			this.MaskedTextBoxChannelName.Location = new System.Drawing.Point(132, 64);
			this.MaskedTextBoxChannelName.Name = "MaskedTextBoxChannelName";
			this.MaskedTextBoxChannelName.Size = new System.Drawing.Size(132, 22);
			this.MaskedTextBoxChannelName.TabIndex = 28;
			this.MaskedTextBoxChannelName.TextAlign = HorizontalAlignment.Center;
			this.MaskedTextBoxChannelName.TextChanged += new EventHandler(this.OnGUIDataChanged);
			this.LabelChannelName.AutoSize = true;
			this.LabelChannelName.Location = new System.Drawing.Point(132, 44);
			this.LabelChannelName.Name = "LabelChannelName";
			this.LabelChannelName.Size = new System.Drawing.Size(85, 14);
			this.LabelChannelName.TabIndex = 29;
			this.LabelChannelName.Text = "Channel Name";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.MaskedTextBoxAliasName);
			this.Controls.Add(this.LabelAliasName);
			this.Controls.Add(this.MaskedTextBoxDescriptorNumber);
			this.Controls.Add(this.LabelDescriptorNumber);
			this.Controls.Add(this.MaskedTextBoxRawValueType);
			this.Controls.Add(this.LabelRawValueType);
			this.Controls.Add(this.CheckBoxTopHour);
			this.Controls.Add(this.NumericUpDownRealTimeLoc);
			this.Controls.Add(this.LabelRealTimeLoc);
			this.Controls.Add(this.CheckBoxChannelVisible);
			this.Controls.Add(this.MaskedTextBoxChannelFullVoltage);
			this.Controls.Add(this.MaskedTextBoxChannelUnit);
			this.Controls.Add(this.ComboBoxChannelType);
			this.Controls.Add(this.MaskedTextBoxChannelOffSet);
			this.Controls.Add(this.MaskedTextBoxChannelMultiplier);
			this.Controls.Add(this.NumericUpDownChannelPrecision);
			this.Controls.Add(this.LabelFullScale);
			this.Controls.Add(this.LabelOffSet);
			this.Controls.Add(this.LabelMultiplier);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.NumericUpDownChannelNumber);
			this.Controls.Add(this.LabelChannelNumber);
			this.Controls.Add(this.MaskedTextBoxChannelName);
			this.Controls.Add(this.LabelChannelName);
			this.Name = "ChannelBasicInfoEditControl";
			this.Size = new System.Drawing.Size(516, 379);
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownRealTimeLoc).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownChannelPrecision).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownChannelNumber).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
