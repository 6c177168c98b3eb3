/*
 * Record view data that is also a bindable list (IBindingList, ITypedList) and an
 * IGardatraDatasource. Fields are read, written and reset by FieldInfo, name or id. Named
 * snapshots let callers record field states and later compare against them or restore them.
 */
namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.Schema;
    using DevExpress.Data.Filtering;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    public interface ICurrentViewData : IBindingList, ITypedList, System.IDisposable, IGardatraDatasource
    {
        /// <summary>
        /// BeforeSaving carries SavingArgs, while AfterSaving carries only plain EventArgs.
        /// </summary>
        event System.EventHandler<SavingArgs> BeforeSaving;
        event System.EventHandler<System.EventArgs> AfterSaving;

        bool Bind(TableInfo tableInfo);
        bool Bind(object singleRecord, string tableName="");


        bool Bind(int dataSourceIndex);

        #region IDataSource

        TableInfo Table { get; }
        object GetValue(FieldInfo field);
        object GetValue(string fieldName);
        object GetValue(int fieldId);

        object ResetValue(FieldInfo field);
        object ResetValue(string fieldName);
        object ResetValue(int fieldId);

        object Evaluate(string fieldName);

        void SetValue(FieldInfo field, object value);
        void SetValue(string fieldName, object value);
        void SetValue(int fieldId, object value);


        /// <summary>
        /// The indexers mirror GetValue and SetValue for FieldInfo and name; there is no id-based
        /// indexer.
        /// </summary>
        object this[FieldInfo field] { get; set; }
        object this[string fieldName] { get; set; }
        
        object GetInnerObject();

        bool IsChanged { get; }

        bool IsChangedForCalculated { get; set; }

        bool IsFieldChanged(string fieldname);

        bool IsNewRecord { get; }

        /// <summary>
        /// Liefert all Felder die seit dem Snapshot geändert worden.
        /// </summary>
        /// <param name="snapshot">Snapshotname</param>
        /// <returns>Liste der geänderten Felder seit Snapshot</returns>
        IEnumerable<string> ChangedFieldsFromSnapshot(string snapshot);
        void RefreshTableView();

        /// <summary>
        /// Snapshots are keyed by name. ChangedFieldsFromSnapshot, RestoreSnapshot and
        /// DeleteSnapshot take the same name that CreateSnapshot was given.
        /// </summary>
        void CreateSnapshot(string name);

        void RestoreSnapshot(string name);

        void ClearAllSnapshots();

        void ReloadData();

        /// <summary>
        /// Takes the update flags as a raw int, not as an enum.
        /// </summary>
        void SetDataSourceUpdateFlags(int flags);

        void DeleteSnapshot(string name);

        /// <summary>
        /// Returns a bool for a DevExpress CriteriaOperator.
        /// </summary>
        bool Fit(CriteriaOperator criteria);
        #endregion

    }
}
