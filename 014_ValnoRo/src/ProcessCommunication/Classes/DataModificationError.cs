/*
 * Data-change error codes; EnumMember without a Value keeps each member's own name as its
 * serialised form.
 */
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    public enum DataModificationError
    {
        [EnumMember]
        None,
        [EnumMember]
        Blacklisted,
        [EnumMember]
        ListedOnDeletionPlan,
        [EnumMember]
        Constraint,
        [EnumMember]
        NotFound
    }
}
