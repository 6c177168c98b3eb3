/*
 * Flags; Default equals Itself, and WithMembers is 3, meaning Itself plus Members.
 */
using System;

namespace ValnoRo.Annotations
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = 1,
        Itself = 1,
        Members = 2,
        WithMembers = 3
    }
}
