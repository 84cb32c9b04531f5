/*
 * AcqSrvOrder holds one order as an XML-serializable record: its type, state, session, client,
 * order id, locale, a Device, a list of OrderResult and the raw parameter bytes. The default
 * constructor sets version 2, state New, an empty Device and an empty result list, and the Device
 * and Results setters reject null. The copy constructor shares the source's Device but gets its
 * own result list and its own parameter byte array. Equals compares content while GetHashCode uses
 * only OrderId. ToString builds a multi-line log block and takes the result lines from
 * GetOrderResultsString.
 */
namespace Evvovik.Acquisition.Common.Order
{
    #region usings

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;

    using Evvovik.Acquisition.Common.Defines;
    using Evvovik.Acquisition.Common.Defines.Order;

    #endregion

    [DebuggerDisplay("{DebuggerDisplay}")]
    [Serializable]
    public class AcqSrvOrder
    {
        #region Fields 

        /// <summary>
        /// Holds the full type name, computed once per process.
        /// </summary>
        [XmlElement(ElementName = "METADATA_KEY")]
        public static readonly string METADATA_KEY = typeof(AcqSrvOrder).FullName;

        /// <summary>
        /// Opaque parameter bytes. This class never reads their content: ToString prints only their
        /// length, and Equals compares them byte by byte.
        /// </summary>
        [XmlElement(ElementName = "OrderParams")]
        public byte[] OrderParams;

        /// <summary>
        /// Backing field for Device; the setter keeps it non-null.
        /// </summary>
        private Device _device;

        /// <summary>
        /// Backing field for Results; the setter keeps it non-null.
        /// </summary>
        private List<OrderResult> _results;

        #endregion

        #region Constructors and Destructors
        
        public AcqSrvOrder()
        {
            // Version is a double, so a copied order keeps any fractional value it carries.
            this.Version = 2;
            // Device and Results are both initialised here, so a default-built order never exposes
            // null for either.
            this.Device = new Device();
            this.State = OrderState.New;
            this.Results = new List<OrderResult>();
        }

        /// <summary>
        /// Chains to the default constructor and then overrides only the locale.
        /// </summary>
        public AcqSrvOrder(int lcid)
            : this()
        {
            this.Lcid = lcid;
        }

        /// <summary>
        /// Does not chain to the default constructor, so every value comes from the source or stays
        /// at its type default.
        /// </summary>
        public AcqSrvOrder(AcqSrvOrder acqSrvOrder)
        {
            if (acqSrvOrder == null)
            {
                throw new ArgumentNullException("acqSrvOrder");
            }

            this.Version = acqSrvOrder.Version;
            // The same Device instance is shared, so changes to it through either order show in
            // both.
            this.Device = acqSrvOrder.Device;
            this.OrderId = acqSrvOrder.OrderId;

            if (acqSrvOrder.Results != null)
            {
                // Gives the copy a new list holding the same OrderResult objects. Adding or
                // removing entries is independent, but edits to an entry are seen by both orders.
                this.Results = new List<OrderResult>(acqSrvOrder.Results);
            }

            this.SessionId = acqSrvOrder.SessionId;
            this.State = acqSrvOrder.State;
            this.Type = acqSrvOrder.Type;
            this.ClientId = acqSrvOrder.ClientId;
            this.Lcid = acqSrvOrder.Lcid;

            if (acqSrvOrder.OrderParams != null)
            {
                // Copies the bytes into a new array, so changing one order's bytes leaves the
                // other's alone.
                this.OrderParams = new byte[acqSrvOrder.OrderParams.Length];
                acqSrvOrder.OrderParams.CopyTo(this.OrderParams, 0);
            }
        }

        #endregion

        #region Properties

        [XmlElement(ElementName = "Version")]
        public double Version { get; set; }

        [XmlElement(ElementName = "Type")]
        public OrderType Type { get; set; }

        [XmlElement(ElementName = "State")]
        public OrderState State { get; set; }

        [XmlElement(ElementName = "SessionId")]
        public long SessionId { get; set; }

        [XmlElement(ElementName = "ClientId")]
        public string ClientId { get; set; }

        [XmlElement(ElementName = "OrderId")]
        public Guid OrderId { get; set; }

        [XmlElement(ElementName = "Lcid")]
        public int Lcid { get; set; }

        [XmlElement(ElementName = "Device")]
        public Device Device
        {
            get
            {
                return this._device;
            }

            set
            {
                // Setting null throws, so code may rely on Device being present.
                if (value == null)
                {
                    throw new ArgumentNullException("Device");
                }
                
                this._device = value;
            }
        }

        [XmlElement(ElementName = "Results")]
        public List<OrderResult> Results
        {
            get
            {
                return this._results;
            }

            set
            {
                // Setting null throws, so a caller must pass an empty list to clear the results.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this._results = value;
            }
        }

