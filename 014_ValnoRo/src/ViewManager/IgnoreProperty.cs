/*
 * Flags naming font and table properties to ignore; Style combines the four style bits into 0xF0
 * (240), All combines every flag into 0x1FD (509), and no member uses 0x2.
 */
using System;

namespace ValnoRo.ViewManager
{
    [Flags]
    public enum IgnoreProperty
    {
        None = 0x0000,
        Family = 0x0001,
        Size = 0x0004,
        Unit = 0x0008,
        Bold = 0x0010,
        Italic = 0x0020,
        Underline = 0x0040,
        Strikeout = 0x0080,
        TableIndex = 0x0100,
        Style = Bold | Italic | Underline | Strikeout,   // 1111 0000 - selected = 240
        All = Family | Size | Unit | Bold | Italic | Underline | Strikeout | TableIndex // 1 1111 1101 - selected = 509
    }
}
