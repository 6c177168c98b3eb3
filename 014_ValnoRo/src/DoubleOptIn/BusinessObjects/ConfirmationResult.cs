namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    /// <summary>
    /// Class containing confirm information
    /// </summary>
    public class ConfirmationResult
    {
        /// <summary>
        /// Hyperlink for which the user can confirm his account
        /// </summary>
        public string ConfirmationHyperlink { get; set; }

        /// <summary>
        /// Verifies that action was successful
        /// </summary>
        public bool Success { get; set; }
    }
}
