using ClassLibraryBase;
using System;

namespace ClassLibraryNotification
{
    public class XmlControl : XmlControlBase
    {
        public XmlControl(object RootName)
            : base(RootName)
        { }

        private XmlControl()
        { }

        /// <summary>
        /// Returns null when the string cannot be loaded; the error is shown to the user here, so
        /// callers only need to check for null.
        /// </summary>
        public static XmlControlBase ReadXmlString(string XmlString)
        {
            XmlControlBase APlotSetCtrl = null;

            try
            {
                APlotSetCtrl = new XmlControl();
                APlotSetCtrl.LoadXml(XmlString);
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
                APlotSetCtrl = null;
            }

            return APlotSetCtrl;
        }

        /// <summary>
        /// Returns null when the file cannot be loaded; the error is shown to the user here, so
        /// callers only need to check for null.
        /// </summary>
        public static XmlControl ReadXmlFile(string FileName)
        {
            XmlControl APlotSetCtrl = null;

            try
            {
                APlotSetCtrl = new XmlControl();
                APlotSetCtrl.Load(FileName);
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
                APlotSetCtrl = null;
            }

            return APlotSetCtrl;
        }
    }
}
