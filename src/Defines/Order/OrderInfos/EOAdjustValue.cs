/*
 * One adjustment value keyed by an offset parameter, serialized as Key and Value elements.
 * ToString gives Key=Value, so OFFSET_Y with -2.25 prints OFFSET_Y=-2.25, with the number
 * formatted in the current culture.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class EOAdjustValue
    {
        #region Public Properties

        [XmlElement(ElementName = "Key")]
        public AdjustmentDefines.ADJUSTMENT_PARAMS Key { get; set; }

        [XmlElement(ElementName = "Value")]
        public double Value { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format("{0}={1}", this.Key, this.Value);
        }

        #endregion
    }
}
