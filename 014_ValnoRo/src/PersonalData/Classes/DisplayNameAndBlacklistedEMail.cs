namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// A blacklisted address together with the display name of its record, as listed in the dialog.
    /// </summary>
    public class DisplayNameAndBlacklistedEMail
    {
    }
}
