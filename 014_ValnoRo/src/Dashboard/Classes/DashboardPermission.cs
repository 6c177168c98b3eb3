/*
 * A permission entry for a dashboard; XmlIgnore keeps Selected and LongName out of XML, so only
 * ShortName and IsGroup serialize.
 */
using System;
using System.Xml.Serialization;

namespace ValnoRo.Dashboard.Classes
{
    [Serializable]
    public class DashboardPermission
    {
        [XmlIgnore]
        public bool Selected { get; set; }

        public string ShortName { get; set; }

        [XmlIgnore]
        public string LongName { get; set; }

        public bool IsGroup { get; set; }
    }
}
