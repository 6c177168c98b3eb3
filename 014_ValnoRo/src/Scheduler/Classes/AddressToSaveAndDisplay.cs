/*
 * Holds an address entry with a GUID, a numeric ID, a display name and one LinkToSave, and turns
 * it into XML text and back with XmlSerializer. DisplayName normalises bare \n breaks to
 * Environment.NewLine both when set and when read. The save and load methods rewrite every line
 * break in the XML text the same way.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace ValnoRo.Scheduler.Classes
{
    [Serializable]
    public class AddressToSaveAndDisplay
    {
        #region Properties

        public Guid GUID { get; set; }

        public int Id { get; set; }

        public string DisplayName
        {
            get
            {
                return CheckString(_displayName);
            }
            set
            {
                _displayName = CheckString(value);
            }
        }
        private string _displayName;

        public LinkToSave AdressLink { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Changes only text that has \n but no \r, so "a\nb" becomes "a\r\nb" where
        /// Environment.NewLine is \r\n. Null, empty or whitespace-only text, and text already
        /// containing any \r, comes back unchanged.
        /// </summary>
        private string CheckString(string toCheck)
        {
            if (!string.IsNullOrWhiteSpace(toCheck) && toCheck.Contains("\n") && !toCheck.Contains("\r"))
                toCheck = toCheck.Replace("\n", System.Environment.NewLine);
            return toCheck;
        }

        /// <summary>
        /// Returns a new instance built from the XML and leaves the instance it is called on
        /// unchanged. Removing every \r before expanding \n keeps "\r\n" input from turning into
        /// "\r\r\n". A null string fails at the first Replace.
        /// </summary>
        public AddressToSaveAndDisplay LoadFromString(string xmlString)
        {
            xmlString = xmlString.Replace("\r", "").Replace("\n", System.Environment.NewLine);
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            StringReader reader = null;

            reader = new StringReader(xmlString);

            AddressToSaveAndDisplay resList = (AddressToSaveAndDisplay)serializer.Deserialize(reader);
            reader.Close();

            return resList;
        }

        public string SaveToString()
        {
            XmlSerializer serializer = new XmlSerializer(this.GetType());

            using (StringWriter sw = new StringWriter())
            {
                serializer.Serialize(sw, this);
                // The output gets the same line-break normalisation, so the saved text contains
                // only Environment.NewLine breaks.
                return sw.ToString().Replace("\r", "").Replace("\n", System.Environment.NewLine);
            }
        }
        #endregion
    }
}
