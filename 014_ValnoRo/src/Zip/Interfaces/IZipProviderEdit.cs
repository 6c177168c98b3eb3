using ValnoRo.Zip.Classes;
using System;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Interface for a Zip Provider that is able to do data modifications
    /// </summary>
    public interface IZipProviderEdit 
    {
        /// <summary>
        /// Adds a new entry
        /// </summary>
        /// <param name="zipQuery">Zip query object containing all data of the new entry</param>
        /// <param name="guid">Guid of the new record</param>
        ///<param name="fieldType">a value if the add operation is only for one field type (country for instance)</param>
        /// <returns>Result information</returns>
        ZipResult AddNewEntry(IZipQuery zipQuery, Guid guid, ZipFieldType fieldType);

        /// <summary>
        /// Checks the new entry for existant detail Alerts and brings a warning message if applicable
        /// </summary>
        /// <param name="zipQuery">IZipQuery interface</param>
        /// <param name="fieldType">The field type the change is made for</param>
        /// <returns>Result of check new entry</returns>
        ZipResult CheckNewEntry(IZipQuery zipQuery, ZipFieldType fieldType);

        /// <summary>
        /// Determines whether there is already an entry with the guid
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <returns>true if an entry exists at all, regardless if it is already refreshed from server so
        /// an update query may not reflect the refresh</returns>
        bool ExistsEntryWithGuid(Guid guid);

        /// <summary>
        /// Modifies the entry value in the service (allows also for plain Update)
        /// </summary>
        /// <param name="guid">Guid of the service entry</param>
        /// <param name="newValue">The new value for the entry</param>
        /// <param name="zipQuery">The zip query for the entry to modify</param>
        /// <param name="fieldType">Type of the field to change the value for</param>
        /// <returns>Result of the operation</returns>
        ZipResult ModifyEntryValue(Guid guid, string newValue, IZipQuery zipQuery, ZipFieldType fieldType);

        /// <summary>
        /// Deletes the entry with the specific guid from the database.
        /// </summary>
        /// <param name="guid">Guid of the entry to delete</param>
        /// <param name="fieldType">Type of the field.</param>
        /// <returns>Operation result status</returns>
        ZipResult DeleteEntry(Guid guid, ZipFieldType fieldType);
    }
}
