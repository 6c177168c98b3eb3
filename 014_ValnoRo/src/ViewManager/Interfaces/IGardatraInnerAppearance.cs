/*
 * Holds a component's inner row count and inner column count.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraInnerAppearance {

      int InnerRowCount { get; set; }
      int InnerColumnCount { get; set; }
   }
}
