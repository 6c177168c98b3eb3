/*
 * Bit flags for a view's data mode; Normal is 0, meaning no flag is set.
 */
using System;

namespace ValnoRo.Utilities.Interfaces
{
    [Flags]
    public enum GardatraViewDataMode
    {
        Normal = 0,
        Qbe = 1,
        DeleteSame = 2,
        ModalDialogOpen = 4,
        NoModalDialogOpen = 8,
        AbortQbe = 16
    }
}
