using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using System;
using System.ComponentModel;

namespace ValnoRo.Database.Events.DataSource
{
    /// <summary>
    /// Represents class that contains the results of the recordChanging delegate.
    /// </summary>
    public class RecordChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The data source is stored as given and never checked for null; setting Cancel is the
        /// only way a handler can answer this event.
        /// </summary>
        private readonly IGardatraDataSource _dataSource;

        /// <summary>
        /// Gets <see cref="ValnoRo.Database.Interfaces.IGardatraDataSource"/> containing the created record.
        /// </summary>
        /// <value>The <see cref="ValnoRo.Database.Interfaces.IGardatraDataSource"/> containing the created record.</value>
        public IGardatraDataSource DataSource
        {
            // The getter only returns the reference held since construction, so every handler sees
            // the same data source.
            get { return _dataSource; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordChangingEventArgs"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        public RecordChangingEventArgs(IGardatraDataSource dataSource)
        {
            _dataSource = dataSource;
        }

    }

    /// <summary>
    /// Represents class that contains data about the deletion of a record in an IGardatraDataSource object.
    /// </summary>
    public class RecordDeletedEventArgs
    {
        /// <summary>
        /// Unlike the other record argument classes here, this one derives from neither EventArgs
        /// nor CancelEventArgs, so it carries data only and cannot cancel the deletion.
        /// </summary>
        private readonly IGardatraDataSource _dataSource;
        /// <summary>
        /// The id is held as object because the key type depends on the data source; compare ids
        /// with Equals, since boxed values are never equal by reference.
        /// </summary>
        private readonly object _deletedRecordId;

        /// <summary>
        /// Gets the IGardatraDataSource object to which the deleted record belongs.
        /// </summary>
        /// <value>The <see cref="IGardatraDataSource"/> object to which the deleted record belongs.</value>
        public IGardatraDataSource DataSource
        {
            get { return _dataSource; }
        }

        /// <summary>
        /// Gets the unique id of the deleted record.
        /// </summary>
        /// <value>The id of the deleted record.</value>
        public object DeletedRecordId
        {
            get { return _deletedRecordId; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="RecordDeletedEventArgs"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="deletedRecordId">The deleted record id.</param>
        public RecordDeletedEventArgs(IGardatraDataSource dataSource, object deletedRecordId)
        {
            _dataSource = dataSource;
            _deletedRecordId = deletedRecordId;

        }
    }

    /// <summary>
    /// Represents class that contains data about the change of a field's value of a record in an IGardatraDataSource object.
    /// </summary>
    public class RecordValueChangedEventArgs
    {
        /// <summary>
        /// All four fields are readonly, so a handler cannot change what the other handlers of the
        /// same event receive.
        /// </summary>
        private readonly IGardatraDataSource _dataSource;
        private readonly ReadOnlyDynamicClass _record;
        private readonly string _propertyName;
        /// <summary>
        /// NewValue is the value given to the constructor and is not read back from the record, so
        /// the two can differ if the record changes again later.
        /// </summary>
        private readonly object _newValue;

        /// <summary>
        /// Gets the <see cref="IGardatraDataSource"/> object to which the record belongs.
        /// </summary>
        /// <value>The <see cref="IGardatraDataSource"/> object to which the record belongs.</value>
        public IGardatraDataSource DataSource
        {
            get { return _dataSource; }
        }

        /// <summary>
        /// Gets the record that was changed.
        /// </summary>
        /// <value>The record value changed event record.</value>
        public ReadOnlyDynamicClass Record
        {
            get { return _record; }
        }

        /// <summary>
        /// Gets the name of the changed field.
        /// </summary>
        /// <value>The name of the changed field.</value>
        public string PropertyName
        {
            get { return _propertyName; }
        }

        /// <summary>
        /// Gets the new value of the changed field.
        /// </summary>
        /// <value>The value of the changed field.</value>
        public object NewValue
        {
            get { return _newValue; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordValueChangedEventArgs"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="record">The record.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="newValue">The new value.</param>
        public RecordValueChangedEventArgs(IGardatraDataSource dataSource, ReadOnlyDynamicClass record, string propertyName, object newValue)
        {
            _dataSource = dataSource;
            _record = record;
            _propertyName = propertyName;
            _newValue = newValue;
        }
    }

    /// <summary>
    /// Represents class that contains data about the changement of the current record Id in an IGardatraDataSource object.
    /// </summary>
    public class RecordChangedEventArgs
    {
        /// <summary>
        /// Both ids are held as object; either may be null if the caller passes null, for example
        /// when there was no current record before.
        /// </summary>
        private readonly IGardatraDataSource _dataSource;
        private readonly object _oldRecordId;
        private readonly object _newRecordId;

        /// <summary>
        ///  Gets the IGardatraDataSource object to which the current record belongs.
        /// </summary>
        /// <value>The <see cref="IGardatraDataSource"/> object to which the current record belongs.</value>
        public IGardatraDataSource DataSource
        {
            get { return _dataSource; }
        }

        /// <summary>
        /// Gets the unique id of the record that was current before.
        /// </summary>
        /// <value>The id of the old current record.</value>
        public object OldRecordId
        {
            get { return _oldRecordId; }
        }

        /// <summary>
        /// Gets the unique id of the record being set to be current.
        /// </summary>
        /// <value>The id of the new current record.</value>
        public object NewRecordId
        {
            get { return _newRecordId; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordChangedEventArgs"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="oldRecordId">The old record id.</param>
        /// <param name="newRecordId">The new record id.</param>
        public RecordChangedEventArgs(IGardatraDataSource dataSource, object oldRecordId, object newRecordId)
        {
            _dataSource = dataSource;
            _oldRecordId = oldRecordId;
            _newRecordId = newRecordId;
        }
    }


    /// <summary>
    /// Represents the class that contains data about the creation of a record in an IGardatraDataSource object.
    /// </summary>
    public class RecordCreatedEventArgs
    {
        /// <summary>
        /// The created record is handed out as a ReadOnlyDynamicClass, so handlers get it through
        /// the read-only type.
        /// </summary>
        private readonly IGardatraDataSource _dataSource;
        private readonly ReadOnlyDynamicClass _newRecord;

        /// <summary>
        /// Gets the IGardatraDataSource object to which the created record belongs.
        /// </summary>
        /// <value>The <see cref="IGardatraDataSource"/> object to which the created record belongs.</value>
        public IGardatraDataSource DataSource
        {
            get { return _dataSource; }
        }

        /// <summary>
        /// Gets the newly created record.
        /// </summary>
        /// <value>The newly created record.</value>
        public ReadOnlyDynamicClass NewRecord
        {
            get { return _newRecord; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordCreatedEventArgs"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="newRecord">The new record.</param>
        public RecordCreatedEventArgs(IGardatraDataSource dataSource, ReadOnlyDynamicClass newRecord)
        {
            _dataSource = dataSource;
            _newRecord = newRecord;
        }
    }

    /// <summary>
    /// EventArgs-class for the DataSourceUnregister-event in the ValnoRo.Interfaces.IGardatraDatabaseSessionInfo interface
    /// </summary>
    public class DataSourceUnregisteredEventArgs : EventArgs
    {
        private readonly IGardatraDataSource _dataSource;
        /// <summary>
        /// False means the data source was still passed, but the removal did not succeed; handlers
        /// should check this before dropping their own references.
        /// </summary>
        private readonly bool _removedSuccessfully;

        public DataSourceUnregisteredEventArgs(IGardatraDataSource dataSource, bool removedSuccessfully)
        {
            _dataSource = dataSource;
            _removedSuccessfully = removedSuccessfully;
        }

        public IGardatraDataSource DataSource
        {
            get { return _dataSource; }
        }

        public bool RemovedSuccessfully
        {
            get { return _removedSuccessfully; }
        }
    }

    /// <summary>
    /// Carries the data source of a newly registered database; there is no cancel flag, so
    /// registration cannot be undone through this argument.
    /// </summary>
    public class DataSourceRegisteredEventArgs : EventArgs
    {
        private readonly IGardatraDataSource _dataSource;

        /// <summary>
        /// Gets DataSource containing the newly registered database.
        /// </summary>
        /// <value>The <see cref="ValnoRo.Database.Interfaces.IGardatraDataSource"/> object containing the newly registered database.</value>
        public IGardatraDataSource DataSource
        {
            get { return _dataSource; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceRegisteredEventArgs"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        public DataSourceRegisteredEventArgs(IGardatraDataSource dataSource)
        {
            _dataSource = dataSource;
        }
    }

    public class SortOrderChangeEventArgs : EventArgs
    {
        /// <summary>
        /// The private setters keep these values fixed after construction, the same as the readonly
        /// fields in the other classes.
        /// </summary>
        public ValnoRo.Database.Classes.SortingInfo NewSortingInfo { get; private set; }
        public IGardatraDataSource DataSource { get; private set; }

        /// <summary>
        /// The parameter order is data source first, then sorting info, which is the reverse of the
        /// property order above.
        /// </summary>
        public SortOrderChangeEventArgs(IGardatraDataSource dataSource, ValnoRo.Database.Classes.SortingInfo newSortingInfo)
        {
            NewSortingInfo = newSortingInfo;
            DataSource = dataSource;
        }
    }
}
