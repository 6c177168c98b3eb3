/*
 * Declares ItemDoubleClickEventHandler, the delegate type of the IGridAction.ItemDoubleClick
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
    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
}
