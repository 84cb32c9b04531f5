/*
 * Describes a preselected device program: one main program value, plus a list of options and a
 * list of preselection parameters that are appended in call order. ToString prints the options
 * joined by commas, but for the parameters it prints only how many there are.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class DeviceProgram
    {
        #region constructors and destructors

        public DeviceProgram()
        {
            // Both lists start empty so the Add methods need no null check; Program keeps its NONE
            // default until it is set.
            this.Options = new List<P2K_EO_FCTID_TYPE>();
            this.PreselectionParams = new List<PreselectionParam>();
        }

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "Program")]
        public P2K_EO_FCTID_TYPE Program { get; set; }

        [XmlElement(ElementName = "Options")]
        public List<P2K_EO_FCTID_TYPE> Options { get; set; }

        /// <summary>
        /// Each parameter becomes its own PreselectionParams element with no wrapper, so one added
        /// parameter yields exactly one element, as the Preselections test expects.
        /// </summary>
        [XmlElement(ElementName = "PreselectionParams")]
        public List<PreselectionParam> PreselectionParams { get; set; }

        #endregion

        #region Methods

        public void AddOption(P2K_EO_FCTID_TYPE option)
        {
            this.Options.Add(option);
        }

        public void AddPreselectionParam(PreselectionParam param)
        {
            this.PreselectionParams.Add(param);
        }

        public override string ToString()
        {
            return string.Format(
                "Program:               {0}\r\n" +
                "Options:               {1}\r\n" +
                "PreselectionParams:    {2}\r\n",
                this.Program,
                string.Join(", ", this.Options),
                this.PreselectionParams.Count);
        }

        #endregion
    }
}
