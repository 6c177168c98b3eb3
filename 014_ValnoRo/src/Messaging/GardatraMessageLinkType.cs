using System;
using System.Runtime.Serialization;

namespace ValnoRo.Messaging
{   
    /// <summary>
    /// This type defines the type of a message link.
    /// </summary>
	[Serializable]
	public enum GardatraMessageLinkType
    {
        /// <summary>
        /// A link pointing to an Address
        /// </summary>
        [EnumMember]
        Address,
        
        /// <summary>
        /// A link pointing to a Contact
        /// </summary>
        [EnumMember]
        Contact,

        /// <summary>
        /// A link pointing to an Note
        /// </summary>
        [EnumMember]
        AdditionalData,

        /// <summary>
        /// A link pointing to an Opportunity
        /// </summary>
        [EnumMember]
        Opportunity,

        /// <summary>
        /// A link pointing to an Campaign Activity
        /// </summary>
        [EnumMember]
        CampaignActivity,

        /// <summary>
        /// A link pointing to an Document
        /// </summary>
        [EnumMember]
        Documents,
        
        /// <summary>
        /// A link of an unknown type.
        /// </summary>
        [EnumMember]
        Unknown,                
        
        /// <summary>
        /// Links create different table objects.
        /// </summary>
        [EnumMember]
        FreeTableData,

        /// <summary>
        /// Serialized by name, so renaming a member changes the stored and transferred values.
        /// </summary>
        [EnumMember]
        GardatraTask
    }
}
