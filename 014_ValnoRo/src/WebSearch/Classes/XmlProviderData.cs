/*
 * Holds one search provider's settings as written to or read from XML with XmlSerializer. Each
 * property has a default from its field initializer, which stays in place when the XML omits that
 * element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValnoRo.WebSearch.Classes
{
    public class XmlProviderData
    {
        private string _Caption = "ProviderName";
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        private string _ImgName = "SmallIcon.png";
        public string ImgName
        {
            get { return _ImgName; }
            set { _ImgName = value; }
        }

        private string _PinnedImgName = "PinnedIcon.png";
        public string PinnedImgName
        {
            get { return _PinnedImgName; }
            set { _PinnedImgName = value; }
        }

        private string _CustomFieldName = " Benutzerdefiniertes Feld ";
        public string CustomFieldName
        {
            get { return _CustomFieldName; }
            set { _CustomFieldName = value; }
        }

        private string _SearchUrl = "www.provider.example";
        public string SearchUrl
        {
            get { return _SearchUrl; }
            set { _SearchUrl = value; }
        }

        private bool _EnableSearchBox = false;
        /// <summary>
        /// Wird keine SearchBox benutzt, kann diese ausgeblendet werden.
        /// Bsp. TimetableSheet Providers
        /// </summary>
        public bool EnableSearchBox
        {
            get { return _EnableSearchBox; }
            set { _EnableSearchBox = value; }
        }

        /// <summary>
        /// Serialized as a Fields element with one Field child per WebQueryField. The list
        /// reference is readonly, so entries can be added or removed but the list itself cannot be
        /// replaced.
        /// </summary>
        [XmlArray("Fields"), XmlArrayItem("Field")]
        public readonly List<WebQueryField> _Fields = new List<WebQueryField>();
    }
}
