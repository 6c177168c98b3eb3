/*
 * Source of a cell's text: empty, a Gardatra field, or fixed text; display names come from the
 * localized key on each value.
 */
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.ViewManager
{
    [TypeConverter(typeof(LocalizedEnumTypeConverter))]
    public enum CellTextType
    {
        [EnumDisplayName("ViewManagerUI_Enum_CellTextType_Empty")]
        Empty = 0,
        [EnumDisplayName("ViewManagerUI_Enum_CellTextType_GardatraField")]
        GardatraField = 1,
        [EnumDisplayName("ViewManagerUI_Enum_CellTextType_FixedText")]
        FixedText = 2
    }
}
