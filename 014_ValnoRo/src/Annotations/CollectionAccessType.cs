/*
 * Flags; UpdatedContent is 6, which includes the ModifyExistingContent bit 2.
 */
using System;

namespace ValnoRo.Annotations
{
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        UpdatedContent = 6
    }
}
