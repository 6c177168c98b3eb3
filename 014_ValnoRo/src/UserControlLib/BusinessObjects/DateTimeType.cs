namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// This enum shows the two types of DateTimePickers. One only for Date, the other one for Date and Time
    /// </summary>
    public enum DateTimeType
    {
        /// <summary>
        /// The datetime type of the datetime picker is a C# Date
        /// </summary>
        Date,

        /// <summary>
        /// The datetime type of the datetime picker is a C# DateTime
        /// </summary>
        DateTime
    }
}
