/*
 * Declares GridKeyPressedEventHandler, the delegate type of the IGridAction.KeyPressed event.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.GridControls.Events
{
    public delegate void GridKeyPressedEventHandler(object sender, GridKeyPressedEventArgs e);
}
