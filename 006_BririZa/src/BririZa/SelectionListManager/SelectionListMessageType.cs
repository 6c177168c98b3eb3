using System.Collections.Generic;

namespace BririZa.SelectionListManager
{
    /// <summary>
    /// Messages for a selection List
    /// </summary>
    public enum SelectionListMessageType
    {
        /// <summary>
        /// No values are given explicitly, so each member's number is its declaration position and
        /// the order must stay stable.
        /// </summary>
        EverythingOk,
        ContainsIllegalSign,
        ContainsIllegalSingRestorePrewValue,
        NameExist
    }
}
