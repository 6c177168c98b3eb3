using System.Collections.Generic;
using ValnoRo.Database.Schema;

namespace ValnoRo.DocumentManagement.Interfaces
{
    /// <summary>
    /// This is the interface to controll the loding Document Management System (DMS) Addins in GARDATRA. 
    /// This Interface is beside of <see cref="IDmsController"/> necessary to select the active DMS or
    /// find provider by it's name.
    /// </summary>
    public interface IDmsProviderController
    {
        /// <summary>
        /// Returns a reference to the actibe DMS Provider
        /// </summary>
        IDmsAddIn ActiveDmsProvider { get; }

        /// <summary>
        /// This flag shows if the Dms is active or not
        /// </summary>
        bool IsDmsActive { get; }

        /// <summary>
        /// Sets the active DMS Provider
        /// </summary>
        /// <param name="provider">The active Provider</param>
        void SetActiveProvider(IDmsAddIn provider);
        
        /// <summary>
        /// Gets the provider by it's name
        /// </summary>
        /// <param name="name">The Providers name</param>
        /// <returns>The Provider</returns>
        IDmsAddIn GetProviderByName(string name);
        
        /// <summary>
        /// Gets all available Provider
        /// </summary>
        /// <returns>List of all Providers</returns>
        IEnumerable<IDmsAddIn> GetAllProviders();

        /// <summary>
        /// Same signature as IDmsController.SetSuggestion, exposed here on the provider side.
        /// </summary>
        bool SetSuggestion(FieldInfo fieldInfo);
    }
}
