/*
 * Declares only the AutoFilterChangedEventHandler delegate, which receives the sender and an
 * AutoFilterChangedEventArgs instance.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.GridControls.Classes;
using ValnoRo.Database.Data;
using DevExpress.Data;
using ValnoRo.Database.Schema;


    namespace ValnoRo.GridControls.Events
    {
    public delegate void AutoFilterChangedEventHandler(object sender, AutoFilterChangedEventArgs e);
}
