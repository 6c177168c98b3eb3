namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.General
{
    /// <summary>
    /// DeleteAccount is 0, so a default value selects the most destructive option.
    /// </summary>
    public enum UnsubcribedBehaviour
    {
        /// <summary>
        /// Delete record (completely)
        /// </summary>
        DeleteAccount,

        /// <summary>
        /// Clear customer data
        /// </summary>
        ClearAccountData,

        /// <summary>
        /// Inactivate account
        /// </summary>
        InactivateAcccount
    }
}
