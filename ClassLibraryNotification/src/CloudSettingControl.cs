/*
 * Wraps an API key box, a serial number box and a daylight saving check box in one settings panel
 * and exposes them as properties. User edits in any of the three raise OnDataChanged through one
 * shared handler. Values assigned through the properties are written with that handler detached,
 * so loading settings in code reports no change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public partial class CloudSettingControl : ClassLibraryBase.UserControlBase
    {
        /// <summary>
        /// Runs the base colour sync first, then passes this control to the native helper.
        /// </summary>
        public override void SyncControlColor()
        {
            base.SyncControlColor();
            ClassLibraryBase.NativeDllImport.SyncButton(this);
        }
        public CloudSettingControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The getter reads only the API box, so it relies on the setter changing all three inputs
        /// together.
        /// </summary>
        public bool EditEnabled
        {
            get
            {
                return !MaskedTextBoxAPI.ReadOnly;
            }
            set
            {
                MaskedTextBoxAPI.ReadOnly = !value;
                MaskedTextBoxSN.ReadOnly = !value;
                CheckBoxDayLightSaving.Enabled = value;

                // Colours are reset after each toggle so read-only boxes keep the window
                // background and the group box text colour instead of the greyed read-only look;
                // Parent is the group box set up in InitializeComponent.
                MaskedTextBoxAPI.BackColor = System.Drawing.SystemColors.Window;
                MaskedTextBoxSN.BackColor = System.Drawing.SystemColors.Window;
                MaskedTextBoxAPI.ForeColor = MaskedTextBoxAPI.Parent.ForeColor;
                MaskedTextBoxSN.ForeColor = MaskedTextBoxSN.Parent.ForeColor;
                CheckBoxDayLightSaving.ForeColor = CheckBoxDayLightSaving.Parent.ForeColor;
            }
        }

        public string ApiKey
        {
            get
            {
                return MaskedTextBoxAPI.Text;
            }
            set
            {
                // Detaching the handler around the assignment keeps a load from code from raising
                // OnDataChanged; the serial number and daylight setters follow the same pattern.
                MaskedTextBoxAPI.TextChanged -= new EventHandler(GUI_OnDataChanged);
                MaskedTextBoxAPI.Text = value;
                MaskedTextBoxAPI.TextChanged += new EventHandler(GUI_OnDataChanged);
            }
        }

        public string SerialNumber
        {
            get
            {
                return MaskedTextBoxSN.Text;
            }
            set
            {
                MaskedTextBoxSN.TextChanged -= new EventHandler(GUI_OnDataChanged);
                MaskedTextBoxSN.Text = value;
                MaskedTextBoxSN.TextChanged += new EventHandler(GUI_OnDataChanged);
            }
        }

        public Boolean DayLightSaving
        {
            get
            {
                return CheckBoxDayLightSaving.Checked;
            }
            set
            {
                CheckBoxDayLightSaving.CheckedChanged -= new EventHandler(GUI_OnDataChanged);
                CheckBoxDayLightSaving.Checked = value;
                CheckBoxDayLightSaving.CheckedChanged += new EventHandler(GUI_OnDataChanged);
            }
        }

        public event EventHandler OnDataChanged;

        private void GUI_OnDataChanged(object sender, EventArgs e)
        {
            if (OnDataChanged != null)
            {
                // Forwards with this control as sender and a fresh EventArgs, so listeners see the
                // settings control rather than the inner box that changed.
                OnDataChanged(this, new EventArgs());
            }
        }
    }
}
