/*
 * Named export provider settings that create their IExportDataProvider on first request and reuse
 * it afterwards.
 */
using System;
using ValnoRo.ExportManager.Interfaces;
using ValnoRo.Utilities;

namespace ValnoRo.ExportManager.Classes
{
    [Serializable]
    public class ExportProvider : AssemblyActivator<ExportProvider, IExportDataProvider>
    {
        /// <summary>
        /// Gets or sets the Name of the Provider
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        private IExportDataProvider CurrentDataProvider { get; set; }

        public IExportDataProvider CreateOrGetActiveDataProvider()
        {
            // Caches the first non-null result; if CreateObject returns null, the next call tries
            // again.
            return CurrentDataProvider ?? (CurrentDataProvider = CreateObject());
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
