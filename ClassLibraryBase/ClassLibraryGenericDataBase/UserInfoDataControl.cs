/*
 * Holds one recipient's name and contact details for e-mail, SMS and Twitter, reads and writes
 * them as child elements of an XML node, and keeps the recipients in a list. PushToXML writes the
 * same element names that the XML constructor searches for, so a recipient that is written reads
 * back with the same values. ActionList starts empty and is filled from outside. The address book
 * clears every ActionList through ClearActionList before they are filled again.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ClassLibraryBase;

namespace ClassLibraryGenericDataBase
{
    /// <summary>One recipient of the address book.</summary>
    public class UserInfoDataControl
    {
        public long ID { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string EmailAddress { get; set; } = string.Empty;
        public string SmsPhone { get; set; } = string.Empty;
        public string AuxPhone { get; set; } = string.Empty;
        public string SmsProviderID { get; set; } = string.Empty;
        public string SmsEmail { get; set; } = string.Empty;
        public string TwitterToken { get; set; } = string.Empty;
        public string TwitterSecret { get; set; } = string.Empty;

        /// <summary>The actions that name this recipient, filled by MsgActionDataList.AssignUserInfoSet.</summary>
        public List<MsgActionDataControl> ActionList { get; } = new List<MsgActionDataControl>();

        /// <summary>
        /// SMS counts as available by SmsEmail, the gateway address that SmsMessageJobRecipient
        /// sends to, not by SmsPhone.
        /// </summary>
        public bool IsEmailAvailable { get { return !string.IsNullOrWhiteSpace(EmailAddress); } }
        public bool IsSmsAvailable { get { return !string.IsNullOrWhiteSpace(SmsEmail); } }
        /// <summary>
        /// Twitter needs both the token and its secret; one without the other counts as
        /// unavailable.
        /// </summary>
        public bool IsTwitterAvailable { get { return !string.IsNullOrWhiteSpace(TwitterToken) && !string.IsNullOrWhiteSpace(TwitterSecret); } }

        public UserInfoDataControl()
        {
            // IDs come from the same counter as rule IDs, so a new recipient's ID is larger than
            // any ID handed out before it in this run.
            ID = MsgRuleDataControlBase.NewID();
        }

        /// <summary>Reads a recipient written by PushToXML; one without an ID gets -1.</summary>
        public UserInfoDataControl(XmlControlBase Xml, XmlNode Node)
        {
            ID = XmlControlBase.GetItemValue(Xml.Search(Node, "ID", false), -1L);
            UserName = XmlControlBase.GetItemValue(Xml.Search(Node, "UserName", false));
            EmailAddress = XmlControlBase.GetItemValue(Xml.Search(Node, "EmailAddress", false));
            SmsPhone = XmlControlBase.GetItemValue(Xml.Search(Node, "SmsPhone", false));
            AuxPhone = XmlControlBase.GetItemValue(Xml.Search(Node, "AuxPhone", false));
            SmsProviderID = XmlControlBase.GetItemValue(Xml.Search(Node, "SmsProviderID", false));
            SmsEmail = XmlControlBase.GetItemValue(Xml.Search(Node, "SmsEmail", false));
            TwitterToken = XmlControlBase.GetItemValue(Xml.Search(Node, "TwitterToken", false));
            TwitterSecret = XmlControlBase.GetItemValue(Xml.Search(Node, "TwitterSecret", false));
        }

        public void PushToXML(XmlControlBase Xml, XmlNode Node)
        {
            Xml.AddXmlNode(Node, "ID", ID);
            Xml.AddXmlNode(Node, "UserName", UserName);
            Xml.AddXmlNode(Node, "EmailAddress", EmailAddress);
            Xml.AddXmlNode(Node, "SmsPhone", SmsPhone);
            Xml.AddXmlNode(Node, "AuxPhone", AuxPhone);
            Xml.AddXmlNode(Node, "SmsProviderID", SmsProviderID);
            Xml.AddXmlNode(Node, "SmsEmail", SmsEmail);
            Xml.AddXmlNode(Node, "TwitterToken", TwitterToken);
            Xml.AddXmlNode(Node, "TwitterSecret", TwitterSecret);
        }

        /// <summary>The same recipient with the same contact information.</summary>
        public override bool Equals(object Other)
        {
            UserInfoDataControl User = Other as UserInfoDataControl;
            // ActionList is left out, so two recipients with the same stored details are equal
            // whatever actions point at them.
            return User != null && User.ID == ID && User.UserName == UserName && User.EmailAddress == EmailAddress
                && User.SmsPhone == SmsPhone && User.AuxPhone == AuxPhone && User.SmsProviderID == SmsProviderID
                && User.SmsEmail == SmsEmail && User.TwitterToken == TwitterToken && User.TwitterSecret == TwitterSecret;
        }

        public override int GetHashCode()
        {
            // Only the ID is hashed. Equal recipients always share an ID, so they hash alike, and
            // edits to the contact fields leave the hash unchanged.
            return ID.GetHashCode();
        }

        public override string ToString()
        {
            return UserName;
        }
    }

    /// <summary>The address book.</summary>
    public class UserInfoDataList : List<UserInfoDataControl>
    {
        public void ClearActionList()
        {
            // Clears every recipient's actions so that a new assignment does not add to the old
            // one.
            foreach (UserInfoDataControl User in this)
                User.ActionList.Clear();
        }
    }
}
