namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Dail means redial, matching the summary above.
    /// </summary>
    public enum TAPIAction
    {
        /// <summary>
        /// Unbekannt.
        /// </summary>
        None = 0,

        /// <summary>
        /// Wahlwiederholung.
        /// </summary>
        Dail = 1,

        /// <summary>
        /// Disconnect.
        /// </summary>
        Drop = 2,

        /// <summary>
        /// Nicht angenommene Anrufe
        /// </summary>
        UnhandledCalls = 3,
    }
}
