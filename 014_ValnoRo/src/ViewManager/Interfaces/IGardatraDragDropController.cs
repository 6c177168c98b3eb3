/*
 * Receives the Windows Forms drag-and-drop events. Each event is tagged with a DragDropLocation
 * that tells where it arose. The six On... methods mirror the DragEnter, DragOver, DragDrop,
 * DragLeave, GiveFeedback and QueryContinueDrag events and take their usual argument types.
 * BeginComponentDragging and EndComponentDragging bracket the dragging of a component.
 * IViewController.SetDragDropController accepts an implementation.
 */
using System.Windows.Forms;
using ValnoRo.ViewManager.Classes;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraDragDropController {

      void OnDragEnter(DragDropLocation location, object sender, DragEventArgs e);
      void OnDragOver(DragDropLocation location, object sender, DragEventArgs e);
      void OnDragDrop(DragDropLocation location, object sender, DragEventArgs e);
      void OnDragLeave(DragDropLocation location, object sender, System.EventArgs e);
      void OnGiveFeedback(DragDropLocation location, object sender, GiveFeedbackEventArgs e);
      void OnContinueDrag(DragDropLocation location, object sender, QueryContinueDragEventArgs e);

      void BeginComponentDragging();
      void EndComponentDragging();
   }
}
