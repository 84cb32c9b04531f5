/*
 * AcquisitionOrderParams adds the patient, anatomic regions, reason, pregnancy data, requesting
 * doctor and HIPAA config to the exposure parameters. Its constructor starts the strings as empty
 * and the Patient and AcquisitionInfo as new objects.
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
    public class AcquisitionOrderParams : ExposureParamsBase
    {
        #region constructors and destructors

        public AcquisitionOrderParams()
            : base()
        {
            this.AnatomicRegions = "";
            this.Reason = "";
            this.Patient = new Patient();
            // Resets DataProcessingUnit to the default of its type.
            this.DataProcessingUnit = default(DataProcessingUnit);
            // The base constructor has already created an AcquisitionInfo; this line replaces it
            // with a second new instance.
            this.AcquisitionInfo = new AcquisitionInfo();
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "AnatomicRegions")]
        public string AnatomicRegions { get; set; }

        [XmlElement(ElementName = "HipaaConfig")]
        public string HipaaConfig { get; set; }

        [XmlElement(ElementName = "Patient")]
        public Patient Patient { get; set; }

        [XmlElement(ElementName = "Reason")]
        public string Reason { get; set; }

        [XmlElement(ElementName = "IsPatientPregnant")]
        public bool IsPatientPregnant { get; set; }

        [XmlElement(ElementName = "WeekOfPregnancy")]
        public int WeekOfPregnancy { get; set; }

        [XmlElement(ElementName = "RequestingDoctor")]
        public string RequestingDoctor { get; set; }

        /// <summary>
        /// Lists the region, reason and pregnancy fields first, then appends the base text.
        /// Patient, HipaaConfig and RequestingDoctor do not appear in this text.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "AnatomicRegions:       {0}\r\n" +
                "Reason:                {1}\r\n" +
                "IsPatientPregnant:     {2}\r\n" +
                "WeekOfPregnancy:       {3}\r\n" +
                "{4}",
                AnatomicRegions,
                Reason,
                IsPatientPregnant,
                WeekOfPregnancy,
                base.ToString());
        }

        #endregion
    }
}
