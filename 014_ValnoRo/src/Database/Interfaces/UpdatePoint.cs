namespace ValnoRo.Database.Interfaces
{
    /// <summary>
    /// Stage of opening a database at which a module's IDatabaseUpdate runs.
    /// </summary>
    public enum UpdatePoint
    {
        BeforeXPOInitialization,
        AfterSchemaUpdate,
    }

    public delegate void UpdateProgressChangedEventHandler(object sender, UpdateProgressChangedEventArgs e);

    public delegate void UpdateErrorEventHandler(object sender, UpdateErrorEventArgs e);

    public delegate void UpdateErrorWithLinkEventHandler(object sender, UpdateErrorWithLinkEventArgs e);
}
