namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    /// <summary>
    /// Class containing the result when updating the information of a given User
    /// </summary>
    public class UpdateResult
    {
        #region Properties

        /// <summary>
        /// Verifies that the action verifies
        /// </summary>
        public bool Success { get; set; }

        #endregion
    }
}
