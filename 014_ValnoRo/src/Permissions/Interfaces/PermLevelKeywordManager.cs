/*
 * A single flag, so 1 is the only non-zero level.
 */
using System;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Permissions.Interfaces
{
    [Flags]
    public enum PermLevelKeywordManager
    {
        ManageKeywords = 1
    }
}
