/*
 * Declares getters and setters for a component's grid row, column, row span and column span. Each
 * call takes the view component it concerns, so one source object can serve several components.
 * IComponentPosition.SetSource takes such a source together with a component.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IComponentPositionSource {

      int GetComponentRow(IGardatraViewComponent viewComponent);
      void SetComponentRow(IGardatraViewComponent viewComponent, int val);

      int GetComponentColumn(IGardatraViewComponent viewComponent);
      void SetComponentColumn(IGardatraViewComponent viewComponent, int val);

      int GetComponentRowSpan(IGardatraViewComponent viewComponent);
      void SetComponentRowSpan(IGardatraViewComponent viewComponent, int val);

      int GetComponentColumnSpan(IGardatraViewComponent viewComponent);
      void SetComponentColumnSpan(IGardatraViewComponent viewComponent, int val);

   }
}
