/*
 * Fixed-column styles for grid columns (none, left, right); each carries a Description resource
 * key for LocalizedEnumConverter.
 */
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.GridControls.Classes;

[TypeConverter(typeof(LocalizedEnumConverter))]
public enum GridColumnFixedStyle
{
    [Description("Column_FixedStyle_None")]
    None,
    [Description("Column_FixedStyle_Left")]
    Left,
    [Description("Column_FixedStyle_Right")]
    Right
}
