/*
 * How child elements are laid out: Automatic (the 0 default), horizontally or vertically; display
 * names come from the localized key on each value.
 */
using ValnoRo.Utilities;
using System.ComponentModel;

namespace ValnoRo.ViewManager
{
    [TypeConverter(typeof(LocalizedEnumTypeConverter))]
    public enum GardatraChildOrientation
    {
        [EnumDisplayName("ViewManagerUI_Enum_GardatraChildOrientation_Automatic")]
        Automatic = 0,
        [EnumDisplayName("ViewManagerUI_Enum_GardatraChildOrientation_Horizontal")]
        Horizontal = 1,
        [EnumDisplayName("ViewManagerUI_Enum_GardatraChildOrientation_Vertical")]
        Vertical = 2
    }
}
