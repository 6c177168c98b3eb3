/*
 * Date column filter styles; each member carries a Description key for LocalizedEnumConverter.
 */
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.GridControls.Classes;

[TypeConverter(typeof(LocalizedEnumConverter))]
public enum DateFilterStyle
{
    [Description("Column_FilterStyle_List")]
    List,
    [Description("Column_FilterStyle_Tree")]
    Tree,
}
