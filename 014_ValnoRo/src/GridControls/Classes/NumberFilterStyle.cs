/*
 * Numeric column filter styles: Default is 0, List is 1 and Range is 2. Each carries a Description
 * key for LocalizedEnumConverter.
 */
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.GridControls.Classes;

[TypeConverter(typeof(LocalizedEnumConverter))]
public enum NumberFilterStyle
{
    [Description("Column_FilterStyle_Default")]
    Default,
    [Description("Column_FilterStyle_List")]
    List,
    [Description("Column_FilterStyle_Range")]
    Range,
}
