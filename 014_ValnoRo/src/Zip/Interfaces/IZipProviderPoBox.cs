using System.Collections.Generic;
namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Special interface for a provider that is able to handle pob ox numbers
    /// </summary>
    public interface IZipProviderPoBox
    {
        /// <summary>
        /// Resolves the po box data.
        /// </summary>
        /// <param name="zipQuery">The zip query.</param>
        int ResolvePoBoxData(IZipQuery zipQuery);
        /// <summary>
        /// Gets the po box number ranges.
        /// </summary>
        /// <param name="zipQuery">The zip query.</param>
        IEnumerable<string> GetPoBoxNumberRanges(IZipQuery zipQuery);
    }
}
