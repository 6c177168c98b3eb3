/*
 * Declares only the FullTextSearchChangedEventHandler delegate, which receives the sender and a
 * FullTextSearchChangedEventArgs instance.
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
    public delegate void FullTextSearchChangedEventHandler(object sender, FullTextSearchChangedEventArgs e);
}
