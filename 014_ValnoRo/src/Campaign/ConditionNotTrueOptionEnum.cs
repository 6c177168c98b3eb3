namespace ValnoRo.Campaign
{
    /// <summary>
    /// Enum for condition true / not true option in campaign manager.
    /// </summary>
    public enum ConditionNotTrueOptionEnum
    {
        /// <summary>
        /// Only the first member has an explicit value; the others follow at 1 and 2, so their
        /// order matters.
        /// </summary>
        DoNotExecute = 0,
        ContinueWithStepX,  
        DoNotExecuteOtherActivities,
    }
}
