namespace ValnoRo.Database.Interfaces
{
    /// <summary>
    /// Keys of the Filters dictionary on IGardatraDataSource; each kind holds its own criteria part.
    /// </summary>
    public enum DataSourceFilterType
    {
        LastQuery,
        PotentialAddresses,
        ForeignGroup,
        Private,
        AddressType,
        Query,
        AddressHierarchy,
        Role,
        NewRecord,
        Opportunity,
        UserDefined,
    }
}
