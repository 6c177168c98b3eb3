/*
 * Holds one page's top-level view items in order, created empty so items can be added without a
 * null check.
 */
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems;
using System.Collections.Generic;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout
{
    public class FormularLayout
    {
        public FormularLayout()
        {
            ViewItems = new List<ViewItemBase>();
        }
        public List<ViewItemBase> ViewItems { get; set; }
    }
}
