/*
 * Keeps at most one call-list window, shared by all handler instances through a static field, and
 * runs each operation on the main form's UI thread. Showing creates the window if none exists or
 * the last one was disposed; otherwise it restores a minimized window, reloads its data and brings
 * it to the front. Refreshing only reloads data of a live window and does nothing otherwise.
 */
using System;
using Renbetec.GardatraPlacetel.Model.Interfaces;

namespace Renbetec.GardatraPlacetel.Views
{
    public class CallDialogHandler
    {
        private readonly IApplicationContext _applicationContext;
        private readonly IPlacetelServiceRepository _placetelServiceRepository;
        /// <summary>
        /// Static, so every handler sees the same window; a closed window is detected through
        /// IsDisposed rather than being reset to null.
        /// </summary>
        private static CallListDialog _callListInstance;

        public CallDialogHandler(IApplicationContext applicationContext, IPlacetelServiceRepository placetelServiceRepository)
        {
            _applicationContext = applicationContext;
            _placetelServiceRepository = placetelServiceRepository;
        }

        public void RefreshCallListDialog()
        {
            UseGardatraMain(() =>
            {
                if (_callListInstance == null || _callListInstance.IsDisposed)
                    return;
                _callListInstance.LoadData();
            });
        }

        public void ShowCallListDialog(System.Windows.Forms.IWin32Window owner = null)
        {
            UseGardatraMain(() =>
            {
                if (_callListInstance == null || _callListInstance.IsDisposed)
                {
                    _callListInstance = new CallListDialog(_applicationContext, _placetelServiceRepository);
                    if (owner == null)
                        _callListInstance.Show();
                    else
                        _callListInstance.Show(owner);
                }
                else
                {
                    // Restored before BringToFront, which alone would leave a minimized window
                    // minimized.
                    if (_callListInstance.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                        _callListInstance.WindowState = System.Windows.Forms.FormWindowState.Normal;

                    _callListInstance.LoadData();
                    _callListInstance.BringToFront();
                }
            });
        }

        /// <summary>
        /// Control.Invoke runs the action synchronously on the main form's thread, so callers on
        /// background threads block until it finishes and get any exception it throws.
        /// </summary>
        private void UseGardatraMain(Action action)
        {
            ValnoRo.GardatraMain.MainForm.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                action();
            }));
        }
    }
}
