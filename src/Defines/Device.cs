/*
 * Serializable device record identified by its name alone. ToString prints it with the label used
 * in order logs. Equals and GetHashCode both look only at Name, so two devices with the same name,
 * or both with a null name, count as equal.
 */
namespace Evvovik.Acquisition.Common.Defines
{
    #region usings

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public class Device
    {
        #region Public Properties

        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format("Name:    {0}", this.Name);
        }

        public override bool Equals(object obj)
        {
            var device = obj as Device;
            return device != null && this.Name == device.Name;
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }

        #endregion
    }
}
