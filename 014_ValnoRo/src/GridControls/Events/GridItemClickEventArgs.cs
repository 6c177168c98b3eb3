/*
 * Declares GridItemClickEventHandler, the delegate type of IGridAction.ItemClicked.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.GridControls.Events
{
    public delegate void GridItemClickEventHandler(object sender, GridItemClickEventArgs e);
}
