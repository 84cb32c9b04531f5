/*
 * Lists the technologies a device offers and its appearance. The add and set methods change this
 * object in place, and ToString joins the technologies with commas for the order log.
 */
namespace Evvovik.Acquisition.Common.Defines.Order.OrderInfos
{
    #region usings

    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class DeviceCaps
    {
        #region constructors and destructors

        public DeviceCaps()
        {
            // The list is created here so AddTechnology can append without a null check. If
            // Technologies is later set to null, both AddTechnology and ToString throw.
            this.Technologies = new List<DEVICE_TECHNOLOGY_DESCRIPTION>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// XmlElement on a list writes one Technologies element per entry with no wrapper element,
        /// which is how the DeviceCaps test reads them back.
        /// </summary>
        [XmlElement(ElementName = "Technologies")]
        public List<DEVICE_TECHNOLOGY_DESCRIPTION> Technologies { get; set; }

        [XmlElement(ElementName = "Appearance")]
        public DEVICE_APPEARANCE_DESCRIPTION Appearance { get; set; }

        #endregion

        #region Methods

        public void AddTechnology(DEVICE_TECHNOLOGY_DESCRIPTION technology)
        {
            this.Technologies.Add(technology);
        }

        public void SetAppearance(DEVICE_APPEARANCE_DESCRIPTION appearance)
        {
            this.Appearance = appearance;
        }

        public override string ToString()
        {
            return string.Format(
                "Technologies:    {0}\r\n" +
                "Appearance:      {1}\r\n",
                string.Join(", ", this.Technologies),
                this.Appearance);
        }

        #endregion
    }
}