        /// <summary>
        /// Kept out of the XML; it exists only for the debugger display named on the class.
        /// </summary>
        [XmlIgnore]
        public string DebuggerDisplay
        {
            get
            {
                return string.Format(
                    "Type={0} | State={1} | Results={2} | Id={3}", 
                    this.Type, 
                    this.State, 
                    this.Results == null ? 0 : this.Results.Count, 
                    this.OrderId);
            }
        }

        #endregion

        #region Methods 

        public override string ToString()
        {
            // Negative enum values print as their number, for example -1 gives "-1". Other values
            // use the enum's own ToString.
            var type = (int)this.Type >= 0 ? this.Type.ToString() : ((int)this.Type).ToString(CultureInfo.InvariantCulture);
            var state = (int)this.State >= 0 ? this.State.ToString() : ((int)this.State).ToString(CultureInfo.InvariantCulture);
            // Separates a null ClientId, printed as the bare word null, from an empty string,
            // printed as "".
            string clientId = this.ClientId == null ? "null" : string.Format("\"{0}\"", this.ClientId);
            // Placeholder {6} has no line break after it because GetOrderResultsString ends every
            // line itself.
            return string.Format(
                CultureInfo.InvariantCulture,
                "| OrderId        {0}\r\n" +
                "| OrderType      {1}\r\n" + 
                "| OrderState     {2}\r\n" +
                "| SessionId      {3}\r\n" +
                "| ClientId       {4}\r\n" +
                "| OrderResults   {5}\r\n" +
                "{6}" + // order results string
                "| Device:        {7}\r\n" +
                "| OrderParams:   {8}",
                this.OrderId,
                type,
                state,
                this.SessionId,
                clientId,
                this.Results == null ? 0 : this.Results.Count, // order results count
                this.GetOrderResultsString(),
                this.Device,
                this.OrderParams == null ? 0 : this.OrderParams.Length);
        }

        /// <summary>
        /// Returns one line per result, such as "- OrderResult[0] ...", counting from zero in list
        /// order. With no results it returns "-" plus a line break, so the caller's next line still
        /// starts fresh.
        /// </summary>
        public string GetOrderResultsString()
        {
            string orderResultStr = "-";
            if (this.Results != null && this.Results.Count > 0)
            {
                StringBuilder resultsStringBuilder = new StringBuilder();
                var counter = 0;
                foreach (OrderResult orderResult in this.Results)
                {
                    resultsStringBuilder.AppendLine(string.Format(
                        CultureInfo.InvariantCulture,
                        "- OrderResult[{0}] {1}",
                        counter,
                        orderResult));
                    counter++;
                }

                orderResultStr = resultsStringBuilder.ToString();
            }
            else
            {
                // Gives the empty case "-\r\n", so the "| Device:" line that follows in ToString
                // starts on its own line.
                orderResultStr += "\r\n";
            }

            return orderResultStr;
        }

        public override int GetHashCode()
        {
            // Uses only OrderId. This fits Equals, because two orders Equals accepts must have the
            // same OrderId and so produce the same hash.
            return this.OrderId.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            try
            {
                var parameter = obj as AcqSrvOrder;
                if (parameter == null)
                {
                    return false;
                }

                // Both null counts as equal, exactly one null counts as unequal, and otherwise the
                // bytes must match in order.
                bool paramsAreEqual = false;
                if (this.OrderParams == null && parameter.OrderParams == null)
                {
                    paramsAreEqual = true;
                }
                else if (this.OrderParams == null || parameter.OrderParams == null)
                {
                    // one of the params is null and the other is not- so not equal.
                    return false;
                }
                else
                {
                    paramsAreEqual = this.OrderParams.SequenceEqual(parameter.OrderParams);
                }

                // Results must match element by element and in the same order. Version and Lcid
                // take no part in equality.
                if (!(object.Equals(this.Device, parameter.Device)
                     && this.OrderId.Equals(parameter.OrderId) 
                     && this.Results.SequenceEqual(parameter.Results) 
                     && this.SessionId.Equals(parameter.SessionId) 
                     && object.Equals(this.ClientId, parameter.ClientId) 
                     && this.State.Equals(parameter.State) 
                     && this.Type.Equals(parameter.Type)))
                {
                    return false;
                }

                if (paramsAreEqual) return true;
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the first result whose ResultType matches exactly under case-sensitive string
        /// ==, or null if none matches.
        /// </summary>
        public OrderResult GetOrderResult(string resultType)
        {
            OrderResult orderResult = null;

            foreach (var result in this.Results)
            {
                if (result.ResultType == resultType)
                {
                    orderResult = result;
                    break;
                }
            }

            return orderResult;
        }

        /// <summary>
        /// Returns false when Results is null or no entry has the given ResultType.
        /// </summary>
        public bool ContainsOrderResult(string resultType)
        {
            var result = false;

            if (this.Results != null)
            {
                var orderResults = this.Results.Where(it => it.ResultType == resultType);
                if (orderResults.Any())
                {
                    result = true;
                }
            }

            return result;
        }
        #endregion
    }
}
