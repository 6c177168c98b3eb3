/*
 * Command scope flags; Default is 0, so HasFlag(Default) always succeeds.
 */
using System;

namespace ValnoRo.Commands.InputMask.Classes
{
    [Flags]
    public enum GardatraCommandScope
    {
        Default = 0,
        Campaign = 1,
        CreateNewEntry = 2,
        EditCurrentEntry = 4
    }
}
