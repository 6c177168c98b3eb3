namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.General
{
    /// <summary>
    /// Maintain is 0 and Delete is 1, by position.
    /// </summary>
    public enum BlockingBehaviour
    {
        /// <summary>
        /// Maintain blocked, disabled, inactive addresses "as is"
        /// </summary>
        Maintain,

        /// <summary>
        /// Delete blocked, disabled, inactive addresses
        /// </summary>
        Delete
    }
}
