namespace ValnoRo.Addins.OutlookAddin.Settings
{
    /// <summary>
    /// Result information of a mail assignment.
    /// </summary>
    public enum AssignInfos
    {
        /// <summary>
        /// Stored result codes; Success is 0 and Error is 6.
        /// </summary>
        Success = 0,
        NoMailSelected = 1,
        Canceled = 2,
        GardatraHasNotStarted = 3,
        ToManyItemsSelected = 4,
        AssignDoneNoAnswer = 5,
        Error = 6
    }
}
