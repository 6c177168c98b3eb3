/*
 * Declares only the FilterChangedEventHandler delegate; handlers receive the sender and a
 * FilterChangedEventArgs.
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
    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);
}
