namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.General
{
    /// <summary>
    /// Option for reactivation procedure
    /// </summary>
    public enum ReactivationOption
    {
        /// <summary>
        /// Reactivation email is sent if address is deactivated
        /// </summary>
        Deactivated,

        /// <summary>
        /// Reactivation email is only sent if address is not deactivated (blocked, disabled, inactive)
        /// </summary>
        Activated
    }
}
