/*
 * Holds the views to convert. The list is excluded from XML, so it is never persisted and starts
 * null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.ViewConversion
{
    public class ViewConversionSettings
    {
        [XmlIgnore]
        public List<ViewConversionItem> Views { get; set; }
    }
}
