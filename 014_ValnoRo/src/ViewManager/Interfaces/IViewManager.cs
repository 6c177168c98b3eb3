/*
 * Acts as the top-level view entry point, holding the main and cockpit view controllers. It
 * creates a controller for a mask type inside a container control, using a given undo/redo
 * controller. It opens masks for editing or creates new ones, and receives database opened,
 * closing and closed notifications. It also exposes the data source manager and the navigation
 * controller.
 */
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.UserManagement;

namespace ValnoRo.ViewManager.Interfaces {
   public interface IViewManager {

      IViewController MainViewController { get; set; }
      IViewController CockpitViewController { get; set; }

      IViewController CreateController(GardatraMaskType maskType, Control viewContainer, IUndoRedoController undoRedoController);
      bool EditView(GardatraMaskType maskType, string maskName);
      bool NewMask(IViewProperties properties);
      bool EditViewInternal(GardatraMaskType maskType, string maskName, bool draftMode);

      void DatabaseOpened();
      void DatabaseClosed();
      void DatabaseClosing();

      IViewDataSourceManager ViewDataSourceManager { get; }
      IGardatraNavigationController GardatraNavigationController { get; }
   }
}
