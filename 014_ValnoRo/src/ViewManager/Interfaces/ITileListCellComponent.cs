/*
 * Declares a tile list cell whose text and symbol are each given by a type value, a fixed value
 * and a source field name. IsMainSymbolCell tells whether this cell is the main symbol cell.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface ITileListCellComponent  {

      CellTextType TextType { get; set; }
      string TextFixed { get; set; }
      string TextSourceField { get; set; }
      CellSymbolType SymbolType { get; set; }
      string SymbolFixed { get; set; }
      string SymbolSourceField { get; set; }
      
      bool IsMainSymbolCell();
   }
}
