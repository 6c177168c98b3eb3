namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.Schema;
    using System;

    /// <summary>
    /// Zurverfügungstellung des zu verwendenden Datasources für einen Dialog.
    /// 
    /// Durch das 'Setzen' des Datasourcen können beliebige Datenquellen verwendet werden.
    /// 
    /// </summary>
    public interface IGardatraDatasource
    {
        #region Interface IGardatraDatasource

        /// <summary>
        /// Liefert den eindeutigen Zähler des Datasources auf welchen zugegriffen werden soll.
        /// </summary>
        int DataSourceIndex { get; }

        /// <summary>
        /// Liefert beziehungsweise setzt die zu verwendende Tabelle
        /// </summary>
        TableInfo DataSourceTable { get; }

        /// <summary>
        /// Der Key des aktuell anzuzeigenden Datensatzes
        /// </summary>
        object CurrentId { get; }

        /// <summary>
        /// Selects the data source that DataSourceIndex then returns.
        /// </summary>
        void SetDatasourceIndex(int datasourceIndex);

        /// <summary>
        /// Name and type of the key field that CurrentId belongs to.
        /// </summary>
        string KeyFieldName { get; }
        
        Type KeyFieldType { get; }

        object GetInnerObject();

        /// <summary>
        /// liefert TRUE, wenn es sich bei dem verwendeten DataSource um einen DynamicClass-Recnord handelt (Addresse,
        /// Contact, Additional).
        /// liefert FALSE, wenn es sich um eine Query handelt.
        /// </summary>
        bool IsDataRecord();
        #endregion

    }
}
