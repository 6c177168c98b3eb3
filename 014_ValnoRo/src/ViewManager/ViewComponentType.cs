/*
 * Kinds of component a view can contain, from masks, registers and basic controls to data-bound
 * widgets such as charts, lists and WebPro panels. Values are implicit from Undefined = 0 in
 * declaration order, so inserting a member renumbers everything after it; the two dummy kinds are
 * set apart at 10000 and 10001.
 */
namespace ValnoRo.ViewManager
{
    public enum ViewComponentType
    {
        Undefined,
        MyGardatraMask,
        Register,
        Splitter,
        Button,
        Table,
        Report,
        ListBox,
        Calendar,
        DashBoard,
        Browser,
        Field,
        Container,
        TextEdit,
        CheckBox,
        RelationField,
        RichtextField,
        Keywords,
        CampaignInfo,
        AddressRegister,
        ContactRegister,
        AdditionalDataRegister,
        MessageView,
        DmsSSearch,
        AdressLink,
        ActivityList,
        Opportunities,
        StatusBar,
        Toolbar,
        Image,
        KanbanBoard,
        GantDiagramm,
        DocumentPreview,
        Messages,
        SchedulerAppointments,
        SchedulerTasks,
        AppointmentTaskList,
        Erp,
        WebSearch,
        WebSearchBar,
        AdressView,
        Symbol,
        Comments,
        SupportControl,
        TabControl,
        Grouping,
        ButtonBar,
        Filter,
        ErrorMessage,
        TaskManagement,

        /// <summary>
        /// TileList and TileCell follow on directly; blank lines group members but don't affect
        /// numbering.
        /// </summary>
        TileList,
        TileCell,

        AdressSearch,

        Chart,

        SavedQueries,

        SqlDirectQueries,

        HistoryList,

        Birthdays,

        UnhandledCalls,

        RssFeeds,

        MyContacts,

        WebProLatestAccount,

        WebProLatestSubscription,

        WebProDownloadsDiagram,

        WebProRegistrations,

        Campaign,

        OpportunityPhase,

        Links,
        MyOpportunitiesChart,
        MyOpportunitiesList,
        LongTimeNoContacts,
        GardatraNews,
        Chatbot,

        /// <summary>
        /// Far above the implicit values, which end at Chatbot.
        /// </summary>
        DummyComponent = 10000,
        MyGardatraDummy = 10001
    }
}
