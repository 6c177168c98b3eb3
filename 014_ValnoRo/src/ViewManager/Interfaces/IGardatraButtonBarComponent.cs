/*
 * A button bar component exposes one setting: whether its buttons are drawn with borders.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraButtonBarComponent {

      bool ButtonsWithBorders { get; set; }
   }
}
