namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.General
{
    /// <summary>
    /// AssignAddress is 0 and is the default. CreateNewAddress is last, with value 2.
    /// </summary>
    public enum UniqueAddressFoundBehaviour
    {
        /// <summary>
        /// Assign address
        /// </summary>
        AssignAddress,

        /// <summary>
        /// Do not assign address
        /// </summary>
        DoNotAssignAddress,

        /// <summary>
        /// Create new address on confirm
        /// </summary>
        CreateNewAddress,
    }
}
