namespace ValnoRo.Addins.OutlookAddin.Settings
{
    /// <summary>
    /// Action performed on a mail after it has been assigned.
    /// </summary>
    public enum ActionAfterMailAssign
    {
        /// <summary>
        /// Values are explicit because settings store them.
        /// </summary>
        None = 0,
        DeleteMail = 1,
        MoveMail2Folder = 2
    }
}
