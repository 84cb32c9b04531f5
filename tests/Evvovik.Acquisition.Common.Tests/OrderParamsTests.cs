/*
 * Checks the order params types through their two logs: GetXmlLogString, parsed here as XML, and
 * the ToString text log. It also checks the helpers that fill the nested device caps, the
 * preselection program and the service adjustment data. The DeviceCaps and ServiceAdjustments
 * cases start from a null nested info object to show the helpers create it on demand.
 */
namespace Evvovik.Acquisition.Common.Tests
{
    #region usings

    using System;
    using System.Linq;
    using System.Xml.Linq;

    using Evvovik.Acquisition.Common.Defines;
    using Evvovik.Acquisition.Common.Defines.Order.OrderInfos;
    using Evvovik.Acquisition.Common.Order;

    using Xunit;

    #endregion

    public class OrderParamsTests
    {
        #region Methods

        [Fact]
        public void ParamsXmlLog()
        {
            var qualityCheck = new QualityCheckOrderParams { ExternalOrderId = 42 };
            qualityCheck.QualityCheckInfo.DataResult = new byte[] { 1 };
            qualityCheck.QualityCheckInfo.Report = new byte[] { 2 };
            qualityCheck.QualityCheckInfo.TiffImage = new byte[] { 3 };
            qualityCheck.QualityCheckInfo.ImageContainer = new byte[] { 4 };
            // All four quality-check arrays are set, yet the XML log must show QualityCheckInfo
            // with no child elements. Binary payloads are dropped from the log while
            // ExternalOrderId is kept.
            var log = XElement.Parse(qualityCheck.GetXmlLogString());
            Assert.Equal("42", log.Element("ExternalOrderId").Value);
            Assert.Empty(log.Element("QualityCheckInfo").Elements());
            // Counts the dynamic assemblies that contain the generated
            // QualityCheckOrderParamsSerializer type. A second log call must not raise that count,
            // so no new serializer assembly is generated per call.
            Func<int> qualityCheckSerializers = () => AppDomain.CurrentDomain.GetAssemblies()
                .Count(a => a.IsDynamic && a.GetTypes().Any(t => t.Name == "QualityCheckOrderParamsSerializer"));
            int serializersBefore = qualityCheckSerializers();
            qualityCheck.GetXmlLogString();
            Assert.Equal(serializersBefore, qualityCheckSerializers());

            // SuiFileData is dropped from the XML log in the same way, which leaves SwUpdateInfo
            // empty.
            var swUpdate = new SWUpdateOrderParams { SwUpdateInfo = new SwUpdateInfo { SuiFileData = new byte[] { 5 } } };
            log = XElement.Parse(swUpdate.GetXmlLogString());
            Assert.Empty(log.Element("SwUpdateInfo").Elements());

            // Each concrete params type logs under a root element named after its class.
            Assert.Equal("ReportOrderParams", XElement.Parse(new ReportOrderParams().GetXmlLogString()).Name.LocalName);
            Assert.Equal("DeviceConfigOrderParams", XElement.Parse(new DeviceConfigOrderParams().GetXmlLogString()).Name.LocalName);
            var getQualityCheck = new GetQualityCheckOrderParams { Device = new Device { Name = "XRAY-1" } };
            Assert.Equal("XRAY-1", XElement.Parse(getQualityCheck.GetXmlLogString()).Element("Device").Element("Name").Value);

            // XmlSerializer cannot write an undefined enum value, so the log call returns an error
            // text with a fixed prefix instead of throwing.
            var broken = new ReportOrderParams { Mode = (OrderMode)99 };
            Assert.StartsWith("Error in OrderParamsBase.GetXmlLogString(): ", broken.GetXmlLogString());
        }

