/*
 * Declares GroupingChangedEventHandler, whose handlers take a GroupingChangedEventArgs.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Events
{
    public delegate void GroupingChangedEventHandler(object sender, GroupingChangedEventArgs e);
}
