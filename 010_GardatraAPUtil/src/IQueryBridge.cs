/*
 * Declares the COM calls the native client uses to run and change the address query. They open and
 * close it, add or remove single addresses, query by criteria or SQL, step through the results,
 * and undo or redo changes.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
    /// <summary>
    /// The native client binds to this interface through its GUID and method order: the address query and its undo/redo.
    /// </summary>
    [ComVisible(true)]
    [Guid("6DCA5910-7186-4F44-8890-0D9EACD0FD56")]
    public interface IQueryBridge
    {
        bool UnRegisterDataSource(int datasourceId);
        bool Open(string tableName, string privateWhere);
        bool Close();
        bool Clear(bool reloadDataSource);
        bool Invert();
        bool Add(int adrId);
        bool Remove(int adrId);
        int GetCount();
        int GetActiveAddressesCount(Interfaces.APInactiveScope scope);
        string GetQueryTableName();
        bool CanUndo();
        bool CanRedo();
        /// <summary>
        /// Takes an address id, unlike IDataSourceBridge.IsQueried, which takes a data source id.
        /// </summary>
        bool IsQueried(int adrId);
        bool Undo();
        bool Redo();
        int Query(string criteria, int queryMode, string undoParamter);
        bool DoQueryBySql(string bstrSQLStatement, int eMode, string undoParameter);
        void SetQueryDataSourceId(int id);
        void TurnQueryOn();
        void TurnQueryOff();
        int QueryBySubTable(string subTableName, bool allRecordsFromMaster, string crit, string groupBy, int queryMode);
        int GetNextQueriedID(int datasourceId, int curId, bool searchBackward);
        void QueryMoveNext();
        void QueryMovePrevious();
        void ResetCachedState();
        string TranslateSQL(string withUln, string tableLogicalName, bool addTablename);
        /// <summary>
        /// As a get-only property it takes one slot in the member order, between TranslateSQL and
        /// SetViewDataMode. The mode changes only through SetViewDataMode.
        /// </summary>
        int ViewDataMode { get; }
        void SetViewDataMode(string passport, int newMode);
        string GetQueryQbeTableName();
        object GetQueryDataValue(string fieldName);
        void SetQueryDataValue(string fieldName, object value);
        bool DoFieldQuery(string tableName, string logicalFieldName, string selText, bool useLike);
        void OnQueryQbe(string tableName);
    }
}
