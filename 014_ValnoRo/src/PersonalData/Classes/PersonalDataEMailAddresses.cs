namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// A mail recipient checked against the blacklist, with the display text of its record.
    /// </summary>
    public class PersonalDataEMailAddresses
    {
        public string EMail { get; set; }

        public string RecordDisplayString { get; set; }
    }
}
