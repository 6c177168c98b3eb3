using ValnoRo.APServices.Interfaces;
using ValnoRo.APServices.Types;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Windows.Forms;

namespace Gardatra.CommonUI.Grid
{
    /// <summary>
    /// Custom FindPanel for Gardatra Grid
    /// </summary>
    public class GardatraCustomFindPanel : FindControl, IAPSystemEvent
    {
        public event EventHandler FindPanelCleared;
        /// <summary>
        /// Shared by all instances: only the first panel built for a table whose logical name
        /// contains "ADDRESSES" registers for system events; that panel unregisters and resets it when it is disposed.
        /// </summary>
        private static GardatraCustomFindPanel findPanel; 

        public GardatraCustomFindPanel(ColumnView view, object properties, string tableLogicalName) : base(view, properties)
        {
            CustomizeControl();
            if (tableLogicalName.Contains("ADDRESSES") && findPanel == null)
            {
                ValnoRo.GardatraMain.Container.ResolveType<ValnoRo.APServices.Interfaces.IAPEventManager>()
                    .AddSystemEventListener(this);
                findPanel = this;
            }
        }

        /// <summary>
        /// Customizes the Clear button content and add a Click event listener to the X button
        /// </summary>
        private void CustomizeControl()
        {
            (FindControl("btClear") as SimpleButton).MouseDown += new MouseEventHandler(be_MouseDown);
            Control closeButton = FindControl("btClose") as CloseButton;
            closeButton.MouseDown += new MouseEventHandler(be_MouseDown);
            // Close raises FindPanelCleared on MouseDown and again on Click, so one mouse click
            // fires it twice; subscribers must tolerate repeats.
            closeButton.Click += Button_Click;
        }

        /// <summary>
        /// Event handler for the Clear button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void be_MouseDown(object sender, MouseEventArgs e)
        {
            if (FindPanelCleared != null)
            {
                FindPanelCleared(this, new EventArgs());
            }
        }

        /// <summary>
        /// Event handler for the close button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, EventArgs e)
        {
            if (FindPanelCleared != null)
            {
                FindPanelCleared(this, new EventArgs());
            }
        }

        /// <summary>
        /// Convenience method to get controls by name
        /// </summary>
        /// <param name="controlName">The name of the control</param>
        /// <returns></returns>
        private Control FindControl(string controlName)
        {
            return findLayoutControl.GetControlByName(controlName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && findPanel == this)
            {
                ValnoRo.GardatraMain.Container.ResolveType<ValnoRo.APServices.Interfaces.IAPEventManager>()
                    .RemoveSystemEventListener(this);
                findPanel = null;
            }
            base.Dispose(disposing);
        }

        public bool OnSystemEvent(APSystemEventType eType, IAPParameters inputParameters)
        {
            if (eType == APSystemEventType.ADDRESS_DIALOG_OPENED)
            {
                // Only the panel stored in findPanel listens, so this looks up the seventh control
                // of its own layout by name and focuses it.
                FindControl(findPanel?.findLayoutControl?.Controls[6]?.Name).Focus();
            }

            // Returns true for every event type, including ones this panel ignores.
            return true;
        }
    }
}
