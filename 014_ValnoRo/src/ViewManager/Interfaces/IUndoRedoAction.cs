/*
 * Declares one undo step with a description and an action type; it can undo and redo, and further
 * actions can be added to it.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IUndoRedoAction {

      string Description { get; }

      UndoRedoActionType ActionType { get; }

      void UndoLastChange();
      void RedoLastChange();
      void AddAction(IUndoRedoAction undoRedoAction);
   }
}
