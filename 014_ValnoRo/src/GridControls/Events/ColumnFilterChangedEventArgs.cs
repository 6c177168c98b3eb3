/*
 * Declares only the ColumnFilterChangedEventHandler delegate; handlers receive the sender and a
 * ColumnFilterChangedEventArgs instance.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.GridControls.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;

namespace ValnoRo.GridControls.Events
{
    public delegate void ColumnFilterChangedEventHandler(object sender, ColumnFilterChangedEventArgs e);
}
