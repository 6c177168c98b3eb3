/*
 * Options read by ChartDesignerBuilder: two permission flags that default to true, and a list of
 * blocked view types that grows only through the two add methods.
 */
using System.Collections.Generic;
using DevExpress.XtraCharts;

namespace Gardatra.CommonUI.ChartDesignerProvider
{
    public class ChartDesignerSettings
    {
        public void AddBlockedViewTypes(IEnumerable<ViewType> viewTypes)
        {
            BlockedViewTypes.AddRange(viewTypes);
        }
        
        /// <summary>
        /// Calling this twice adds the five polar types again, which does not change the Any and
        /// Contains checks that use the list.
        /// </summary>
        public void BlockPolarViewTypes()
        {
            BlockedViewTypes.AddRange(new List<ViewType>()
            {
                ViewType.PolarArea,
                ViewType.PolarLine,
                ViewType.PolarPoint,
                ViewType.PolarRangeArea,
                ViewType.PolarScatterLine});
        }

        #region Properties

        public bool AllowDataEditing { get; set; } = true;
        public bool AllowSeriesEditing { get; set; } = true;

        internal List<ViewType> BlockedViewTypes { get; } = new List<ViewType>();

        #endregion
    }
}
