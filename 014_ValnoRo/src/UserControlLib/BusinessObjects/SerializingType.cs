namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Serialization type of the chart view
    /// </summary>
    public enum SerializingType
    {
        /// <summary>
        /// No identifization necessary
        /// </summary>
        Default = 0,

        /// <summary>
        /// Uses a Integer Value for seriliazation
        /// </summary>
        Integer = 1
    }
}
