namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    /// <summary>
    ///     Class containing the result of the UnSubscribe Process
    /// </summary>
    public class UnSubscribeResult
    {
        #region Properties

        /// <summary>
        ///     Verifies that UnSubscribing was successful
        /// </summary>
        public bool Success { get; set; }

        #endregion
    }
}
