using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// the security context of an record
    /// </summary>
    [Flags]
    public enum SecurityContext
    {
        /// <summary>
        /// Flags enum. A record can be, for example, a MainRecord with HasSubRecords, which is 1 |
        /// 8 = 9.
        /// </summary>
        None = 0,

        /// <summary>
        /// The record is the Main Record
        /// </summary>
        MainRecord = 1,

        /// <summary>
        /// The record is a sub record (editing in the isGroup control)
        /// </summary>
        SubRecord = 2,

        /// <summary>
        /// The record is an inherited record and can only be canceled
        /// </summary>
        IsForeignGroup = 4,


        /// <summary>
        /// The record has sub records, but they are filtered out by the member filter
        /// </summary>
        HasSubRecords = 8
    }
}
