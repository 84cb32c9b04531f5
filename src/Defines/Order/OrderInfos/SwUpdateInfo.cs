/*
 * Holds the SuiFileData byte array, which XmlSerializer writes as one base64 element; the class
 * does not override ToString.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class SwUpdateInfo
    {
        #region Public Properties

        [XmlElement(ElementName = "SuiFileData")]
        public byte[] SuiFileData { get; set; }

        #endregion
    }
}
