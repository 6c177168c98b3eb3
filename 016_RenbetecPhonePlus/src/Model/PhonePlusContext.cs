namespace Renbetec.PhonePlus.Model
{
    /// <summary>
    /// What PHONE+PLUS knows of the current session; the licence is checked for UserShortname.
    /// </summary>
    public class PhonePlusContext
    {
        public string UserShortname { get; set; }
    }
}
