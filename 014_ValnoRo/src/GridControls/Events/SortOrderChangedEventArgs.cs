/*
 * Declares SortOrderChangedEventHandler; its argument type is SortOrderChangeEventArgs.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Events
{
    public delegate void SortOrderChangedEventHandler(object sender, SortOrderChangeEventArgs e);
}
