using System;

namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// The fields a zip query can handle
    /// </summary>
    [Flags]
    public enum ZipFieldType
    {
        /// <summary>
        /// No field
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// House number
        /// </summary>
        HouseNumber = 1,

        /// <summary>
        /// Street
        /// </summary>
        Street = 2,

        /// <summary>
        /// District
        /// </summary>
        District = 4,

        /// <summary>
        /// Suffix of the city
        /// </summary>
        SuffixOfCity = 8,

        /// <summary>
        /// City
        /// </summary>
        City = 16,

        /// <summary>
        /// Zip code
        /// </summary>
        Zip = 32,

        /// <summary>
        /// Zip code of the PO box
        /// </summary>
        PoBoxZip = 64,

        /// <summary>
        /// City of the PO box
        /// </summary>
        PoBoxCity = 128,

        /// <summary>
        /// Number of the PO box
        /// </summary>
        PoBoxNumber = 256,

        /// <summary>
        /// County
        /// </summary>
        County = 512,

        /// <summary>
        /// Region
        /// </summary>
        Region = 2048,

        /// <summary>
        /// Federal state
        /// </summary>
        FederalState = 4096,

        /// <summary>
        /// Country
        /// </summary>
        Country = 8192
    }
}
