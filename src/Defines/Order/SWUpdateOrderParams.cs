/*
 * SWUpdateOrderParams adds software update information to the common order parameters. For log
 * output it leaves out the update file data.
 */
namespace Evvovik.Acquisition.Common.Order
{
    #region Usings

    using System;
    using System.Xml.Serialization;

    using Evvovik.Acquisition.Common.Defines;
    using Evvovik.Acquisition.Common.Defines.Order.OrderInfos;

    #endregion

    [Serializable]
    public class SWUpdateOrderParams : OrderParamsBase
    {
        #region Public Properties
        [XmlElement(ElementName = "SwUpdateInfo")]
        public SwUpdateInfo SwUpdateInfo { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Marks SwUpdateInfo.SuiFileData as ignored, so the XML produced by GetXmlLogString leaves
        /// out the file data. The rest of SwUpdateInfo is still written.
        /// </summary>
        public override XmlAttributeOverrides GetXmlAttributeOverrides()
        {
            XmlAttributeOverrides xmlAttributeOverrides = base.GetXmlAttributeOverrides();

            XmlAttributes xmlAttributes = new XmlAttributes { XmlIgnore = true };
            xmlAttributes.XmlElements.Add(new XmlElementAttribute("SuiFileData"));
            xmlAttributeOverrides.Add(typeof(SwUpdateInfo), "SuiFileData", xmlAttributes);
            return xmlAttributeOverrides;
        }
        #endregion
    }
}
