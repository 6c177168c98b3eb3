/*
 * Declares chart component settings: the chart type, the field names for the X axis, the Y axis
 * and stacking, the stacked chart's begin text, the aggregation type and the orientation.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IChartComponent {

      ChartViewType ChartType { get; set; }
      string FieldNameAxisX { get; set; }
      string FieldNameAxisY { get; set; }
      string FieldNameStackedChart { get; set; }
      string StackedChartBeginText { get; set; }
      ChartAggregateType AggregateType { get; set; }
      bool OrientationHorizontal { get; set; }
   }
}
