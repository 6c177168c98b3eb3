using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Schema;
using DevExpress.Utils;
using DevExpress.XtraEditors;


namespace Gardatra.APUtil
{
    /// <summary>
    /// The class that allows you to control a query.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("A36E3F84-2142-4177-8270-0C00F2A248B0"), ProgId("Gardatra.APUtil.QueryBridge")]
    [ComVisible(true)]
    public class QueryBridge : IQueryBridge
    {
        /// <summary>
        /// Query manager
        /// </summary>
        private readonly IQueryManager _queryManager;

        /// <summary>
        /// QueryBridge constructor
        /// </summary>
        public QueryBridge()
        {
            // The container may yield no IQueryInfo; then _queryManager stays null and every
            // member below except GetQueryQbeTableName dereferences it and throws a
            // NullReferenceException to the COM caller.
            IQueryInfo info = GardatraMain.Container.ResolveType<IQueryInfo>();
            if (info != null)
            {
                _queryManager = info.QueryManager;
            }
        }
        
        /// <summary>
        /// Unregister datasource
        /// </summary>
        /// <param name="datasourceId">datasource id</param>
        /// <returns>true if success</returns>
        public bool UnRegisterDataSource(int datasourceId)
        {
            // Stays false only when an exception is logged; an id with no registered data source
            // still returns true.
            bool result = false;

            // Resolved outside the try, so a failure to resolve, or a null controller's first use,
            // is handled differently: a throw from ResolveType escapes, a null controller is
            // caught as NullReferenceException below.
            IDatabaseController database = GardatraMain.Container.ResolveType<IDatabaseController>();

            try
            {
                IGardatraDataSource dataSource = database.GetDataSource(datasourceId);

                if (dataSource != null)
                {
                    database.UnregisterDataSource(dataSource);
                }

                result = true;
            }
            catch (Exception exception)
            {
                GardatraMain.Logger.Error("Gardatra.APUtil.QueryBridge.UnregisterDataSource: ", exception);
            }
            
            return result;
        }

        /// <summary>
        /// Open a query(2.v upwards)
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="privateWhere"></param>
        /// <returns></returns>
        public bool Open(string tableName, string privateWhere)
        {
            IQueryPresenter presenter = GardatraMain.Container.ResolveType<IQueryPresenter>();
            // The presenter is resolved fresh on each call and handed to the manager together with
            // the table name and the where text.
            return _queryManager.Open(presenter, tableName, privateWhere);
        }

        /// <summary>
        /// Close a query
        /// </summary>
        /// <returns>true if success</returns>
        public bool Close()
        {
            return _queryManager.Close();
        }

        /// <summary>
        /// Clear current query
        /// </summary>
        /// <param name="reloadDataSource">reload datasource after clearing</param>
        /// <returns>true if success</returns>
        public bool Clear(bool reloadDataSource)
        {
            // reloadDataSource is not forwarded; Clear behaves the same for both values.
            return _queryManager.Clear();
        }

        /// <summary>
        /// Invert current query result set
        /// </summary>
        /// <returns>true if success</returns>
        public bool Invert()
        {
            return _queryManager.Invert();
        }

        /// <summary>
        /// Add a address to current query
        /// </summary>
        /// <param name="adrId">address id</param>
        /// <returns>true if success</returns>
        public bool Add(int adrId)
        {
            return _queryManager.Add(adrId);
        }

        /// <summary>
        /// Remove a address from current query
        /// </summary>
        /// <param name="adrId">address id</param>
        /// <returns>true if success</returns>
        public bool Remove(int adrId)
        {
            return _queryManager.Remove(adrId);
        }

        /// <summary>
        /// Returns count of addresses has been queried
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            return _queryManager.Count;
        }

        /// <summary>
        /// Returns count of active addresses has been queried
        /// </summary>
        /// <returns></returns>
        public int GetActiveAddressesCount(Interfaces.APInactiveScope scope)
        {
            return _queryManager.GetActiveAddressesCount((ValnoRo.Database.BusinessObjects.Data.InactiveScope)scope);
        }

        /// <summary>
        /// Returns the table name of the current query
        /// </summary>
        /// <returns></returns>
        public string GetQueryTableName()
        {
            return _queryManager.QueryTableName;
        }

        /// <summary>
        /// Check if current query can undo
        /// </summary>
        /// <returns></returns>
        public bool CanUndo()
        {
            return _queryManager.CanUndo();
        }

        /// <summary>
        /// Check if current query can redo
        /// </summary>
        /// <returns></returns>
        public bool CanRedo()
        {
            return _queryManager.CanRedo();
        }

