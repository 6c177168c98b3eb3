/*
 * Describes where a component sits: a placement type, a grid row and column with spans, an
 * absolute position and size, a read-only minimum size, and cell dimensions. SetSource connects
 * the position to an IComponentPositionSource and to the component it belongs to. The Init
 * overloads copy from another position or set the values directly.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IComponentPosition {

      ComponentPositionType Type { get; set; }

      int Row { get; set; }
      int Column { get; set; }
      int RowSpan { get; set; }
      int ColumnSpan { get; set; }

      int RowDef { get; }
      int ColumnDef { get; }
      /// <summary>
      /// These ...Def getters mirror the row, column and span values read-only.
      /// </summary>
      int RowSpanDef { get; }
      int ColumnSpanDef { get; }

      int PosX { get; set; }
      int PosY { get; set; }
      int Width { get; set; }
      int Height { get; set; }

      int MinWidth { get; }
      int MinHeight { get; }

      int CellWidth { get; set; }
      int CellHeight { get; set; }

      void SetSource(IComponentPositionSource positionSource, IGardatraViewComponent viewComponent);
      void Init(IComponentPosition position);
      /// <summary>
      /// posX and posY default to 0 when omitted.
      /// </summary>
      void Init(ComponentPositionType type, int row, int col, int rowSpan, int colSpan, int posX = 0, int posY = 0);
   }
}
