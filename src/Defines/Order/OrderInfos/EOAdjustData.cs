/*
 * Collects one adjustment: its kind, the function to apply and a list of keyed numbers. AddValue
 * wraps a key and a number into an EOAdjustValue and appends it, keeping duplicates and call
 * order. ToString joins the values as Key=Value pairs.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class EOAdjustData
    {
        #region constructors and destructors

        public EOAdjustData()
        {
            // Values starts empty so AddValue can append right away.
            this.Values = new List<EOAdjustValue>();
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "AdjustParamKind")]
        public DEVICE_ADJUSTMENT AdjustParamKind { get; set; }

        [XmlElement(ElementName = "AdjustFunction")]
        public AdjustmentDefines.ADJUSTMENT_FUNCTION AdjustFunction { get; set; }

        [XmlElement(ElementName = "Values")]
        public List<EOAdjustValue> Values { get; set; }

        #endregion

        #region Methods

        public void AddValue(AdjustmentDefines.ADJUSTMENT_PARAMS key, double value)
        {
            this.Values.Add(new EOAdjustValue { Key = key, Value = value });
        }

        public override string ToString()
        {
            // For values OFFSET_X 1.5 and OFFSET_Y -2.25, the Values line reads "OFFSET_X=1.5,
            // OFFSET_Y=-2.25" under a culture that uses a dot as the decimal separator.
            return string.Format(
                "AdjustParamKind:    {0}\r\n" +
                "AdjustFunction:     {1}\r\n" +
                "Values:             {2}\r\n",
                this.AdjustParamKind,
                this.AdjustFunction,
                string.Join(", ", this.Values));
        }

        #endregion
    }
}
