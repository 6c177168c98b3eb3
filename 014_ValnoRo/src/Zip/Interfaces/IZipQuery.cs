using System.Collections.Generic;
using ValnoRo.Zip.Classes;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Container of a zip query
    /// </summary>
    public interface IZipQuery
    {
        /// <summary>
        /// Gets or sets the query identity id which is the address identity id of the parent (not if the parent is itself the address)
        /// </summary>
        int QueryIdentityId { get; set; }

        /// <summary>
        /// Gets or sets the flag if entry in streetfield contains hosue number as prefix or as supplement
        /// </summary>
        bool StreetContainsHouseNumber { get; set; }

        /// <summary>
        /// Gets the house number field.
        /// </summary>
        IZipQueryField HouseNumberField { get; }

        /// <summary>
        /// Gets the street field.
        /// </summary>
        IZipQueryField StreetField { get;  }

        /// <summary>
        /// Gets the district field.
        /// </summary>
        IZipQueryField DistrictField { get; }

        /// <summary>
        /// Gets the suffix of city field.
        /// </summary>
        IZipQueryField SuffixOfCityField { get; }

        /// <summary>
        /// Gets the city field.
        /// </summary>
        IZipQueryField CityField { get; }

        /// <summary>
        /// Gets the zip field.
        /// </summary>
        IZipQueryField ZipField { get; }

        /// <summary>
        /// Gets the PO box zip field.
        /// </summary>
        IZipQueryField PoBoxZipField { get; }

        /// <summary>
        /// Gets the PO box city field.
        /// </summary>
        IZipQueryField PoBoxCityField { get; }

        /// <summary>
        /// Gets the PO box number field.
        /// </summary>
        IZipQueryField PoBoxNumberField { get; }

        /// <summary>
        /// Gets the county field.
        /// </summary>
        IZipQueryField CountyField { get; }

        /// <summary>
        /// Gets the region field.
        /// </summary>
        IZipQueryField RegionField { get; }

        /// <summary>
        /// Gets the federal state field.
        /// </summary>
        IZipQueryField FederalStateField { get; }

        /// <summary>
        /// Gets the country field.
        /// </summary>
        IZipQueryField CountryField { get; }

        /// <summary>
        /// Gets or sets the focus field type.
        /// </summary>
        ZipFieldType FocusFieldType { get; set; }

        /// <summary>
        /// Gets the query fields.
        /// </summary>
        IEnumerable<IZipQueryField> QueryFields { get; }

        /// <summary>
        /// Gets or sets the result count.
        /// </summary>
        int ResultCount { get; set; }

        /// <summary>
        /// Gets the result list.
        /// </summary>
        IEnumerable<string> ResultList { get; }

        /// <summary>
        /// Gets or sets the maximum result list count to be fetched.
        /// </summary>
        int MaxResultListCount { get; set; }

        /// <summary>
        /// Gets or sets the result list where, offset
        /// </summary>
        int ResultListOffset { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the result list reached limit.
        /// </summary>
        bool ResultListReachedLimit { get; set; }
    }
}
