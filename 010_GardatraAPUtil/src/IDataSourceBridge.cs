/*
 * Declares the COM calls the native client uses to work with managed data sources by number.
 * RegisterDataSource returns that number, and UnRegisterDataSource ends its use. Every member
 * except GetDefaultFilter, GetAddressesWhereSql and the three history calls takes the number.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
    /// <summary>
    /// The native client binds to this interface through its GUID and method order: data sources registered by id, read, written and moved through.
    /// </summary>
    [ComVisible(true)]
    [Guid("B42EAE2B-939B-4BF5-842E-1B506EC04FD6")]
    public interface IDataSourceBridge
    {
        int RegisterDataSource(string tableName, string filterCriteria);
        bool UnRegisterDataSource(int dataSourceId);
        void Reload(int dataSourceId, bool setCurrentRecord);
        void ReloadFiltered(int dataSourceId, string filterString, bool setCurrentRecord);
        string GetCurrentFilter(int dataSourceId);
        int GetRecordCount(int dataSourceId);
        int GetRecordCountUsingWhere(int dataSourceId, string whereFilter);
        object GetFieldValue(int dataSourceId, string fieldName, bool useView);
        bool SetFieldValue(int dataSourceId, string fieldName, bool useView, object newValue);
        bool IsFieldChanged(int dataSourceId, string fieldName);
        int AddNew(int dataSourceId, int parentRecordId, string relationFiled);
        int Delete(int dataSourceId);
        int DeleteAll(int dataSourceId, string currentFilter);
        int DeleteAll2(int dataSourceId, string currentFilter, bool checkForSubAddresses);
        /// <summary>
        /// Returns a COM interface, not a plain value, so the native client reads the outcome
        /// through IUpdateResult.
        /// </summary>
        IUpdateResult Update(int dataSourceId, bool useView, int updateFlags);
        string GetSortOrder(int dataSourceId);
        bool GetSortOrderDirection(int dataSourceId);
        void SetSortOrder(int dataSourceId, string sortOrder, bool sortDescending);
        bool MoveFirst(int dataSourceId);
        bool MoveNext(int dataSourceId);
        bool MovePrevious(int dataSourceId);
        bool MoveLast(int dataSourceId);
        /// <summary>
        /// Moves by record id, whereas SetAbsolutePosition moves by position in the source.
        /// </summary>
        bool SetCurrentId(int dataSourceId, int currId);
        bool IsQueried(int dataSourceId);
        bool IsForeignGroup(int dataSourceId);
        bool GetQueryOn(int dataSourceId);
        bool SetQueryOn(int dataSourceId, bool queryOn, bool reloadDataSource);
        void ReloadViewData(int dataSourceId);
        bool SetAbsolutePosition(int dataSourceId, int position);
        int GetAbsolutePosition(int dataSourceId);
        string GetDefaultFilter(string tableName);
        string GetWhereSql(int dataSourceId, bool inclusiveUserDefined, bool ignoreReadOnlyRecords);
        string GetAddressesWhereSql(bool inclusiveUserDefined, bool ignoreReadOnlyRecords);
        int ChangeFieldValues(int dataSourceId, string[] columnNames, string[] newValues, bool queriedOnly, string addionalWhere);
        /// <summary>
        /// The history calls work on address ids, not on a data source.
        /// </summary>
        void AddAddressIdToHistory(int addressId);
        void RemoveAddressIdFromHistory(int addressId);
        /// <summary>
        /// The member order is the binding: a new member goes after this one, and no member may be
        /// moved, removed or changed in signature.
        /// </summary>
        int GetHistoryListCount();
    }
}
