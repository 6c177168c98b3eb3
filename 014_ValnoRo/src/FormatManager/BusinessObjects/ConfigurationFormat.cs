/*
 * Serializable entry of a format configuration: order, names and one parameter.
 */
using System;
using System.Xml.Serialization;

namespace ValnoRo.FormatManager.BusinessObjects
{
    [Serializable]
    public class ConfigurationFormat
    {
        public ConfigurationFormat()
        {

        }

        public int OrderNumber { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Parameter1 { get; set; }

        /// <summary>
        /// XmlIgnore keeps IsVisible and DefaultMailAccount out of the XML, so after an XML round
        /// trip they come back as false and null.
        /// </summary>
        [XmlIgnore]
        public bool IsVisible { get; set; }

        [XmlIgnore]
        public Guid? DefaultMailAccount { get; set; }
    }
}
