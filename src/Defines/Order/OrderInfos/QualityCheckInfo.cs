/*
 * Carries the binary outputs of a quality check as four byte arrays. XmlSerializer writes each
 * non-null array as one base64 element. ToString prints only the length of each array, with a null
 * array shown as 0, so the text log never contains the bytes.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class QualityCheckInfo
    {
        #region Public Properties

        [XmlElement(ElementName = "DataResult")]
        public byte[] DataResult { get; set; }

        [XmlElement(ElementName = "Report")]
        public byte[] Report { get; set; }

        [XmlElement(ElementName = "TiffImage")]
        public byte[] TiffImage { get; set; }

        [XmlElement(ElementName = "ImageContainer")]
        public byte[] ImageContainer { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            // With only a five-byte TiffImage set, the four lines read 0, 0, 5 and 0, in field
            // order.
            return string.Format(
                "DataResult:        {0}\r\n" +
                "Report:            {1}\r\n" +
                "TiffImage:         {2}\r\n" +
                "ImageContainer:    {3}\r\n",
                this.DataResult == null ? 0 : this.DataResult.Length,
                this.Report == null ? 0 : this.Report.Length,
                this.TiffImage == null ? 0 : this.TiffImage.Length,
                this.ImageContainer == null ? 0 : this.ImageContainer.Length);
        }

        #endregion
    }
}
