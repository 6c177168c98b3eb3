using ValnoRo.Filters.Interfaces;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.Filters.Classes
{
    #region LastQueryItem

    /// <summary>
    /// Stellt ein spezielles Objekt für Letzte Abfragen dar
    /// </summary>
    public class LastQueryItem : ILastQueryItem
    {
        #region Attribute(n) 

        /// <summary>
        /// Variable zum Speichern der Information des Datenabfrageobjektes
        /// </summary>
        private DataSourceInfo _DataSourceInfo;

        /// <summary>
        /// Variable zum Speichern des zugehörigen Fitlerobjektes
        /// </summary>
        private IFilter _LastQueryFilter;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse "LastQueryItem"
        /// </summary>
        /// <param name="dataSourceInfo">Vorher erzeugtes Datenabfrageobjekt</param>
        /// <param name="lastQueryFilter">Filterobjekt des Letzte Abfrage Eintrag</param>
        public LastQueryItem(DataSourceInfo dataSourceInfo, IFilter lastQueryFilter)
        {
            // The item pairs a data source description with its filter; both are stored as given
            // and never replaced afterwards.
            _DataSourceInfo = dataSourceInfo;
            _LastQueryFilter = lastQueryFilter;
        }

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse "LastQueryItem"
        /// </summary>
        /// <param name="tableLogicalName">Logischer Tabellenname für die die Abfrage gilt</param>
        /// <param name="dataSoureFilterCriteria">As String Darstellung des Abfragefilters</param>
        /// <param name="lastQueryFilter">Filterobjekt des Letzte Abfrage Eintrag</param>
        public LastQueryItem(string tableLogicalName, string dataSoureFilterCriteria, IFilter lastQueryFilter)
        {
            // Builds the data source from a logical table name and the criteria in string form, so
            // the criteria must already be serialized.
            _DataSourceInfo = new DataSourceInfo(tableLogicalName, dataSoureFilterCriteria);
            _LastQueryFilter = lastQueryFilter;
        }

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse "LastQueryItem"
        /// </summary>
        /// <param name="dataSourceHandle">Interner Datenquellenbezeichner</param>
        /// <param name="lastQueryFilter">Filterobjekt des Letzte Abfrage Eintrag</param>
        public LastQueryItem(int dataSourceHandle, IFilter lastQueryFilter)
        {
            // Builds the data source from an internal handle alone, with no table name or criteria
            // text.
            _DataSourceInfo = new DataSourceInfo(dataSourceHandle);
            _LastQueryFilter = lastQueryFilter;
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Stellt die Information des Datenabfrageobjektes dar
        /// </summary>
        public DataSourceInfo DataSourceInfo { get { return _DataSourceInfo; } }

        /// <summary>
        /// Stellt das zugehörigen Filterobjekt dar
        /// </summary>
        public IFilter LastQueryFilter { get { return _LastQueryFilter; } }
        #endregion
    }
    #endregion
}
