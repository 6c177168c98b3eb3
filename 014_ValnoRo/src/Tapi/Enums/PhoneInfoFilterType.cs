namespace ValnoRo.Tapi.Enums
{
    using System;

    /// <summary>
    /// Mit dieser Eumeration kann nach den verschiedenen PhoneInfoListen gefiltert werden.
    /// </summary>
    [Flags]
    public enum PhoneInfoFilterType
    {
        /// <summary>
        /// Flags enum: each list type owns one bit so a filter can select several lists at once,
        /// for example Redialing | Favorite = 18.
        /// </summary>
        None = 0,
        UnhandledCall = 1,
        Redialing = 2,
        Incoming = 4,
        Outgoing = 8,
        Favorite = 16,
        CallQueue = 32,
        /// <summary>
        /// AllTypes is 63, the OR of every single flag above (1+2+4+8+16+32); adding a new list
        /// type requires widening this value too.
        /// </summary>
        AllTypes = 63
    }
}
