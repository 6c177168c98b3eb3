/*
 * Declares only the FilterReloadEventHandler delegate; handlers receive the sender and a
 * FilterReloadEventArgs instance.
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
    public delegate void FilterReloadEventHandler(object sender, FilterReloadEventArgs e);
}
