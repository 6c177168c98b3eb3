/*
 * Declares only the FilterPanelActivateFilterEventHandler delegate, which receives the sender and
 * a FilterPanelActivateFilterEventArgs instance.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.GridControls.Events
{
    public delegate void FilterPanelActivateFilterEventHandler(object sender, FilterPanelActivateFilterEventArgs e);
}
