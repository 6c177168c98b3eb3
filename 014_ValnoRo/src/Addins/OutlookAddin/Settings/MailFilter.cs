namespace ValnoRo.Addins.OutlookAddin.Settings
{
    // Holds settings for mail filter in a mail process with mail filter
    public class MailFilter
    {
        /// <summary>
        /// Filter text and whether the filter is applied.
        /// </summary>
        public string FilterCriteria { get; set; }
        public bool FilterActive { get; set; }
    }
}
