/*
 * How chart values are aggregated, by counting items or summing them, with localized display
 * names.
 */
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.ViewManager
{
    [TypeConverter(typeof(LocalizedEnumTypeConverter))]
    public enum ChartAggregateType
    {
        [EnumDisplayName("Enum_ChartAggregateType_Count")]
        Count = 0,
        [EnumDisplayName("Enum_ChartAggregateType_Sum")]
        Sum = 1
    }
}
