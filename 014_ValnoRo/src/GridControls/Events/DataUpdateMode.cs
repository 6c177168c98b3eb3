/*
 * Bit flags with values 1, 2 and 4, so modes can be OR-combined.
 */
using System;

namespace ValnoRo.GridControls.Events
{
    [Flags]
    public enum DataUpdateMode
    {
        CurrentRecord=1,
        CurrentRecordChildData=2,
		NoFocusedRecord=4
    }
}
