/*
 * Event signature taking the sender and a BeforeSavingEventArgs value named args.
 */
namespace ValnoRo.Database.Events.RecordService
{
    public delegate void BeforeSavingEventHandler(object sender, BeforeSavingEventArgs args);
}