        [Fact]
        public void ParamsTextLog()
        {
            // ToString pads each label to a fixed column, so the expected strings include the
            // exact spacing.
            var acquisition = new AcquisitionOrderParams { AnatomicRegions = "Mandible", Reason = "Caries", ExternalOrderId = 42 };
            acquisition.AddDeviceCapsTechnology(DEVICE_TECHNOLOGY_DESCRIPTION.TOMOGRAPHY);
            var log = acquisition.ToString();
            Assert.Contains("AnatomicRegions:       Mandible", log);
            Assert.Contains("Reason:                Caries", log);
            Assert.Contains("ExternalOrderId:       42", log);
            Assert.Contains("Technologies:    TOMOGRAPHY", log);

            var service = new ServiceOrderParams();
            service.SetAdjustFunction(AdjustmentDefines.ADJUSTMENT_FUNCTION.MEASURE);
            Assert.Contains("AdjustFunction:     MEASURE", service.ToString());

            var qualityCheck = new QualityCheckOrderParams();
            // The text log shows byte arrays only by their length, so five bytes print as 5.
            qualityCheck.QualityCheckInfo.TiffImage = new byte[5];
            Assert.Contains("TiffImage:         5", qualityCheck.ToString());

            var getQualityCheck = new GetQualityCheckOrderParams { Device = new Device { Name = "XRAY-1" } };
            // The device is printed through Device.ToString after this type's own Device label.
            Assert.Contains("Device:       Name:    XRAY-1", getQualityCheck.ToString());

            // Params types whose info classes have no members still print their info label.
            Assert.Contains("ReportInfo:", new ReportOrderParams().ToString());
            Assert.Contains("NetworkInfo:", new DeviceConfigOrderParams().ToString());
            Assert.Contains("ExternalOrderId:       3", new SWUpdateOrderParams { ExternalOrderId = 3 }.ToString());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DeviceCaps(bool withoutAcquisitionInfo)
        {
            var acquisition = new AcquisitionOrderParams();
            // With AcquisitionInfo null, the add and set helpers must create it before writing, so
            // both variants end with the same caps.
            if (withoutAcquisitionInfo)
            {
                acquisition.AcquisitionInfo = null;
            }

            acquisition.AddDeviceCapsTechnology(DEVICE_TECHNOLOGY_DESCRIPTION.RADIOGRAPHY);
            acquisition.AddDeviceCapsTechnology(DEVICE_TECHNOLOGY_DESCRIPTION.TOMOGRAPHY);
            acquisition.SetDeviceCapsAppearance(DEVICE_APPEARANCE_DESCRIPTION.STANDARD);

            var caps = acquisition.AcquisitionInfo.DeviceCaps;
            Assert.Equal(new[] { DEVICE_TECHNOLOGY_DESCRIPTION.RADIOGRAPHY, DEVICE_TECHNOLOGY_DESCRIPTION.TOMOGRAPHY }, caps.Technologies);
            Assert.Equal(DEVICE_APPEARANCE_DESCRIPTION.STANDARD, caps.Appearance);
            var logCaps = XElement.Parse(acquisition.GetXmlLogString()).Element("AcquisitionInfo").Element("DeviceCaps");
            // Each technology is logged as its own Technologies element holding the enum name, in
            // the order it was added.
            Assert.Equal(new[] { "RADIOGRAPHY", "TOMOGRAPHY" }, logCaps.Elements("Technologies").Select(it => it.Value));
            Assert.Equal("STANDARD", logCaps.Element("Appearance").Value);
        }

        [Fact]
        public void Preselections()
        {
            var acquisition = new AcquisitionOrderParams();
            // DevicePreselections starts null. After the helper calls it holds the program value,
            // both options in order and the one parameter.
            Assert.Null(acquisition.AcquisitionInfo.DevicePreselections);

            acquisition.SetDevicePreselectionProgram(P2K_EO_FCTID_TYPE.STANDARD);
            acquisition.AddDevicePreselectionOption(P2K_EO_FCTID_TYPE.LOW_DOSE);
            acquisition.AddDevicePreselectionOption(P2K_EO_FCTID_TYPE.HIGH_RESOLUTION);
            acquisition.AddDevicePreselectionParam(new PreselectionParam());

            var program = acquisition.AcquisitionInfo.DevicePreselections;
            Assert.Equal(P2K_EO_FCTID_TYPE.STANDARD, program.Program);
            Assert.Equal(new[] { P2K_EO_FCTID_TYPE.LOW_DOSE, P2K_EO_FCTID_TYPE.HIGH_RESOLUTION }, program.Options);
            // The single empty parameter still appears as one PreselectionParams element in the
            // log.
            Assert.Single(program.PreselectionParams);
            var logProgram = XElement.Parse(acquisition.GetXmlLogString()).Element("AcquisitionInfo").Element("DevicePreselections");
            Assert.Equal("STANDARD", logProgram.Element("Program").Value);
            Assert.Equal(new[] { "LOW_DOSE", "HIGH_RESOLUTION" }, logProgram.Elements("Options").Select(it => it.Value));
            Assert.Single(logProgram.Elements("PreselectionParams"));
        }

        [Fact]
        public void ServiceAdjustments()
        {
            // Starting with ServiceInfo null shows that the adjust helpers create ServiceInfo and
            // AdjustData themselves.
            var service = new ServiceOrderParams { ServiceInfo = null };
            service.AddAdjustParam(AdjustmentDefines.ADJUSTMENT_PARAMS.OFFSET_X, 1.5);
            service.AddAdjustParam(AdjustmentDefines.ADJUSTMENT_PARAMS.OFFSET_Y, -2.25);
            service.SetAdjustParamKind(DEVICE_ADJUSTMENT.GEOMETRY);
            service.SetAdjustFunction(AdjustmentDefines.ADJUSTMENT_FUNCTION.MEASURE);

            Assert.Equal(AdjustmentDefines.ADJUSTMENT_FUNCTION.MEASURE, service.GetAdjustFunction());
            var logData = XElement.Parse(service.GetXmlLogString()).Element("ServiceInfo").Element("AdjustData");
            Assert.Equal("GEOMETRY", logData.Element("AdjustParamKind").Value);
            Assert.Equal("MEASURE", logData.Element("AdjustFunction").Value);
            // Values keep insertion order, and -2.25 reads back as "-2.25" because XmlSerializer
            // writes doubles in invariant form.
            Assert.Equal(
                new[] { "OFFSET_X=1.5", "OFFSET_Y=-2.25" },
                logData.Elements("Values").Select(it => it.Element("Key").Value + "=" + it.Element("Value").Value));
        }

        #endregion
    }
}
