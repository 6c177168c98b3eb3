namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.General
{
    /// <summary>
    /// CreateNewAddress is 0, so it is the default(T) of this enum.
    /// </summary>
    public enum DoubletAddressFoundBehaviour
    {
        /// <summary>
        /// Create new address on confirm
        /// </summary>
        CreateNewAddress,

        /// <summary>
        /// Do not assign address
        /// </summary>
        DoNotAssignAddress
    }
}
