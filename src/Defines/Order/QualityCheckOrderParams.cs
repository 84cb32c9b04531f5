/*
 * QualityCheckOrderParams adds quality-check data and a quality-check type to the exposure
 * parameters. For log output it overrides the XML attributes so that the bulky QualityCheckInfo
 * members are left out.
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
    public class QualityCheckOrderParams : ExposureParamsBase
    {
        #region constructors and destructors

        public QualityCheckOrderParams()
            : base()
        {
            this.QualityCheckInfo = new QualityCheckInfo();
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "QualityCheckInfo")]
        public QualityCheckInfo QualityCheckInfo { get; set; }

        [XmlElement(ElementName = "QualityCheckType")]
        public QualityCheckType QualityCheckType { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Prints QualityCheckInfo in quotes after the base text; QualityCheckType is not included.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "{0}\r\n" +
                "QualityCheckInfo:       \"{1}\"\r\n",
                base.ToString(), 
                this.QualityCheckInfo);
        }

        /// <summary>
        /// Starts from the base's overrides, which are a new object on every call, then marks four
        /// QualityCheckInfo members as ignored: DataResult, Report, TiffImage and ImageContainer.
        /// In GetXmlLogString this runs only when the serializer for this type is first built.
        /// </summary>
        public override XmlAttributeOverrides GetXmlAttributeOverrides()
        {
            XmlAttributeOverrides xmlAttributeOverrides = base.GetXmlAttributeOverrides();

            // Each member needs its own XmlAttributes object, because the overrides collection
            // registers each member under its own entry.
            XmlAttributes xmlAttributes = new XmlAttributes { XmlIgnore = true };
            xmlAttributes.XmlElements.Add(new XmlElementAttribute("DataResult"));
            xmlAttributeOverrides.Add(typeof(QualityCheckInfo), "DataResult", xmlAttributes);

            XmlAttributes xmlAttributes2 = new XmlAttributes { XmlIgnore = true };
            xmlAttributes2.XmlElements.Add(new XmlElementAttribute("Report"));
            xmlAttributeOverrides.Add(typeof(QualityCheckInfo), "Report", xmlAttributes2);

            XmlAttributes xmlAttributes3 = new XmlAttributes { XmlIgnore = true };
            xmlAttributes3.XmlElements.Add(new XmlElementAttribute("TiffImage"));
            xmlAttributeOverrides.Add(typeof(QualityCheckInfo), "TiffImage", xmlAttributes3);

            XmlAttributes xmlAttributes4 = new XmlAttributes { XmlIgnore = true };
            xmlAttributes4.XmlElements.Add(new XmlElementAttribute("ImageContainer"));
            xmlAttributeOverrides.Add(typeof(QualityCheckInfo), "ImageContainer", xmlAttributes4);

            return xmlAttributeOverrides;
        }
        #endregion
    }
}