        /// <summary>
        /// Check if address is in result set
        /// </summary>
        /// <param name="adrId">address identifier</param>
        /// <returns></returns>
        public bool IsQueried(int adrId)
        {
            return _queryManager.IsQueried(adrId); 
        }

        /// <summary>
        /// Undo current query
        /// </summary>
        /// <returns></returns>
        public bool Undo()
        {
            return _queryManager.Undo();
        }

        /// <summary>
        /// Redo query
        /// </summary>
        /// <returns></returns>
        public bool Redo()
        {
            return _queryManager.Redo();
        }

        /// <summary>
        /// Query using SQL criteria
        /// </summary>
        /// <param name="criteria">SQL criteria</param>
        /// <param name="queryMode">query mode</param>
        /// <param name="undoParamter">undo parameter</param>
        /// <returns>count of result set</returns>
        public int Query(string criteria, int queryMode, string undoParamter)
        {
            // The cancel callback shows a Yes/No box defaulting to No and returns false when the
            // user answers Yes, true otherwise; the manager decides when to call it.
            return _queryManager.Query(criteria, (QueryMode) queryMode, ()=> !(MessageBox.Show(
                ValnoRo.Properties.Resources.Query_AskCancel_Description,
                ValnoRo.Properties.Resources.Query_AskCancel_Caption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes), undoParamter);
        }
        /// <summary>
        /// Abfrage nach Sql-Statement (wird verwendet wenn im AutPerso iframe der Adressenviewer angezeigt wird und die Adressabfrage weiterhin arbeiten soll)
        /// </summary>
        /// <param name="bstrSQLStatement">Sql-Statement</param>
        /// <param name="eMode">Abfragemodus (Neu 1, Aktualisieren 64, Erweitern 128, Eingrenzen 256, MemorieQuery 512)</param>
        /// <param name="undoParameter">Parameter für die Undo-Funktion</param>
        public bool DoQueryBySql(string bstrSQLStatement, int eMode, string undoParameter)
        {
            // eMode is cast unchecked; the documented values 1, 64, 128, 256 and 512 map to the
            // listed modes.
            return _queryManager.DoQueryBySql(bstrSQLStatement, (QueryMode)eMode, undoParameter);
        }

        /// <summary>
        /// Setzt die Datenquelle für die Abfrage
        /// </summary>
        /// <param name="id">ID der Datenquelle</param>
        public void SetQueryDataSourceId(int id)
        {
            _queryManager.QueryDataSourceId = id;
        }

        /// <summary>
        /// Abfrage einschalten
        /// </summary>
        public void TurnQueryOn()
        {
            // QueryPresenter is read from the manager on each call; a manager without a presenter
            // throws here.
            _queryManager.QueryPresenter.TurnQueryOn(QueryViewFlags.None);
        }

        /// <summary>
        /// Abfrage ausschalten
        /// </summary>
        public void TurnQueryOff()
        {
            _queryManager.QueryPresenter.TurnQueryOff(QueryViewFlags.None);
        }

        /// <summary>
        /// Abfrage nach sub-tabelle (virtuelle Tabelle, Relation N:M)
        /// </summary>
        public int QueryBySubTable(string subTableName, bool allRecordsFromMaster, string crit, string groupBy, int queryMode)
        {
            // GetTableByName may return null for an unknown name; the result is passed on
            // unchecked.
            var subTable = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByName(subTableName);

            // Same cancel prompt as Query: answering Yes makes the callback return false, any
            // other answer returns true.
            return _queryManager.QueryBySubTable(subTable, allRecordsFromMaster, crit, groupBy, (QueryMode) queryMode,
                () => !(MessageBox.Show(
                    ValnoRo.Properties.Resources.Query_AskCancel_Description,
                    ValnoRo.Properties.Resources.Query_AskCancel_Caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes));
        }

        /// <summary>
        /// Return the next queried ID
        /// </summary>
        /// <returns>next queried ID or "curId" if next queried ID not available</returns>
        public int GetNextQueriedID(int datasourceId, int curId, bool searchBackward)
        {
            // Running past either end of the result set is not an error for the caller: the
            // current id comes back unchanged, so equal input and output signals the end.
            try
            {
                return _queryManager.GetNextQueriedID(datasourceId, curId, searchBackward);
            }
            catch (GardatraEndOfQueryException)
            {
                // A caller looping until the id stops changing terminates here.
                return curId;
            }
        }

        /// <summary>
        /// Move to the next record in the query
        /// </summary>
        public void QueryMoveNext()
        {
            try
            {
                _queryManager.MoveNext();
            }
            catch (GardatraEndOfQueryException)
            {
                // Only the end-of-query case is turned into a warning box; any other exception
                // from MoveNext propagates to the COM caller.
                XtraMessageBox.Show(
                    APUtil.Properties.Resources.QueryManagerCommand_MoveNext_EndOfQuery,
                    GardatraMain.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Move to the previous record in the query
        /// </summary>
        public void QueryMovePrevious()
        {
            try
            {
                _queryManager.MovePrevious();
            }
            catch (GardatraEndOfQueryException)
            {
                // The previous-direction end reuses the MoveNext end-of-query text, so both
                // directions show the same message.
                XtraMessageBox.Show(
                    APUtil.Properties.Resources.QueryManagerCommand_MoveNext_EndOfQuery,
                    GardatraMain.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        public void ResetCachedState()
        {
            _queryManager.ResetCachedState();
        }

        public string TranslateSQL(string withUln, string tableLogicalName, bool addTablename)
        {
            // Only leading commas are stripped from the table name; withUln is passed unchanged. A
            // null tableLogicalName throws here.
            return _queryManager.TranslateSQL(withUln, tableLogicalName.TrimStart(','), addTablename);
        }

        /// <summary>
        /// Viewmode für den APMemberData liefern
        /// </summary>
        /// <returns>gibt 2 zurück, wenn die Validationstabellen angezeigt werden sollen, sonst 0 oder 3</returns>
        public int ViewDataMode
        {
            // Cast of the enum to int for COM; 2 means validation tables are shown, per the
            // summary.
            get { return (int) GardatraMain.GardatraStatusInfo.ViewDataMode; }
        }

        /// <summary>
        /// Viewmode für den APMemberData setzen
        /// </summary>
        public void SetViewDataMode(string passport ,int newMode)
        {
            // newMode is cast unchecked to GardatraViewDataMode; passport is passed as given.
            GardatraMain.GardatraStatusInfo.SetViewDataMode(passport, (ValnoRo.Utilities.Interfaces.GardatraViewDataMode) newMode);
        }

        /// <summary>
        /// Gibt den Tabellennamen der Datenquelle zurück
        /// </summary>
        /// <returns>Tabellenname</returns>
        public string GetQueryQbeTableName()
        {
            string str = string.Empty;
            // The only member guarding against a missing query manager; it then returns an empty
            // string.
            if (_queryManager != null)
            {
                int dataSourceId = _queryManager.QueryDataSourceId;
                // Id 0 means no data source is chosen, so the empty string is returned.
                if (dataSourceId != 0)
                {
                    // Das aktuelle Queryfenster ist aktivierr => die Queryfenstertabelle soll die zuletzt ausgewählte Datenquelle nehmen
                    IGardatraDataSource dataSource = GardatraMain.Container.ResolveType<IDatabaseController>().GetDataSource(dataSourceId);
                    if (dataSource != null)
                    {
                        str = dataSource.TableName;
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Gibt den Wert eines Datenquellenfeldes zurück
        /// </summary>
        /// <param name="fieldName">Feldname</param>
        /// <returns>Feldwert</returns>
        public object GetQueryDataValue(string fieldName)
        {
            return _queryManager.GetQueryDataValue(fieldName);
        }

        /// <summary>
        /// Setzt den Wert für ein Datenquellenfeld
        /// </summary>
        /// <param name="fieldName">Feldname</param>
        /// <param name="value">Feldwert</param>
        public void SetQueryDataValue(string fieldName, object value)
        {
            _queryManager.SetQueryDataValue(fieldName, value);
        }

        /// <summary>
        /// Open a query for data field
        /// </summary>
        /// <param name="tableName">Tabellenname</param>
        /// <param name="logicalFieldName">logischer Name des Feldes</param>
        /// <param name="selText">Feldwert</param>
        /// <param name="useLike">soll mit Like abgefragt werden</param>
        public bool DoFieldQuery(string tableName, string logicalFieldName, string selText, bool useLike)
        {
            // Names may arrive with leading commas from the host; stripping them can leave an
            // empty string, which the check below rejects. A null argument throws before that
            // check.
            tableName = tableName.TrimStart(',');
            logicalFieldName = logicalFieldName.TrimStart(',');

            if (string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(logicalFieldName))
            {
                return false;
            }

            // An unknown table or field yields null and the method returns false instead of
            // querying.
            FieldInfo fieldInfo = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetFieldByLogicalName(tableName, logicalFieldName);

            if (fieldInfo == null)
            {
                return false;
            }

            return _queryManager.DoFieldQuery(fieldInfo, selText, useLike);
        }

        /// <summary>
        /// Notify that user has changed the table in QBE
        /// </summary>
        /// <param name="tableName">tableName</param>
        public void OnQueryQbe(string tableName)
        {
            // Same leading-comma stripping as DoFieldQuery; null throws.
            tableName = tableName.TrimStart(',');

            _queryManager.OnQueryQbe(tableName, null);
        }
    }
}
