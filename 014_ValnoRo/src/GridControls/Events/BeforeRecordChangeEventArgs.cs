/*
 * Declares the BeforeRecordChangedEventHandler delegate, which takes a
 * BeforeRecordChangeEventArgs.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using ValnoRo.Database;
using DevExpress.Xpo;
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Events
{
    public delegate void BeforeRecordChangedEventHandler(object sender, BeforeRecordChangeEventArgs e);
}
