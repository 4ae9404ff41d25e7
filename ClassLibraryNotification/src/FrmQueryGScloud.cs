using ClassLibraryBase;
using System;

namespace ClassLibraryNotification
{
    /// <summary>Add Device on the cloud model node: the serial number, API key and daylight saving of the new device.</summary>
    public partial class FrmQueryGScloud : FormBase
    {
        protected override void OnWindowsColorToneChanged() { base.OnWindowsColorToneChanged(); NativeDllImport.SyncColor(this); }

        public FrmQueryGScloud()
        {
            InitializeComponent();
            CloudSettingCtrl.EditEnabled = true;
            CloudSettingCtrl_OnDataChanged(this, EventArgs.Empty);
        }

        public string SerialNumber { get { return CloudSettingCtrl.SerialNumber.Trim(); } }
        public string ApiKey { get { return CloudSettingCtrl.ApiKey.Trim(); } }
        public bool DayLightSaving { get { return CloudSettingCtrl.DayLightSaving; } }

        private void CloudSettingCtrl_OnDataChanged(object sender, EventArgs e)
        {
            ButtonOK.Enabled = SerialNumber.Length > 0;
        }
    }
}
