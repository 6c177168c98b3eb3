/*
 * Event signature taking the sender and an AfterSavingEventArgs value named args.
 */
namespace ValnoRo.Database.Events.RecordService
{
    public delegate void AfterSavingEventHandler(object sender, AfterSavingEventArgs args);
}
