namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Interface for a ResultItem
    /// </summary>
    public interface IZipResultItem
    {
        /// <summary>
        /// Gets the presentation string.
        /// </summary>
        string DisplayString { get;  }

        /// <summary>
        /// Gets the district field.
        /// </summary>
        string DistrictField { get; }
        
        /// <summary>
        /// Gets the suffix of city field.
        /// </summary>
        string SuffixOfCityField { get; }

        /// <summary>
        /// Gets the city field.
        /// </summary>
        string CityField  { get; }

        /// <summary>
        /// Gets the zip field.
        /// </summary>
        string ZipField { get; }
    }
}
