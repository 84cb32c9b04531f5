/*
 * ServiceOrderParams adds service information to the exposure parameters. Its helpers read and
 * write the adjustment data inside ServiceInfo. Each one goes through GetAdjustData, which creates
 * ServiceInfo and its AdjustData when they are null.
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
    public class ServiceOrderParams : ExposureParamsBase
    {
        #region constructors and destructors

        public ServiceOrderParams() : base()
        {
            this.ServiceInfo = new ServiceInfo();
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "ServiceInfo")]
        public ServiceInfo ServiceInfo { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format("{0}\r\nServiceInfo:       \"{1}\"\r\n", base.ToString(), this.ServiceInfo);
        }

        /// <summary>
        /// Adds the key and value to the stored adjustment data, so the pair is kept with this
        /// order.
        /// </summary>
        public void AddAdjustParam(AdjustmentDefines.ADJUSTMENT_PARAMS key, double value)
        {
            EOAdjustData adjustData = this.GetAdjustData();

            adjustData.AddValue(key, value);
        }

        public void SetAdjustParamKind(DEVICE_ADJUSTMENT adjustParamKind)
        {
            EOAdjustData adjustData = this.GetAdjustData();

            adjustData.AdjustParamKind = adjustParamKind;
        }

        public void SetAdjustFunction(AdjustmentDefines.ADJUSTMENT_FUNCTION adjustFunction)
        {
            EOAdjustData adjustData = this.GetAdjustData();

            adjustData.AdjustFunction = adjustFunction;
        }

        /// <summary>
        /// Calling this may create ServiceInfo and AdjustData as a side effect. On a fresh object
        /// it returns the default AdjustFunction of a new EOAdjustData.
        /// </summary>
        public AdjustmentDefines.ADJUSTMENT_FUNCTION GetAdjustFunction()
        {
            var adjustData = this.GetAdjustData();

            return adjustData.AdjustFunction;
        }

        /// <summary>
        /// Recreates ServiceInfo and AdjustData when either is null, then returns the stored
        /// AdjustData. Because it is the same instance, callers' changes persist on this object.
        /// </summary>
        private EOAdjustData GetAdjustData()
        {
            if (this.ServiceInfo == null)
            {
                this.ServiceInfo = new ServiceInfo();
            }
                        
            if (this.ServiceInfo.AdjustData == null)
            {
                this.ServiceInfo.AdjustData = new EOAdjustData();
            }

            return this.ServiceInfo.AdjustData;
        }
        #endregion
    }
}
