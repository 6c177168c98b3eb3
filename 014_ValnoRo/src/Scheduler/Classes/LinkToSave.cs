/*
 * Describes one saved link through its URL type, caption, description, URL and a multi-line
 * caption, and serialises itself to and from XML text with XmlSerializer. MultiLineCaption passes
 * through CheckString on both set and get, so a caption with only \n breaks comes back with
 * Environment.NewLine breaks.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ValnoRo.ProtocolParser.Interfaces;

namespace ValnoRo.Scheduler.Classes
{
    [Serializable]
    public class LinkToSave
    {
        public GardatraURLType UrlType { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }

        public string URL { get; set; }

        public string MultiLineCaption {
            get { 

                return CheckString(_multiLineCaption); }
            set {
                _multiLineCaption = CheckString(value);
            } 
        }

        private string _multiLineCaption;

        #region Methods
        
        /// <summary>
        /// Returns a new LinkToSave, leaving this instance unfilled. Every \r is removed before
        /// each \n is expanded, so "\r\n" and "\n" both become one Environment.NewLine, and a lone
        /// \r is simply dropped.
        /// </summary>
        public LinkToSave LoadFromString(string xmlString)
        {
            xmlString = xmlString.Replace("\r", "").Replace("\n", System.Environment.NewLine);
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            StringReader reader = null;

            reader = new StringReader(xmlString);

            LinkToSave resList = (LinkToSave)serializer.Deserialize(reader);
            reader.Close();

            return resList;
        }

        public string SaveToString()
        {
            XmlSerializer serializer = new XmlSerializer(this.GetType());

            using (StringWriter sw = new StringWriter())
            {
                serializer.Serialize(sw, this);
                return sw.ToString().Replace("\r", "").Replace("\n", System.Environment.NewLine);
            }
        }

        /// <summary>
        /// Only text with \n and no \r is rewritten; null, blank text and text already holding \r
        /// pass through untouched.
        /// </summary>
        private string CheckString(string toCheck)
        {
            if (!string.IsNullOrWhiteSpace(toCheck) && toCheck.Contains("\n") && !toCheck.Contains("\r"))
                toCheck = toCheck.Replace("\n", System.Environment.NewLine);
            return toCheck;
        }
        #endregion
    }
}
