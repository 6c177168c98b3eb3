namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.General
{
    /// <summary>
    /// Same members as DoubletAddressFoundBehaviour, but a separate type, so values cannot be mixed
    /// without a cast.
    /// </summary>
    public enum NoAddressFoundBehaviour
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
