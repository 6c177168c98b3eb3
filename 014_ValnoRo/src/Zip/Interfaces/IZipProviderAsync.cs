using ValnoRo.Zip.Classes;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Interface must be implemented, if SupportedZipFeatures.AsyncCall is supported
    /// </summary>
    public interface IZipProviderAsync 
    {
        /// <summary>
        /// Async query a zip query for enties
        /// </summary>
        /// <param name="zipQuery">Thze zip query object filled the zip provider created in GetQueryObject</param>
        /// <param name="cancellationToken">Task cancellation token</param>
        /// <returns>If resolve was ok at least one entry should have been changed</returns>
        Task<int> ResolveDataAsync(IZipQuery zipQuery, CancellationToken cancellationToken);

        /// <summary>
        /// Asynchronous method to get the entry list to the entry control
        /// </summary>
        /// <param name="zipQuery">Thze zip query object filled the zip provider created in GetQueryObject</param>
        /// <param name="focusField">The field to query the list for</param>
        /// <param name="cancellationToken">Thze task cancellation token. Check if you should stop work</param>
        /// <returns>list of available selection strings to display</returns>
        Task<IEnumerable<string>> GetListAsync(ZipFieldType focusField, IZipQuery zipQuery, CancellationToken cancellationToken);
    }
}
