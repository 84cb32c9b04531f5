/*
 * Checks the order object's public behaviour: its construction defaults and copy constructor, its
 * text log, value equality, result lookup and an XML round trip. NewOrder builds the shared
 * fixture with two results, a device and a three-byte params array. Each test calls it for its own
 * fresh order, so a change made in one test cannot reach another.
 */
namespace Evvovik.Acquisition.Common.Tests
{
    #region usings

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    using Evvovik.Acquisition.Common.Defines;
    using Evvovik.Acquisition.Common.Order;

    using Xunit;

    #endregion

    public class AcqSrvOrderTests
    {
        #region Methods

        /// <summary>
        /// Returns a new order on every call; OrderEquality relies on this, deriving copies from it
        /// and changing one field in each.
        /// </summary>
        private static AcqSrvOrder NewOrder()
        {
            var order = new AcqSrvOrder(1031) { OrderId = Guid.NewGuid(), Type = OrderType.QualityCheck, SessionId = 7, ClientId = "client" };
            order.Device = new Device { Name = "XRAY-1" };
            order.Results.Add(new OrderResult { ResultType = "Image" });
            order.Results.Add(new OrderResult { ResultType = "Report" });
            order.OrderParams = new byte[] { 1, 2, 3 };
            return order;
        }

        [Fact]
        public void MakeOrder()
        {
            var order = new AcqSrvOrder();
            Assert.Equal(OrderState.New, order.State);
            Assert.NotNull(order.Device);
            Assert.Empty(order.Results);
            Assert.Equal(1031, new AcqSrvOrder(1031).Lcid);

            // Clearing the original's results and editing its params bytes after copying shows
            // that the copy holds its own list and array rather than shared references.
            var original = NewOrder();
            var copy = new AcqSrvOrder(original);
            original.Results.Clear();
            original.OrderParams[0] = 9;
            Assert.Equal(2, copy.Results.Count);
            Assert.Equal(new byte[] { 1, 2, 3 }, copy.OrderParams);
            Assert.Equal(1031, copy.Lcid);

            // The Device and Results setters and the copy constructor reject null with
            // ArgumentNullException, which keeps both members non-null.
            Assert.Throws<ArgumentNullException>(() => order.Device = null);
            Assert.Throws<ArgumentNullException>(() => order.Results = null);
            Assert.Throws<ArgumentNullException>(() => new AcqSrvOrder(null));
        }

        [Fact]
        public void OrderLog()
        {
            // The log gives the result count, then one indexed line per result, and shows the
            // params as a byte count (3) rather than the bytes themselves.
            var log = NewOrder().ToString();
            Assert.Contains("OrderResults   2", log);
            Assert.Contains("- OrderResult[0] ResultType:    Image", log);
            Assert.Contains("- OrderResult[1] ResultType:    Report", log);
            Assert.Contains("| Device:        Name:    XRAY-1", log);
            Assert.Contains("| OrderParams:   3", log);
            Assert.Contains("| ClientId       \"client\"", log);

            // Enum values outside the defined range print as their numbers, a null ClientId prints
            // as the word null, and an empty result list formats as a single dash line.
            var order = new AcqSrvOrder { Type = (OrderType)(-2), State = (OrderState)(-3) };
            log = order.ToString();
            Assert.Contains("| OrderType      -2", log);
            Assert.Contains("| OrderState     -3", log);
            Assert.Contains("| ClientId       null", log);
            Assert.Equal("-\r\n", order.GetOrderResultsString());
        }

        [Fact]
        public void OrderEquality()
        {
            var order = NewOrder();
            var copy = new AcqSrvOrder(order);
            Assert.True(order.Equals(copy));
            Assert.Equal(order.GetHashCode(), copy.GetHashCode());

            // Each change alters one field of a fresh copy, and equality must fail in both
            // directions. So Equals has to compare the params bytes (null included), each result
            // item, the device and the type.
            var changes = new List<Action<AcqSrvOrder>>
            {
                it => it.OrderParams = new byte[] { 1, 2, 4 },
                it => it.OrderParams = null,
                it => it.Results[1] = new OrderResult { ResultType = "Other" },
                it => it.Device = new Device { Name = "XRAY-2" },
                it => it.Type = OrderType.Service
            };
            foreach (var change in changes)
            {
                var other = new AcqSrvOrder(order);
                change(other);
                Assert.False(order.Equals(other));
                Assert.False(other.Equals(order));
            }
        }

        [Fact]
        public void ResultLookup()
        {
            var order = NewOrder();
            // GetOrderResult returns the stored instance itself when the type matches and null
            // when nothing matches.
            Assert.Same(order.Results[1], order.GetOrderResult("Report"));
            Assert.True(order.ContainsOrderResult("Image"));
            Assert.Null(order.GetOrderResult("Dose"));
            Assert.False(order.ContainsOrderResult("Dose"));
        }

        [Theory]
        [InlineData(typeof(QualityCheckOrderParams))]
        [InlineData(typeof(GetQualityCheckOrderParams))]
        public void XmlTransfer(Type paramsType)
        {
            // Params of either concrete type are written through the base-type serializer. After
            // the order's own XML round trip, they must still read back as that same type.
            var paramsSerializer = new XmlSerializer(typeof(OrderParamsBase));
            var order = NewOrder();
            using (var stream = new MemoryStream())
            {
                paramsSerializer.Serialize(stream, Activator.CreateInstance(paramsType));
                order.OrderParams = stream.ToArray();
            }

            var orderSerializer = new XmlSerializer(typeof(AcqSrvOrder));
            var writer = new StringWriter();
            orderSerializer.Serialize(writer, order);
            var readBack = (AcqSrvOrder)orderSerializer.Deserialize(new StringReader(writer.ToString()));

            Assert.True(readBack.Equals(order));
            Assert.IsType(paramsType, paramsSerializer.Deserialize(new MemoryStream(readBack.OrderParams)));
        }

        #endregion
    }
}
