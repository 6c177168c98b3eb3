using System;

namespace ValnoRo.GridControls.Classes
{
    //DEVNOTE: If more SetRecOptions are needed, set doc who uses what to prevent "regressions"
    [Flags]
    public enum SetRecordOption
    {
        /// <summary>
        /// Flags combine, so TurnOffFilters | IgnoreRowAdjustment is 3.
        /// </summary>
        None = 0x00,
        TurnOffFilters = 1,  //doc: in grid<<-->>edit panel 
        IgnoreRowAdjustment = 2  //doc: Used by gridsplitcontrol - if gridview is used in splitview
    }
}
