/*
 * Declares per-grid record navigation: first, last, next and previous moves, reading and setting
 * the current record, and events before and after a record change, each with its own enable flag.
 */
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;

namespace ValnoRo.GridControls.Interfaces
{
    public interface IGridNavigation
    {
        bool SortColumnFieldValueChanged { get; set; }
        event RecordChangedEventHandler CurrentRecordChanged;
        event BeforeRecordChangedEventHandler BeforeRecordChange;

        bool RecordChangedEventsEnabled { get; set; }
        bool BeforeRecordChangedEventsEnabled { get; set; }

        void MoveFirst();
        void MoveLast();
        void MoveNext();
        void MovePrevious();

        bool SetCurrentRecord(GridRecordInfo recordInfo);

        /// <summary>
        /// The overloads taking GridRecordInfo return success, while the row-handle overload
        /// returns nothing.
        /// </summary>
        bool SetCurrentRecord(GridRecordInfo recordInfo, SetRecordOption options);
        void SetCurrentRecord(int rowHandle);
        GridRecordInfo GetCurrentRecord();
        void UpdateCurrentRecord();
        bool IsDataRowSelected();
        void ForceSetCurrentRecord();
        void UpdateRecord(GridRecordInfo recordInfo);
    }
}
