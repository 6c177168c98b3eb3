using System.Data.SqlClient;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.UnitOfWorkManagement
{
    /// <summary>
    /// Strategy that creates XPO data layers and units of work.
    /// </summary>
    public interface IFactoryStrategy
    {
        /// <summary>
        /// Returns a GardatraUnitOfWork bound to the given data layer for the named database.
        /// </summary>
        GardatraUnitOfWork GetUnitOfWork(IDataLayer dataLayer, string databaseName);

        IDataLayer GetDataLayer(string connectionString, XPDictionary dic);

        /// <summary>
        /// GetNewDataLayer, unlike GetDataLayer, suggests a fresh layer that bypasses the cache
        /// that UseDataLayerCache controls.
        /// </summary>
        IDataLayer GetNewDataLayer(string connectionString, XPDictionary dic);

        IDataLayer GetNewDataLayer(string connectionString, XPDictionary dic, AutoCreateOption createOption);

        /// <summary>
        /// Reset restores the strategy's state. Call it when cached data layers must not be reused.
        /// </summary>
        void Reset();

        bool UseDataLayerCache { get; set; }
    }
}
