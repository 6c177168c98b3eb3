namespace ValnoRo.Database.Interfaces
{
    using System.Collections.Generic;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.BusinessObjects.Schema;

    /// <summary>
    /// Blocking and inactive state of records (resolved from the container).
    /// </summary>
    public interface IBlockingInfo
    {
        /// <summary>
        /// Whether the table has an inactive rule for the scope; session is the one to read the
        /// rule with, the default session where null.
        /// </summary>
        bool IsInactive(InactiveScope inactiveScope, string tableLogicalName, Session session = null);

        /// <summary>
        /// The criteria matching the inactive records of the table, or null.
        /// </summary>
        CriteriaOperator GetInactiveFilterCriteria(InactiveScope inactiveScope, string tableLogicalName);

        /// <summary>
        /// The same filter as SQL where text.
        /// </summary>
        string GetInactiveFilterSql(InactiveScope inactiveScope, string tableLogicalName);

        bool AddressHasLockFlag(FieldMemberShipExt flag, int addressId);
        bool CurrentAddressHasLockFlag(FieldMemberShipExt flag);
        bool QueriedAddressesHasLockFlag(FieldMemberShipExt flag);
        bool AllAddressesHasLockFlag(FieldMemberShipExt flag);

        /// <summary>
        /// Ids of the queried addresses carrying the flag.
        /// </summary>
        IEnumerable<int> GetQueriedAddressesWithLockFlag(FieldMemberShipExt flag);

        /// <summary>
        /// Ids of all addresses carrying the flag.
        /// </summary>
        IEnumerable<int> GetAllAddressesWithLockFlag(FieldMemberShipExt flag);
    }
}
