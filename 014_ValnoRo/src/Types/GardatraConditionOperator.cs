namespace ValnoRo.Types
{
    /// <summary>
    /// the condition operators of criteria tool. At the moment there is no difference to the XPConditionOperator.
    /// </summary>
    public enum GardatraConditionOperator
    {
        /// <summary>
        /// Implicit values from 0 follow declaration order. Reordering members changes any stored
        /// numeric value.
        /// </summary>
        None,
        Equals,
        NotEquals,
        Between,
        NotBetween,
        Less,
        Greater,
        GreaterOrEqual,
        LessOrEqual,
        BeginsWith,
        EndsWith,
        Contains,
        NotContains,
        Like,
        NotLike,
        IsBlank,
        IsNotBlank,
        AnyOf,
        NotAnyOf
    }
}
