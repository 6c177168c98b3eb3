using System;
using ValnoRo.ExportManager.Interfaces;
using ValnoRo.Utilities;

namespace ValnoRo.ExportManager.Classes
{
    /// <summary>
    /// Import Data Provider
    /// </summary>
    [Serializable]
    public class ImportProvider : AssemblyActivator<ImportProvider, IImportDataProvider>
    {
        /// <summary>
        /// Gets or sets the Name of the Provider
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Cached per provider instance so each provider creates its data provider at most once.
        /// </summary>
        private IImportDataProvider CurrentDataProvider { get; set; }

        /// <summary>
        /// Gets or sets or creates a new active data provider.
        /// </summary>
        /// <value>The active data provider.</value>
        public IImportDataProvider CreateOrGetActiveDataProvider()
        {
            // If creation fails the cache stays null, so the next call tries loading again.
            if (CurrentDataProvider == null)
            {
                // SetDataType is only called on providers that implement IImportDataProviderEx,
                // and then only once, right after creation.
                CurrentDataProvider = CreateObject();
                (CurrentDataProvider as IImportDataProviderEx)?.SetDataType(Name);
            }
            return CurrentDataProvider;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
