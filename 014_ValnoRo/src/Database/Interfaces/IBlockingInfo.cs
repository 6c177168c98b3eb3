namespace ValnoRo.Database.Interfaces
{
    using DevExpress.Data.Filtering;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.BusinessObjects.Schema;

    /// <summary>
    /// Blocking and inactive state of records (resolved from the container).
    /// </summary>
    public interface IBlockingInfo
    {
        /// <summary>
        /// Whether the table has an inactive rule for the scope.
        /// </summary>
        bool IsInactive(InactiveScope inactiveScope, string tableLogicalName);

        /// <summary>
        /// The criteria matching the inactive records of the table, or null.
        /// </summary>
        CriteriaOperator GetInactiveFilterCriteria(InactiveScope inactiveScope, string tableLogicalName);

        bool AddressHasLockFlag(FieldMemberShipExt flag, int addressId);
        bool CurrentAddressHasLockFlag(FieldMemberShipExt flag);
        bool QueriedAddressesHasLockFlag(FieldMemberShipExt flag);
    }
}
