/*
 * Wraps a list of link strings and converts it to and from XML text with XmlSerializer. Line
 * breaks are normalised to Environment.NewLine the same way as in LinkToSave and
 * AddressToSaveAndDisplay.
 */
using System;
using System.Collections.Generic;
using ValnoRo.ProtocolParser.Interfaces;
using System.Xml.Serialization;
using System.IO;

namespace ValnoRo.Scheduler.Classes
{
    [Serializable]
    public class AppointmentLinks
    {
        public List<string> Links { get; set; }

        /// <summary>
        /// Returns a new AppointmentLinks rather than filling this one, after first removing every
        /// \r and then expanding each \n.
        /// </summary>
        public AppointmentLinks LoadFromString(string xmlString)
        {
            xmlString = xmlString.Replace("\r", "").Replace("\n", System.Environment.NewLine);
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            StringReader reader = null;

            reader = new StringReader(xmlString);

            AppointmentLinks resList = (AppointmentLinks)serializer.Deserialize(reader);
            reader.Close();

            return resList;
        }

        public string SaveToString()
        {
            // An empty list saves as "" instead of XML. Handing that "" back to LoadFromString
            // makes Deserialize throw, so callers must test for it first. Links must not be null
            // here, or Count throws.
            if (this.Links.Count > 0)
            {
                XmlSerializer serializer = new XmlSerializer(this.GetType());

                using (StringWriter sw = new StringWriter())
                {
                    serializer.Serialize(sw, this);
                    return sw.ToString().Replace("\r", "").Replace("\n", System.Environment.NewLine);
                }
            }
            else
                return "";
        }
    }
}
