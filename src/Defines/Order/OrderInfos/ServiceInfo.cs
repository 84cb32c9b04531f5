/*
 * Wraps the adjust data of a service order. ToString prints a label line followed by the adjust
 * data text, or nothing after the label when AdjustData is null.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class ServiceInfo
    {
        #region Public Properties

        [XmlElement(ElementName = "AdjustData")]
        public EOAdjustData AdjustData { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format("AdjustData:\r\n{0}", this.AdjustData);
        }

        #endregion
    }
}
