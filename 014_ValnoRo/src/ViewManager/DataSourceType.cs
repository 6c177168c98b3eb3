/*
 * Kinds of data source a view can use; Undefined is 0, the default. Values are implicit, so they
 * follow declaration order and inserting a member shifts every later number.
 */
namespace ValnoRo.ViewManager
{
    public enum DataSourceType
    {
        Undefined,
        All,

        Gardatra,
        SchedulerAppointments,
        SchedulerTasks,
        SqlDirectQueries,
        Birthdays,
        HistoryList,
        RssFeed,
        Links,
        SavedQueries,
        UnhandledCalls,

        MessagingSystem,
        WebProLatestAccount,
        WebProLatestSubscription,
        WebProRegistrations,
        Campaign,
        MyContacts,
        OpportunityPhase,
        MyOpportunities,
        LongTimeNoContacts,

        Custom
    }
}
