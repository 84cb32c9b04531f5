/*
 * One result entry of an order, identified only by its ResultType string. Equals compares that
 * string ordinally, and GetHashCode follows it, returning 0 for null. ToString supplies the line
 * used in the order's result list log.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    #region usings

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class OrderResult
    {
        #region Public Properties

        [XmlElement(ElementName = "ResultType")]
        public string ResultType { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format("ResultType:    {0}", this.ResultType);
        }

        public override bool Equals(object obj)
        {
            var orderResult = obj as OrderResult;
            return orderResult != null && this.ResultType == orderResult.ResultType;
        }

        public override int GetHashCode()
        {
            return this.ResultType == null ? 0 : this.ResultType.GetHashCode();
        }

        #endregion
    }
}
