/*
 * Horizontal alignment options for grid columns. Each member's Description holds a resource key,
 * and the TypeConverter attribute binds the enum to LocalizedEnumConverter.
 */
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.GridControls.Classes;

[TypeConverter(typeof(LocalizedEnumConverter))]
public enum GridColumnAlignment
{
    [Description("ControlTextHorizontalAlignment_Default")]
    Default,
    [Description("ControlTextHorizontalAlignment_Left")]
    Left,
    [Description("ControlTextHorizontalAlignment_Center")]
    Center,
    [Description("ControlTextHorizontalAlignment_Right")]
    Right
}
