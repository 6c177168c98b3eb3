/*
 * Declares an entry in a tree of stock items. Each entry has a title, description, SVG icon, type,
 * component type, untyped tag, associated view component and child items.
 * IViewController.InsertComponentOnEmptySpot takes one.
 */
using System.Collections.Generic;
using DevExpress.Utils.Svg;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IViewStockItem {

      string Title { get; }
      string Description { get; }
      SvgImage SvgImage { get; }
      StockItemType Type { get; }
      ViewComponentType ComponentType { get; }
      object Tag { get; }
      IGardatraViewComponent MyGardatraViewComponent { get; }
      IEnumerable<IViewStockItem> SubItems { get; }
   }
}
