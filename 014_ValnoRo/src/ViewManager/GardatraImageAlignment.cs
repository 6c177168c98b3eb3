/*
 * Chooses how image and text appear: symbol only, text only, the image at middle left or top
 * center, or Inherited; each value's display name comes from its localized key.
 */
using ValnoRo.Utilities;
using System.ComponentModel;

namespace ValnoRo.ViewManager
{
    [TypeConverter(typeof(LocalizedEnumTypeConverter))]
    public enum GardatraImageAlignment
    {
        [EnumDisplayName("ViewManagerUI_Enum_ImageAligment_OnlySymbol")]
        OnlySymbol = 0,
        [EnumDisplayName("ViewManagerUI_Enum_ImageAligment_OnlyText")]
        OnlyText = 1,
        [EnumDisplayName("ViewManagerUI_Enum_ImageAligment_MiddleLeft")]
        MiddleLeft = 2,
        [EnumDisplayName("ViewManagerUI_Enum_ImageAligment_TopCenter")]
        TopCenter = 3,
        [EnumDisplayName("ViewManagerUI_Enum_ImageAligment_Inherited")]
        Inherited = 4
    }
}
