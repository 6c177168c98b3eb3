/*
 * Ribbon style flags that can be combined; All is 7, which is the three other bits 1|2|4 together.
 */
using System;

namespace ValnoRo.Commands.Extern.Interfaces
{
    [Flags]
    public enum RibbonCommandStyle
    {
        Default = 0,
        Large = 1,
        SmallWithText = 2,
        SmallWithoutText = 4,
        All = 7
    }
}
