/*
 * Declares ReferenceSourceChangeEventHandler, which takes a ReferenceSourceChangeEventArgs.
 */
namespace ValnoRo.GridControls.Events
{
    public delegate void ReferenceSourceChangeEventHandler(object sender, ReferenceSourceChangeEventArgs e);
}
