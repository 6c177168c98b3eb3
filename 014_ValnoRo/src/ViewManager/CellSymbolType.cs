/*
 * Kinds of symbol a view cell can show; each value's EnumDisplayName gives the key
 * LocalizedEnumTypeConverter uses for its localized display name.
 */
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.ViewManager
{
    [TypeConverter(typeof(LocalizedEnumTypeConverter))]
    public enum CellSymbolType
    {
        [EnumDisplayName("ViewManagerUI_Enum_CellSymbolType_None")]
        None = 0,
        [EnumDisplayName("ViewManagerUI_Enum_CellSymbolType_FieldWithSymbol")]
        FieldWithSymbol = 1,
        [EnumDisplayName("ViewManagerUI_Enum_CellSymbolType_PictureField")]
        PictureField = 2,
        [EnumDisplayName("ViewManagerUI_Enum_CellSymbolType_FixedImage")]
        FixedImage = 3,
    }
}
