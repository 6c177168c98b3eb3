namespace ValnoRo.Types
{
    /// <summary>
    /// The application types (named the same way as they are named in the interface)
    /// </summary>
    public enum GardatraApplicationType
    {
        /// <summary>
        /// No application type known (AppType.Unknown)
        /// </summary>
        None = -1,

        /// <summary>
        /// The SFA (sales force automation) application
        /// </summary>
        AdressPlus,

        /// <summary>
        /// The CRM (customer relationship management) application
        /// </summary>
        CrmPlus,

        /// <summary>
        /// A variant of the CRM (customer relationship management) application
        /// </summary>
        CrmPro,

        /// <summary>
        /// A variant of the CRM (customer relationship management) application
        /// </summary>
        WebCrm,

        /// <summary>
        /// The business intelligence application
        /// </summary>
        CrmBi,

        /// <summary>
        /// A special application on top of the SFA application
        /// </summary>
        Base,

        /// <summary>
        /// A special application on top of the SFA application
        /// </summary>
        Essential,

        /// <summary>
        /// A special application on top of the SFA application
        /// </summary>
        Grow,

        /// <summary>
        /// A special application on top of the SFA application
        /// </summary>
        Max,

        Mobile,

        FrontEnd,

        BackEnd,

        Offline,

        Undefined,

        GardatraSP,
        Classic,
        Lite,
        Full,
        Service,
        Wpf,
        Console,
        ApplicationServer,
        Developer,
        UnitTestConsole,
        UnitTestWindows
    }
}
