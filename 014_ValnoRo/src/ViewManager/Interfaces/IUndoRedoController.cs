/*
 * Keeps a list of undo/redo actions together with a current index. Callers add actions, undo and
 * redo them, and read their descriptions singly or as lists. Two events signal changes to the list
 * and completed actions. The current index can also be read and set directly.
 */
using System;
using System.Collections.Generic;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IUndoRedoController {

      event EventHandler UndoRedoListChanged;
      event EventHandler UndoRedoActionDone;

      void Reset();

      bool CanUndo();
      bool CanRedo();

      bool UndoLastChange();
      bool RedoLastChange();

      string GetUndoDescription();
      string GetRedoDescription();

      List<string> GetUndoDescriptions();
      List<string> GetRedoDescriptions();

      void AddUndoRedoAction(IUndoRedoAction undoRedoAction);

      int GetCurrentUndoIndex();
      void SetCurrentUndoIndex(int index);

      void SetUndoRedoLevelMark(int lowLevel, int highLevel);
   }
}
