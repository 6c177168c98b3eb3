/*
 * Combinable mask state flags; New is 0, meaning no status flag is set.
 */
using System;

namespace ValnoRo.ViewManager
{
    [Flags]
    public enum GardatraMaskStatus
    {
        New = 0,
        DraftMode = 1,
        Published = 2,
        Template = 4
    }
}
