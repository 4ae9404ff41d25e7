/*
 * Holds the SMTP account settings and copies them to and from an XML node through XmlControlBase,
 * one child element per property. PushToXML writes six elements named after the properties, and
 * PopFromXML searches for the same names to read them back.
 */
using System.Xml;
using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>The SMTP account that sends every e-mail and SMS.</summary>
    public class SenderInfo
    {
        public string SmtpServerAddress { get; set; } = string.Empty;
        /// <summary>
        /// Port 25 is the standard SMTP port; it stays in use until a stored value replaces it.
        /// </summary>
        public int SmtpServerPort { get; set; } = 25;
        public bool UseSSL { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string From { get; set; } = string.Empty;

        /// <summary>
        /// The element names written here must match the ones PopFromXML searches for, or a saved
        /// value is not read back and the current one is kept instead.
        /// </summary>
        public void PushToXML(XmlControlBase Xml, XmlNode Node)
        {
            Xml.AddXmlNode(Node, "SmtpServerAddress", SmtpServerAddress);
            Xml.AddXmlNode(Node, "SmtpServerPort", SmtpServerPort);
            Xml.AddXmlNode(Node, "UseSSL", UseSSL);
            Xml.AddXmlNode(Node, "UserName", UserName);
            Xml.AddXmlNode(Node, "Password", Password);
            Xml.AddXmlNode(Node, "From", From);
        }

        /// <summary>Each value missing from the node keeps its current one.</summary>
        public void PopFromXML(XmlControlBase Xml, XmlNode Node)
        {
            SmtpServerAddress = XmlControlBase.GetItemValue(Xml.Search(Node, "SmtpServerAddress", false), SmtpServerAddress);
            SmtpServerPort = XmlControlBase.GetItemValue(Xml.Search(Node, "SmtpServerPort", false), SmtpServerPort);
            UseSSL = XmlControlBase.GetItemValue(Xml.Search(Node, "UseSSL", false), UseSSL);
            UserName = XmlControlBase.GetItemValue(Xml.Search(Node, "UserName", false), UserName);
            Password = XmlControlBase.GetItemValue(Xml.Search(Node, "Password", false), Password);
            From = XmlControlBase.GetItemValue(Xml.Search(Node, "From", false), From);
        }
    }
}
