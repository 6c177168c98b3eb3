using System;

namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Attribute for special zip fields
    /// not supported,
    /// ignore for big receiver,
    /// overwrite if not empty when zip resolves writes data to provider fields anew
    /// </summary>
    [Flags]
    public enum ZipFieldAttributes
    {
        /// <summary>
        /// Default is nothing special
        /// </summary>
        Default = 0x00,

        /// <summary>
        /// Field is not supported. The client databank or the provider doesn't support this field
        /// </summary>
        NotSupported = 0x01, // 1 

        /// <summary>
        /// "Ignore this field when updating from big receiver"
        /// </summary>
        IgnoreForResolve = 0x02, // 2    

        /// <summary>
        /// "Overwrite field content if it already has text"
        /// </summary>
        OverwriteIfNotEmpty = 0x04 // 4   
    }
}
