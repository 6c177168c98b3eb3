/*
 * Chart styles a chart view can use, each shown through LocalizedEnumTypeConverter under the key
 * in its EnumDisplayName attribute. Values 0 to 10 are flat styles and 11 to 19 are 3D styles;
 * every number is written out, so reordering members does not change any value.
 */
using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.ViewManager
{
    [TypeConverter(typeof(LocalizedEnumTypeConverter))]
    public enum ChartViewType
    {
        /// <summary>
        /// Zero, so an unset ChartViewType defaults to a bar chart.
        /// </summary>
        [EnumDisplayName("Enum_ChartViewType_Bar")]
        Bar = 0,
        [EnumDisplayName("Enum_ChartViewType_StackedBar")]
        StackedBar = 1,
        [EnumDisplayName("Enum_ChartViewType_Pie")]
        Pie = 2,
        [EnumDisplayName("Enum_ChartViewType_Doughnut")]
        Doughnut = 3,
        [EnumDisplayName("Enum_ChartViewType_Point")]
        Point = 4,
        [EnumDisplayName("Enum_ChartViewType_Line")]
        Line = 5,
        [EnumDisplayName("Enum_ChartViewType_StepLine")]
        StepLine = 6,
        [EnumDisplayName("Enum_ChartViewType_Spline")]
        Spline = 7,
        [EnumDisplayName("Enum_ChartViewType_Area")]
        Area = 8,
        [EnumDisplayName("Enum_ChartViewType_StepArea")]
        StepArea = 9,
        [EnumDisplayName("Enum_ChartViewType_SplineArea")]
        SplineArea = 10,
        /// <summary>
        /// First 3D style; Point and Spline have no 3D counterpart in this list.
        /// </summary>
        [EnumDisplayName("Enum_ChartViewType_Bar3D")]
        Bar3D = 11,
        [EnumDisplayName("Enum_ChartViewType_StackedBar3D")]
        StackedBar3D = 12,
        [EnumDisplayName("Enum_ChartViewType_Pie3D")]
        Pie3D = 13,
        [EnumDisplayName("Enum_ChartViewType_Doughnut3D")]
        Doughnut3D = 14,
        [EnumDisplayName("Enum_ChartViewType_Line3D")]
        Line3D = 15,
        [EnumDisplayName("Enum_ChartViewType_StepLine3D")]
        StepLine3D = 16,
        [EnumDisplayName("Enum_ChartViewType_Area3D")]
        Area3D = 17,
        [EnumDisplayName("Enum_ChartViewType_StepArea3D")]
        StepArea3D = 18,
        [EnumDisplayName("Enum_ChartViewType_SplineArea3D")]
        SplineArea3D = 19
    }
}
