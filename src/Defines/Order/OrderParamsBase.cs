/*
 * OrderParamsBase is the root of the order parameter types and holds the ids, mode, station, time
 * stamp, data container and required space that every order shares. The XmlInclude list lets
 * XmlSerializer handle the derived types where this type is declared. GetXmlLogString serializes
 * the object's runtime type, using that type's attribute overrides to leave out members. The
 * serializer for each type is cached in a static dictionary shared by all instances.
 */
namespace Evvovik.Acquisition.Common.Order
{
    #region usings

    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Xml.Serialization;

    using Evvovik.Acquisition.Common.Defines;

    #endregion

    [XmlInclude(typeof(SWUpdateOrderParams))]
    [XmlInclude(typeof(DeviceConfigOrderParams))]
    [XmlInclude(typeof(ReportOrderParams))]
    [XmlInclude(typeof(ExposureParamsBase))]
    [XmlInclude(typeof(GetQualityCheckOrderParams))]
    [Serializable]
    public class OrderParamsBase
    {
        #region Static Fields

        /// <summary>
        /// XmlSerializer instances built with attribute overrides are not cached by the framework,
        /// and each one generates a new assembly. Keeping one per type stops that work from
        /// repeating on every log call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, XmlSerializer> XmlLogSerializers = new ConcurrentDictionary<Type, XmlSerializer>();

        #endregion

        #region constructors and destructors

        /// <summary>
        /// DataContainerInfo and RequestingStation start non-null. The other members keep their
        /// type defaults.
        /// </summary>
        public OrderParamsBase()
        {
            this.DataContainerInfo = new DataContainer();
            this.RequestingStation = "";
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "OrderId")]
        public string OrderId { get; set; }

        [XmlElement(ElementName = "ExternalOrderId")]
        public long ExternalOrderId { get; set; }

        [XmlElement(ElementName = "Mode")]
        public OrderMode Mode { get; set; }

        [XmlElement(ElementName = "RequestingStation")]
        public string RequestingStation { get; set; }

        [XmlElement(ElementName = "CreationTimeStamp")]
        public DateTime CreationTimeStamp { get; set; }

        [XmlElement(ElementName = "DataContainerInfo")]
        public DataContainer DataContainerInfo { get; set; }
        
        [XmlElement(ElementName = "RequiredSpaceMB")]
        public long RequiredSpaceMB { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// OrderId is not part of this text; ExternalOrderId is.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "OrderParamsBase:\r\n" +
                "ExternalOrderId:       {0}\r\n" +
                "Mode:                  {1}\r\n" +
                "RequestingStation:     {2}\r\n" +
                "CreatingTimeStamp:     {3}\r\n" +
                "RequiredSpaceMB:       {4}\r\n" +
                "DataContainerInfo:\r\n{5}\r\n",
                ExternalOrderId,
                Mode,
                RequestingStation,
                CreationTimeStamp,
                RequiredSpaceMB,
                DataContainerInfo);
        }

        /// <summary>
        /// The base returns an empty set of overrides. Subclasses add to this set to hide large
        /// members from the log XML.
        /// </summary>
        public virtual XmlAttributeOverrides GetXmlAttributeOverrides()
        {
            return new XmlAttributeOverrides();
        }

        public virtual string GetXmlLogString()
        {
            string xmlLogString;

            try
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    // The key is the runtime type, so each subclass gets a serializer with its own
                    // overrides. Under concurrent calls the factory may run more than once, but
                    // only one serializer is stored per type.
                    XmlSerializer xs = XmlLogSerializers.GetOrAdd(this.GetType(), type => new XmlSerializer(type, this.GetXmlAttributeOverrides()));
                    xs.Serialize(stringWriter, this);
                    xmlLogString = stringWriter.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any serialization failure is returned as a message string, so a caller building
                // a log entry gets text instead of an exception.
                xmlLogString = string.Format("Error in OrderParamsBase.GetXmlLogString(): {0}", ex.Message);
            }

            return xmlLogString;
        }

        #endregion
    }

    /// <summary>
    /// GetQualityCheckOrderParams adds Device and QualityCheckType as public fields; XmlSerializer
    /// writes public fields as well as properties.
    /// </summary>
    [Serializable]
    public class GetQualityCheckOrderParams : OrderParamsBase
    {
        public Device Device;
        public QualityCheckType QualityCheckType;

       public GetQualityCheckOrderParams()
            : base()
        { }

        /// <summary>
        /// Appends only Device to the base text; QualityCheckType is not printed.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "{0}\r\n" +
                "Device:       {1}\r\n",
                base.ToString(),
                Device);
        }
    }
}
