using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.UnitOfWorkManagement {
    /// <summary>
    /// Die in ASP.NET eingesetzte Helfer-Klasse. Unterschied zur "normalen" Common.UnitOfWorkManagement.DefaultFactoryStrategy
    /// ist das zur Verfuegung stellen der GetDataLayer() - Methode, welche virtual NET werden muss!
    /// </summary>
    public class WebFactoryStrategy : IThreadSafeFactoryStrategy, IFactoryStrategy {
        /// <summary>
        /// Static lock, so every strategy instance in the process is serialized on it.
        /// </summary>
        private static readonly object _locker = new object();
        private IDataLayer _dataLayer;
        private GardatraUnitOfWork _unitOfWork;

        /// <summary>
        /// Web layers never use the cache node; reading or setting this always throws.
        /// </summary>
        public bool UseDataLayerCache { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        /// <summary>
        /// Liefert, wie die ThreadSafeFactoryStrategy), einen neuen UoW fuer den DAktuelIen Thread
        /// </summary>
        /// <param name="dataLayer"></param>
        /// <param name="databaseName"></param>
        /// <returns></returns>
        public GardatraUnitOfWork GetUnitOfWork(IDataLayer dataLayer, string databaseName) {
            // The null check is repeated inside the lock, so two threads that both see null
            // create only one instance.
            if (_unitOfWork == null) {
                lock (_locker) {
                    if (_unitOfWork == null) _unitOfWork = new GardatraUnitOfWork(dataLayer);
                }
            }

            return _unitOfWork;
        }

        /// <summary>
        /// Liefert, wie die ThreadSafeFactoryStrategy, eine eigenstaendig erzeugte DAtalayerInstanz
        /// fue den aktuellen Thread zurueck
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public IDataLayer GetDataLayer(string connectionString, XPDictionary dic) {
            if (_dataLayer == null) {
                lock (_locker) {
                    if (_dataLayer != null) return _dataLayer;
                    // Clears the process-wide default session so XPO does not fall back to it with
                    // a stale data layer.
                    XpoDefault.Session = null;
                    var dataStore = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.SchemaOnly);
                    // A short-lived single-threaded layer registers the object type records once
                    // before the thread-safe layer is built.
                    using (IDataLayer layer = new SimpleDataLayer(dic, dataStore)) {
                        using (Session session = new Session(layer)) {
                            session.CreateObjectTypeRecords();
                        }
                    }

                    // Built on the same data store after the setup layer is disposed; the result
                    // is cached for all later calls, whatever connection string they pass.
                    _dataLayer = new ThreadSafeDataLayer(dic, dataStore);
                }
            }

            return _dataLayer;
        }

        /// <summary>
        /// Erzeugt einen neuen DatenLayer (fuer neuen Thread)
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public IDataLayer GetNewDataLayer(string connectionString, XPDictionary dic, DevExpress.Xpo.DB.AutoCreateOption createOption) {
            XpoDefault.Session = null;
            var dataStore = XpoDefault.GetConnectionProvider(connectionString, createOption);
            IDataLayer dataLayer = new ThreadSafeDataLayer(dic, dataStore);
            // Replaces the cached unit of work without disposing the previous one; the next
            // GetUnitOfWork returns this one.
            _unitOfWork = new GardatraUnitOfWork(dataLayer);
            return dataLayer;
        }

        /// <summary>
        /// Erzeugt einen neuen DatenLayer (fuer neuen Thread)
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public IDataLayer GetNewDataLayer(string connectionString, XPDictionary dic) {
            return GetNewDataLayer(connectionString, dic, AutoCreateOption.SchemaOnly);
        }

        /// <summary>
        /// Reset UnitOfWork
        /// </summary>
        public void Reset() {
            if (_unitOfWork != null) {
                _unitOfWork.Dispose();
                _unitOfWork = null;
            }
        }

        /// <summary>
        /// Like GetDataLayer, but first updates the schema for the given classes so their tables
        /// exist before type records are written.
        /// </summary>
        public IDataLayer GetDataLayer(string connectionString, XPDictionary dic, IEnumerable<XPClassInfo> effectiveClasses) {
            if (_dataLayer == null) {
                lock (_locker) {
                    if (_dataLayer != null) return _dataLayer;
                    XpoDefault.Session = null;
                    var dataStore = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.SchemaOnly);
                    using (IDataLayer layer = new SimpleDataLayer(dic, dataStore)) {
                        using (Session session = new Session(layer)) {
                            // The schema must be updated before CreateObjectTypeRecords, which
                            // writes into the XPO type table.
                            session.UpdateSchema(effectiveClasses.ToArray());
                            session.CreateObjectTypeRecords();
                        }
                    }

                    _dataLayer = new ThreadSafeDataLayer(dic, dataStore);
                }
            }

            return _dataLayer;
        }

        /// <summary>
        /// Always builds new, with no lock and no caching; the schema update runs on every call.
        /// </summary>
        public IDataLayer GetNewDataLayer(string connectionString, XPDictionary dic, IEnumerable<XPClassInfo> effectiveClasses) {
            XpoDefault.Session = null;
            var dataStore = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.SchemaOnly);
            using (IDataLayer layer = new SimpleDataLayer(dic, dataStore)) {
                using (Session session = new Session(layer)) {
                    session.UpdateSchema(effectiveClasses.ToArray());
                    session.CreateObjectTypeRecords();
                }
            }

            IDataLayer dataLayer = new ThreadSafeDataLayer(dic, dataStore);
            _unitOfWork = new GardatraUnitOfWork(dataLayer);
            return dataLayer;
        }
    }
}
