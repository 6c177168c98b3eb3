using System;

namespace ValnoRo.NotificationService.Interfaces
{
    /// <summary>
    /// Defines some options that restrict the returned field list when requesting a list of fields.
    /// </summary>
    [Flags]
    public enum FieldMemberShipFlags
    {
        /// <summary>
        /// The list of fields will contain all available fields.
        /// </summary>
        AllFields = 0,
        /// <summary>
        /// The system fileds (e.g. Oid, UserId etc) won't be included in the list of fields.
        /// </summary>
        IgnoreSystemFields = 1
    }
}
