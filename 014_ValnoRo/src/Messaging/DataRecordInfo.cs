using ValnoRo.Database.Data;
using ValnoRo.ProtocolParser;
using ValnoRo.ProtocolParser.Interfaces;

namespace ValnoRo.Messaging
{
    /// <summary>
    /// A Gardatra-Link is an internal reference to an existing data record that points to Gardatra in Windows.
    /// This Class extracts from the unified resource identifier of the gardatra protocol the desired information
    /// </summary>
    [System.Serializable]
    public class DataRecordInfo
    {
        #region Constructors

        public DataRecordInfo()
        {

        }

        /// <summary>
        /// MultilineCaption defaults to an empty string, while the parameterless constructor leaves
        /// it null.
        /// </summary>
        public DataRecordInfo(string caption, string recordLink, GardatraMessageLinkType linkType, string multiLineCaption = "")
        {
            this.Caption = caption;
            this.RecordLink = recordLink;
            this.LinkType = linkType;
            this.MultilineCaption = multiLineCaption;
        }
        #endregion

        #region Properties

        /// <summary>Gets the caption. Usually Formatted Name of the Record</summary>
        /// <value>The caption.</value>
        public string Caption
        {
            get;
            private set;
        }

        /// <summary>Gets or sets the multi line  caption. This caption is used to render a Hypthertext link in a WPF view</summary>
        /// <value>The multiline caption.</value>
        public string MultilineCaption { get; set; }

        public string RecordLink
        {
            get;
            private set;
        }

        public GardatraMessageLinkType LinkType
        {
            get;
            private set;
        }
        #endregion

        /// <summary>
        /// The id comes back as a string; converting it to int or Guid is left to the caller.
        /// </summary>
        public string GetId()
        {
            IGardatraProtocolParser gardatraProtocolParser = GardatraMain.Container.ResolveType<IGardatraProtocolParser>();
            return gardatraProtocolParser.GetRecordIdFromGardatraUrl(this.RecordLink);
        }

        /// <summary>
        /// Opportunity links map to AP_OM_OPPORTUNITY only when the parser finds some table name; a
        /// link it cannot read gives an empty string, never null.
        /// </summary>
        public string GetTableName()
        {
            IGardatraProtocolParser gardatraProtocolParser = GardatraMain.Container.ResolveType<IGardatraProtocolParser>();
            var result = gardatraProtocolParser.GetTableLogicalNameFromGardatraUrl(this.RecordLink);

            if (string.IsNullOrEmpty(result) == false)
            {
                if (this.LinkType == GardatraMessageLinkType.Opportunity)
                {
                    // Opportunity links carry the logical opportunity table name,
                    // so the full opportunity table name is returned instead.
                    result = "AP_OM_OPPORTUNITY";
                }
                return result;
            }
            return string.Empty;
        }
    }
}
