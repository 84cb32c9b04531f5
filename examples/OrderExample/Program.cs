/*
 * Builds one quality-check order from start to finish. It fills a QualityCheckOrderParams with a
 * technology, a preselection program and a four-byte image array, then serializes it into the
 * order's OrderParams bytes. It adds two results, prints the text log of the order and the XML log
 * of the params, then round-trips the whole order through XML and prints whether the copy equals
 * the original.
 */
namespace OrderExample
{
    #region usings

    using System;
    using System.IO;
    using System.Xml.Serialization;

    using Evvovik.Acquisition.Common.Defines;
    using Evvovik.Acquisition.Common.Order;

    #endregion

    public static class Program
    {
        public static void Main()
        {
            var qualityCheck = new QualityCheckOrderParams { ExternalOrderId = 42 };
            qualityCheck.AddDeviceCapsTechnology(DEVICE_TECHNOLOGY_DESCRIPTION.RADIOGRAPHY);
            qualityCheck.SetDevicePreselectionProgram(P2K_EO_FCTID_TYPE.STANDARD);
            qualityCheck.QualityCheckInfo.TiffImage = new byte[] { 0x49, 0x49, 0x2A, 0x00 };

            var order = new AcqSrvOrder(1033) { OrderId = Guid.NewGuid(), Type = OrderType.QualityCheck, ClientId = "example" };
            order.Device = new Device { Name = "XRAY-1" };
            using (var stream = new MemoryStream())
            {
                // The params are serialized through the base type OrderParamsBase, so a reader can
                // use that same serializer and get the concrete params type back, as the
                // XmlTransfer test checks.
                new XmlSerializer(typeof(OrderParamsBase)).Serialize(stream, qualityCheck);
                order.OrderParams = stream.ToArray();
            }

            order.Results.Add(new OrderResult { ResultType = "Image" });
            order.Results.Add(new OrderResult { ResultType = "Report" });

            Console.WriteLine(order);
            Console.WriteLine(qualityCheck.GetXmlLogString());

            var orderSerializer = new XmlSerializer(typeof(AcqSrvOrder));
            var writer = new StringWriter();
            orderSerializer.Serialize(writer, order);
            var readBack = (AcqSrvOrder)orderSerializer.Deserialize(new StringReader(writer.ToString()));
            Console.WriteLine("Read back from XML equals the original: {0}", readBack.Equals(order));
        }
    }
}
