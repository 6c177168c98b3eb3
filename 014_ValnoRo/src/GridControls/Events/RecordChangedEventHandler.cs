/*
 * Declares RecordChangedEventHandler, which takes a RecordChangedEventArgs.
 */
namespace ValnoRo.GridControls.Events
{
    public delegate void RecordChangedEventHandler(object sender, RecordChangedEventArgs e);
}
