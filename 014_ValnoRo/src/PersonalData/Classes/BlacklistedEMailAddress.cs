namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// A recipient address found on the e-mail blacklist.
    /// </summary>
    public class BlacklistedEMailAddress
    {
    }
}
