/*
 * Holds the device capabilities and the optional preselection program of an acquisition order. It
 * serializes them as DeviceCaps and DevicePreselections elements and formats both for the text
 * log.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class AcquisitionInfo
    {
        #region constructors and destructors

        public AcquisitionInfo()
        {
            // DeviceCaps starts out populated so callers can add technologies at once.
            // DevicePreselections stays null until it is set, and ToString then prints nothing
            // after its label.
            this.DeviceCaps = new DeviceCaps();
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "DeviceCaps")]
        public DeviceCaps DeviceCaps { get; set; }

        [XmlElement(ElementName = "DevicePreselections")]
        public DeviceProgram DevicePreselections { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format(
                "\r\n" +
                "DeviceCaps:\r\n{0}" +
                "DevicePreselections:\r\n{1}",
                this.DeviceCaps,
                this.DevicePreselections);
        }

        #endregion
    }
}
