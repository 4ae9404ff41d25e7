/*
 * Checks persistence: SMTP settings in SMTP.INI, the address book plus SMTP account in the
 * recipient XML, and devices with their channels in the device XML. It also checks how an SMS
 * gateway address is built. Parallel runs are turned off for the assembly, so tests that share the
 * static MessageCenter and CommonNodeArea run one at a time.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;
using ClassLibraryNotification;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NotifyMe.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Clears the private cached _SmtpInfo by reflection, so the SmtpInfo getter reads the file
        /// again instead of returning the object in memory.
        /// </summary>
        private static SenderInfo ReadSmtpInfoFromFile()
        {
            typeof(MessageCenter).GetField("_SmtpInfo", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return MessageCenter.SmtpInfo;
        }

        [Fact]
        public void SmtpSettingsSavedByMessageCenterReadBackWithThePasswordAsTypedAndDefaultsWhenMissing()
        {
            // "SMPT..." XOR the key "SMPT" starts with four NUL characters.
            MessageCenter.SetSmtpInfo(new SenderInfo { SmtpServerAddress = "127.0.0.1", SmtpServerPort = 2525, UserName = "me@example.com", Password = "SMPTp@ss w0rd", UseSSL = true });
            string IniFile = Path.Combine(DirectoryFunc.GetProjectUserIniFolder("SMTP", false), "SMTP.INI");
            // The password is not written as plain text, yet it reads back exactly as typed.
            Assert.DoesNotContain("p@ss", File.ReadAllText(IniFile));

            SenderInfo Read = ReadSmtpInfoFromFile();
            Assert.Equal("127.0.0.1", Read.SmtpServerAddress);
            Assert.Equal(2525, Read.SmtpServerPort);
            Assert.Equal("me@example.com", Read.UserName);
            // From was left unset, and it reads back equal to UserName.
            Assert.Equal("me@example.com", Read.From);
            Assert.Equal("SMPTp@ss w0rd", Read.Password);
            Assert.True(Read.UseSSL);

            // With the file gone, reading gives defaults: port 25 and empty user name and
            // password.
            File.Delete(IniFile);
            SenderInfo Defaults = ReadSmtpInfoFromFile();
            Assert.Equal(25, Defaults.SmtpServerPort);
            Assert.Equal(string.Empty, Defaults.UserName);
            Assert.Equal(string.Empty, Defaults.Password);
        }

        [Fact]
        public void AddressBookAndSmtpAccountSavedInRecipientXmlReadBack()
        {
            string Folder = TestServices.NewFolder();
            MessageCenter.SetSmtpInfo(new SenderInfo { SmtpServerAddress = "127.0.0.1", UserName = "me@example.com", Password = "secret" });
            UserSetControl Saved = new UserSetControl(Folder);
            UserInfoDataControl Bob = new UserInfoDataControl { UserName = "Bob", EmailAddress = "bob@example.com" };
            UserInfoDataControl Carol = new UserInfoDataControl { UserName = "Carol", SmsPhone = "555-123-4567", SmsProviderID = "Verizon", SmsEmail = "5551234567@vtext.com", TwitterToken = "t", TwitterSecret = "s" };
            Saved.UserSet.Add(Bob);
            Saved.UserSet.Add(Carol);
            Saved.SaveToXML();
            // Saving the address book also stores the SMTP account, without the plain password.
            Assert.DoesNotContain(">secret<", File.ReadAllText(UtilityFunc.GetUserSetXmlFileName(Folder)));

            // Changing the password in memory and then loading the file restores "secret", so
            // LoadFromXML overwrites MessageCenter.SmtpInfo.
            MessageCenter.SmtpInfo.Password = "changed";
            UserSetControl Loaded = new UserSetControl(Folder);
            Loaded.LoadFromXML();
            Assert.Equal(new[] { Bob, Carol }, Loaded.UserSet.ToArray());
            Assert.Equal("secret", MessageCenter.SmtpInfo.Password);
        }

        [Fact]
        public void SmsGatewayAddressIsThePhoneDigitsAtTheCarrierDomainAndCustomComesFirst()
        {
            // "Custom" must stay the first provider entry.
            Assert.Equal("Custom", SmsProviderDataControl.ProviderList[0].Company);
            SmsProviderCmp Verizon = SmsProviderDataControl.ProviderList.Find(Provider => Provider.Company == "Verizon");
            Assert.Equal("5551234567@vtext.com", Verizon.GetSmsEmail("(555) 123-4567"));
            Assert.Equal(string.Empty, Verizon.GetSmsEmail(""));
        }

        [Fact]
        public void DeviceSavedToDeviceXmlLoadsBackWithItsChannelsAndScanFlags()
        {
            string Folder = TestServices.NewFolder();
            // Device fields of string, bool, int and long types all go through the XML. Channel 1
            // has its flag set and channel 3 does not.
            DeviceControl Saved = new DeviceControl(ModelType.GS_Cloud, Folder) { SerialNumber = "GS1001", ApiKey = "KEY", DayLightSaving = true, ExecPoll = false, SpanToPoll = 30, TimeZoneID = "America/New_York", TimeZoneOffsetInMilliSecond = -18000000, LastRecUtc = 1797175200000 };
            ChannelProcessor Temperature = new ChannelProcessor(1) { ChannelName = "CH1", TableName = "CH1", AliasName = "Temperature", Unit = "C", DataTypeString = "Double" };
            Temperature.SetFlag();
            Saved.ChannelSet.AddChannel(Temperature);
            Saved.ChannelSet.AddChannel(new ChannelProcessor(3) { ChannelName = "CH3", TableName = "CH3", AliasName = "Battery", Unit = "V", DataTypeString = "Double" });
            Saved.SaveToXML();

            DeviceControl Loaded = new DeviceControl(ModelType.GS_Cloud, Folder);
            Loaded.LoadFromXML();
            Assert.Equal(("GS1001", "KEY", true, false, 30), (Loaded.SerialNumber, Loaded.ApiKey, Loaded.DayLightSaving, Loaded.ExecPoll, Loaded.SpanToPoll));
            Assert.Equal(("America/New_York", -18000000L, 1797175200000L), (Loaded.TimeZoneID, Loaded.TimeZoneOffsetInMilliSecond, Loaded.LastRecUtc));
            Assert.Equal(2, Loaded.ChannelSet.Count);
            // Channels come back in the order they were added, and their numbers 1 and 3 are kept
            // with the gap between them.
            ChannelProcessor First = Loaded.ChannelSet.GetChannelBySequence(0), Second = Loaded.ChannelSet.GetChannelBySequence(1);
            Assert.Equal((1, "CH1", "CH1", "Temperature", "C", "Double", true), (First.ChannelNumber, First.ChannelName, First.TableName, First.AliasName, First.Unit, First.DataTypeString, First.IsFlagSet));
            Assert.Equal((3, "Battery", false), (Second.ChannelNumber, Second.AliasName, Second.IsFlagSet));
        }
    }
}
