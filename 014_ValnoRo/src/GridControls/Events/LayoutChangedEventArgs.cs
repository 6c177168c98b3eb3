/*
 * Declares LayoutChangedEventHandler, a delegate whose handlers take a LayoutChangedEventArgs.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.GridControls.Events
{
    public delegate void LayoutChangedEventHandler(object sender, LayoutChangedEventArgs e);
}
