/*
 * Declares a component that holds an ordered list of children. Children can be added at an index,
 * removed by reference or by index, and located by index from a point or from a component. The
 * children are laid out according to an orientation and a spacing.
 */
using System.Collections.Generic;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraViewContainerComponent {

      int ChildCount { get; }
      IEnumerable<IGardatraViewComponent> Children { get; }

      bool AddComponent(IGardatraViewComponent component, int childIndex);
      bool RemoveComponent(IGardatraViewComponent component);
      /// <summary>
      /// The index-based overload returns the removed component rather than a success flag.
      /// </summary>
      IGardatraViewComponent RemoveComponent(int childIndex);

      int GetChildIndexFromPoint(int posX, int posY);
      int GetChildIndexFromComponent(IGardatraViewComponent component);

      GardatraChildOrientation ChildOrientation { get; set; }
      int ChildDistance { get; set; }

      void UpdateLayout();
   }
}
