using System;
using System.Globalization;
using System.Xml;

namespace ClassLibraryBase
{
    /// <summary>
    /// An XML document under one root element. Tags are any objects whose text is the element
    /// name (the callers pass enum values); values are written as invariant text and read back
    /// with GetItemValue.
    /// </summary>
    public class XmlControlBase
    {
        protected XmlDocument Document = new XmlDocument();

        protected XmlControlBase()
        { }

        public XmlControlBase(object RootName)
        {
            Document.AppendChild(Document.CreateElement(RootName.ToString()));
        }

        private XmlNode Parent(XmlNode Node)
        {
            return Node ?? Document.DocumentElement;
        }

        private static string ToText(object Value)
        {
            return Value is IFormattable ? ((IFormattable)Value).ToString(null, CultureInfo.InvariantCulture) : Value.ToString();
        }

        /// <summary>Adds a child element under Parent (the root when null), with Value as its text unless null.</summary>
        public XmlNode AddXmlNode(XmlNode Parent, object Tag, object Value)
        {
            XmlNode Node = this.Parent(Parent).AppendChild(Document.CreateElement(Tag.ToString()));
            if (Value != null)
                Node.InnerText = ToText(Value);
            return Node;
        }

        /// <summary>The child element Tag under Parent, added when missing; its text is set unless Value is null.</summary>
        public XmlNode UpdateXmlElement(XmlNode Parent, object Tag, object Value)
        {
            XmlNode Node = Search(Parent, Tag, true);
            if (Value != null)
                Node.InnerText = ToText(Value);
            return Node;
        }

        /// <summary>The first child element Tag under Parent (the root when null); with CreateOrNot a missing one is added.</summary>
        public XmlNode Search(XmlNode Parent, object Tag, bool CreateOrNot)
        {
            XmlNode Node = this.Parent(Parent)[Tag.ToString()];
            if (Node == null && CreateOrNot)
                Node = AddXmlNode(Parent, Tag, null);
            return Node;
        }

        public void Load(string FileName)
        {
            Document.Load(FileName);
        }

        public void LoadXml(string Xml)
        {
            Document.LoadXml(Xml);
        }

        public void WriteToFile(string FileName)
        {
            XmlWriterSettings Settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter Writer = XmlWriter.Create(FileName, Settings))
                Document.Save(Writer);
        }

        /// <summary>The element's text, or an empty string for no element.</summary>
        public static string GetItemValue(XmlNode Node)
        {
            return Node == null ? string.Empty : Node.InnerText;
        }

        /// <summary>The element's text, or Default for no element or an empty one.</summary>
        public static string GetItemValue(XmlNode Node, string Default)
        {
            return string.IsNullOrEmpty(GetItemValue(Node)) ? Default : Node.InnerText;
        }

        public static bool GetItemValue(XmlNode Node, bool Default)
        {
            return bool.TryParse(GetItemValue(Node), out bool Value) ? Value : Default;
        }

        public static int GetItemValue(XmlNode Node, int Default)
        {
            return int.TryParse(GetItemValue(Node), NumberStyles.Integer, CultureInfo.InvariantCulture, out int Value) ? Value : Default;
        }

        public static long GetItemValue(XmlNode Node, long Default)
        {
            return long.TryParse(GetItemValue(Node), NumberStyles.Integer, CultureInfo.InvariantCulture, out long Value) ? Value : Default;
        }

        public static double GetItemValue(XmlNode Node, double Default)
        {
            return double.TryParse(GetItemValue(Node), NumberStyles.Float, CultureInfo.InvariantCulture, out double Value) ? Value : Default;
        }
    }
}
