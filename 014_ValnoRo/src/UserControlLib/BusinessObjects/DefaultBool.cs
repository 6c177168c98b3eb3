/*
 * A three-state bool with Default as 0 and as its DefaultValue, beside explicit True and False;
 * display text comes from resource keys through a localized converter.
 */
using System.ComponentModel;
using System.Resources;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    [DefaultValue(DefaultBool.Default)]
    public enum DefaultBool
    {
        [Description("DefaultBool_Default")]
        Default = 0,

        [Description("DefaultBool_True")]
        True = 1,

        [Description("DefaultBool_False")]
        False = 2
    }
}
