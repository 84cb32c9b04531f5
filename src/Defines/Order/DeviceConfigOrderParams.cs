/*
 * DeviceConfigOrderParams adds network settings to the common order parameters.
 */
namespace Evvovik.Acquisition.Common.Order
{
    #region Usings 

    using System.Xml.Serialization;

    using Evvovik.Acquisition.Common.Defines;
    using Evvovik.Acquisition.Common.Defines.Order.OrderInfos;

    #endregion

    public class DeviceConfigOrderParams : OrderParamsBase
    {
        #region Public Properties

        [XmlElement(ElementName = "NetworkInfo")]
        public NetworkInfo NetworkInfo { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            // Prints NetworkInfo in quotes, then appends the base parameter text.
            return string.Format("NetworkInfo:\r\n\"{0}\"\r\n{1}\r\n", NetworkInfo, base.ToString());
        }
        #endregion
    }
}
