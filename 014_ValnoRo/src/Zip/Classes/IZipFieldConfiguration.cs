namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Information about a special field used by the project. Depending on the availability in the 
    /// provider configuration file (if it needs one) the field must be recognized by the zip project
    /// by its field. Furthermore there are attribute settings for fields that can be made in this method
    /// </summary>
    public interface IZipFieldConfiguration
    {
        /// <summary>
        /// The ZipFieldType
        /// </summary>
        ZipFieldType FieldType { get; }

        /// <summary>
        /// Attributes defined for the field
        /// </summary>
        ZipFieldAttributes Attributes { get; set; }
    }
}
