/*
 * Declares GridOptionChangedEventHandler, the delegate type of the IGridAction.GridOptionChanged
 * event.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.GridControls.Events
{
    public delegate void GridOptionChangedEventHandler(object sender, GridOptionChangedEventArgs e);
}
