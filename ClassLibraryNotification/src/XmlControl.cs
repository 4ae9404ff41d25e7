/*
 * XmlControlBase subclass with two static loaders, one for an XML string and one for a file; on
 * any exception they show it and return null instead of throwing.
 */
using ClassLibraryBase;
using System;

namespace ClassLibraryNotification
{
    public class XmlControl : XmlControlBase
    {
        public XmlControl(object RootName)
            : base(RootName)
        { }

        /// <summary>
        /// Private parameterless constructor, used only by the two loaders.
        /// </summary>
        private XmlControl()
        { }

        public static XmlControlBase ReadXmlString(string XmlString)
        {
            XmlControlBase XmlCtrl = null;

            try
            {
                XmlCtrl = new XmlControl();
                XmlCtrl.LoadXml(XmlString);
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
                // Null tells the caller that loading failed, and the partly loaded instance is
                // dropped.
                XmlCtrl = null;
            }

            return XmlCtrl;
        }

        public static XmlControl ReadXmlFile(string FileName)
        {
            XmlControl XmlCtrl = null;

            try
            {
                XmlCtrl = new XmlControl();
                XmlCtrl.Load(FileName);
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
                XmlCtrl = null;
            }

            return XmlCtrl;
        }
    }
}
