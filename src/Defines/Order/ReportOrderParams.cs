/*
 * ReportOrderParams adds a ReportInfo to the common order parameters and starts it as a new
 * instance.
 */
namespace Evvovik.Acquisition.Common.Order
{
    #region usings

    using System;
    using System.Xml.Serialization;

    using Evvovik.Acquisition.Common.Defines;
    using Evvovik.Acquisition.Common.Defines.Order.OrderInfos;

    #endregion

    [Serializable]
    public class ReportOrderParams : OrderParamsBase
    {
        #region constructors and destructors

        public ReportOrderParams()
            : base()
        {
            this.ReportInfo = new ReportInfo();
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "ReportInfo")]
        public ReportInfo ReportInfo { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            // Appends ReportInfo in quotes after the base text.
            return string.Format("{0}\r\nReportInfo:       \"{1}\"\r\n", base.ToString(), this.ReportInfo);
        }
        #endregion
    }
}
