/*
 * Event signature taking the sender and a RecordCreationStatusEventArgs payload.
 */
namespace ValnoRo.Database.Events.DataSource
{
    public delegate void RecordCreationStatusEventHandler(object sender, RecordCreationStatusEventArgs e);
}
