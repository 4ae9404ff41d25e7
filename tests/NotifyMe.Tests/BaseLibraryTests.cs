using System.IO;
using ClassLibraryBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NotifyMe.Tests
{
    public class BaseLibraryTests
    {
        [Fact]
        public void StoredPasswordDecodesToTheTypedTextEvenWhenEncodingGivesUnprintableCharacters()
        {
            // "smpt" XOR "SMPT" gives control characters; the printable form must still come back.
            foreach (string Typed in new[] { "smpt", "p@ss w0rd!", "" })
            {
                string Stored = ProjectUserAccountControl.AsciiToPrintableString(Encrypt.ExecEncrypt(Typed, "SMPT"));
                Assert.Matches("^[0-9A-F]*$", Stored);
                Assert.Equal(Typed, Encrypt.ExecEncrypt(ProjectUserAccountControl.PrintableStringToAscii(Stored), "SMPT"));
            }
        }

        [Fact]
        public void IniWrittenByOneControlReadsBackInAnotherAndMissingKeysGiveTheDefault()
        {
            string File = Path.GetTempFileName();
            AsciiIniControl Writer = new AsciiIniControl();
            Writer.PushIniRecord("SMTP", "Address", "127.0.0.1");
            Writer.PushIniRecord("SMTP", "Port", 2525);
            Writer.PushIniRecord("SMTP", "UseSSL", true);
            Writer.SaveToFile(File);

            AsciiIniControl Reader = new AsciiIniControl(File);
            Assert.Equal("127.0.0.1", Reader.PopIniRecord("SMTP", "Address", ""));
            Assert.Equal(2525, Reader.PopIniRecord("SMTP", "Port", 25));
            Assert.True(Reader.PopIniRecord("SMTP", "UseSSL", false));
            Assert.Equal(25, Reader.PopIniRecord("SMTP", "Missing", 25));
            Assert.Equal("x", Reader.PopIniRecord("Other", "Address", "x"));
        }

        [Fact]
        public void XmlTreeWrittenByXmlControlBaseReadsBackValueByValue()
        {
            string File = Path.GetTempFileName();
            XmlControlBase Writer = new XmlControlBase("Root");
            var Device = Writer.AddXmlNode(null, "Device", null);
            Writer.AddXmlNode(Device, "SerialNumber", "SN-1");
            Writer.AddXmlNode(Device, "ExecPoll", false);
            Writer.AddXmlNode(Device, "SpanToPoll", 15);
            Writer.AddXmlNode(Device, "LastRecUtc", 1700000000000L);
            Writer.AddXmlNode(Device, "Threshold", 30.5);
            Writer.WriteToFile(File);

            XmlControlBase Reader = new XmlControlBase("Root");
            Reader.Load(File);
            var Read = Reader.Search(null, "Device", false);
            Assert.Equal("SN-1", XmlControlBase.GetItemValue(Reader.Search(Read, "SerialNumber", true)));
            Assert.False(XmlControlBase.GetItemValue(Reader.Search(Read, "ExecPoll", true), true));
            Assert.Equal(15, XmlControlBase.GetItemValue(Reader.Search(Read, "SpanToPoll", true), 5));
            Assert.Equal(1700000000000L, XmlControlBase.GetItemValue(Reader.Search(Read, "LastRecUtc", true), 0L));
            Assert.Equal(30.5, XmlControlBase.GetItemValue(Reader.Search(Read, "Threshold", true), 0.0));
            Assert.Equal(7, XmlControlBase.GetItemValue(Reader.Search(Read, "Missing", true), 7));
        }
    }
}
