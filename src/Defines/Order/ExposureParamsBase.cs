/*
 * ExposureParamsBase is the shared base for exposure-type orders and carries an AcquisitionInfo
 * and a DataProcessingUnit. Its helper methods change device capabilities and device preselections
 * in place. Each helper first recreates AcquisitionInfo, and for preselections
 * DevicePreselections, whenever they are null.
 */
namespace Evvovik.Acquisition.Common.Order
{
    #region Usings 

    using System;
    using System.Xml.Serialization;

    using Evvovik.Acquisition.Common.Defines;
    using Evvovik.Acquisition.Common.Defines.Order.OrderInfos;

    #endregion
    
    /// <summary>
    /// These attributes let XmlSerializer write and read the listed subclasses where this type is
    /// the declared type.
    /// </summary>
    [XmlInclude(typeof(ServiceOrderParams))]
    [XmlInclude(typeof(AcquisitionOrderParams))]
    [XmlInclude(typeof(QualityCheckOrderParams))]
    [Serializable]
    public class ExposureParamsBase : OrderParamsBase
    {
        #region constructors and destructors

        public ExposureParamsBase()
            : base()
        {
            AcquisitionInfo = new AcquisitionInfo();
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "AcquisitionInfo")]
        public AcquisitionInfo AcquisitionInfo { get; set; }

        [XmlElement(ElementName = "DataProcessingUnit")]
        public DataProcessingUnit DataProcessingUnit { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Puts the base text first, then the acquisition info and processing unit, each on its own
        /// line.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "{0}\r\n" +
                "AcquisitionInfo:       {1}\r\n" +
                "DataProcessingUnit:    {2}\r\n",
                base.ToString(), 
                AcquisitionInfo,
                DataProcessingUnit);
        }

        /// <summary>
        /// Recreates AcquisitionInfo if it was set to null, so the technology is added to the
        /// instance this object stores.
        /// </summary>
        public void AddDeviceCapsTechnology(DEVICE_TECHNOLOGY_DESCRIPTION technology)
        {
            if (AcquisitionInfo == null)
            {
                AcquisitionInfo = new AcquisitionInfo();
            }
            
            AcquisitionInfo.DeviceCaps.AddTechnology(technology);
        }

        public void SetDeviceCapsAppearance(DEVICE_APPEARANCE_DESCRIPTION appearance)
        {
            if (AcquisitionInfo == null)
            {
                AcquisitionInfo = new AcquisitionInfo();
            }
            
            AcquisitionInfo.DeviceCaps.SetAppearance(appearance);
        }

        /// <summary>
        /// Sets the program on the stored preselection object, so the change stays with this order.
        /// </summary>
        public void SetDevicePreselectionProgram(P2K_EO_FCTID_TYPE programm)
        {
            DeviceProgram deviceProgram = GetDevicePreselections();

            deviceProgram.Program = programm;
        }

        /// <summary>
        /// Adds the option to the stored preselection object, which is created first if missing.
        /// </summary>
        public void AddDevicePreselectionOption(P2K_EO_FCTID_TYPE option)
        {
            DeviceProgram deviceProgram = GetDevicePreselections();

            deviceProgram.AddOption(option);
        }

        public void AddDevicePreselectionParam(PreselectionParam param)
        {
            DeviceProgram deviceProgram = GetDevicePreselections();

            deviceProgram.AddPreselectionParam(param);
        }

        /// <summary>
        /// Makes sure AcquisitionInfo and its DevicePreselections exist, then returns the stored
        /// instance rather than a new one. This is why the helpers above can change it directly.
        /// </summary>
        private DeviceProgram GetDevicePreselections()
        {
            if (AcquisitionInfo == null)
            {
                AcquisitionInfo = new AcquisitionInfo();
            }
                        
            if (AcquisitionInfo.DevicePreselections == null)
            {
                AcquisitionInfo.DevicePreselections = new DeviceProgram();
            }

            return AcquisitionInfo.DevicePreselections;
        }
        #endregion
    }
}
