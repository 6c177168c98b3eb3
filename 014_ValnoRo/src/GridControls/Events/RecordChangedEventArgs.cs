/*
 * Carries a record change from a grid control to listeners: the grid, its new current record and
 * which data should be refreshed. All three values are fixed by the constructor and exposed
 * read-only.
 */
using System;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;

namespace ValnoRo.GridControls.Events
{
    public class RecordChangedEventArgs:EventArgs
    {
        private IGridControl _GridControl;
        private GridRecordInfo _Newrecord;
        /// <summary>
        /// Without an explicit mode, listeners are told to update both the current record and its
        /// child data.
        /// </summary>
        private DataUpdateMode _DataUpdateMode = DataUpdateMode.CurrentRecord |
                                                 DataUpdateMode.CurrentRecordChildData;

        public DataUpdateMode DataUpdateMode
        {
            get { return _DataUpdateMode; }
        }

        public IGridControl GridControl
        {
            get { return _GridControl; }
        }

        public GridRecordInfo Newrecord
        {
            get { return _Newrecord; }
        }

        public RecordChangedEventArgs(IGridControl gridControl, GridRecordInfo newRecord)
        {
            _GridControl = gridControl;
            _Newrecord = newRecord;
        }

        /// <summary>
        /// Lets the sender choose the update scope, replacing that default.
        /// </summary>
        public RecordChangedEventArgs(IGridControl gridControl, GridRecordInfo newRecord, DataUpdateMode updateMode)
        {
            _GridControl = gridControl;
            _Newrecord = newRecord;
            _DataUpdateMode = updateMode;
        }
    }
}
