using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.UnitOfWorkManagement {
    /// <summary>
    /// Die Basis-Strategy.
    /// Liefert den GardatraUnitOfWork und die DataLayer - Instanzen
    /// </summary>
    public class DefaultFactoryStrategy : IFactoryStrategy {
        /// <summary>
        /// One unit of work per strategy instance, shared by every caller until Reset.
        /// </summary>
        private GardatraUnitOfWork _unitOfWork;

        public bool UseDataLayerCache { get; set; }

        /// <summary>
        /// Liefert den GardatraUnitOfWork
        /// </summary>
        /// <param name="dataLayer"></param>
        /// <returns></returns>
        public GardatraUnitOfWork GetUnitOfWork(IDataLayer dataLayer, string databaseName) {
            // Created on first call only; later calls ignore the data layer argument and return
            // the first instance.
            if (_unitOfWork == null) {
                _unitOfWork = new GardatraUnitOfWork(dataLayer);
            }
            return _unitOfWork;
        }

        /// <summary>
        /// Liefert die DataLayer - Instanz
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public IDataLayer GetDataLayer(string connectionString, XPDictionary dic) {
            // SchemaOnly lets XPO create missing tables and columns, but never a missing database.
            IDataStore dataStore = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.SchemaOnly);
            if (UseDataLayerCache) {
                // With caching on, the layer runs through a cache node over the store; the
                // Connection properties unwrap this node.
                DataCacheNodeCustom serverDataCache = new DataCacheNodeCustom(new DataCacheRoot(dataStore), dataStore);
                serverDataCache.Configure(dic);
                return new ThreadSafeDataLayer(dic, serverDataCache);
            }

            return new ThreadSafeDataLayer(dic, dataStore);
        }

        /// <summary>
        /// Erzeugt einen neuen DatenLayer (fuer neuen Thread)
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public IDataLayer GetNewDataLayer(string connectionString, XPDictionary dic, DevExpress.Xpo.DB.AutoCreateOption createOption) {
            // Each call builds a new provider and layer; the caller owns the result.
            IDataStore dataStore = XpoDefault.GetConnectionProvider(connectionString, createOption);
            if (UseDataLayerCache) {
                DataCacheNodeCustom serverDataCache = new DataCacheNodeCustom(new DataCacheRoot(dataStore), dataStore);
                serverDataCache.Configure(dic);
                return new ThreadSafeDataLayer(dic, serverDataCache);
            }
            return new ThreadSafeDataLayer(dic, dataStore);
        }

        /// <summary>
        /// Erzeugt einen neuen DatenLayer (fuer neuen Thread)
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public IDataLayer GetNewDataLayer(string connectionString, XPDictionary dic) {
            return GetNewDataLayer(connectionString, dic, DevExpress.Xpo.DB.AutoCreateOption.SchemaOnly);
        }

        /// <summary>
        /// Reset UnitOfWork
        /// </summary>
        public void Reset() {
            // Disposes and clears the cached unit of work so the next GetUnitOfWork builds a new
            // one from the given data layer.
            if (_unitOfWork != null) {
                _unitOfWork.Dispose();
                _unitOfWork = null;
            }
        }
    }
}
