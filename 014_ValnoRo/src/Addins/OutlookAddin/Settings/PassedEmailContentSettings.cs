using ValnoRo.AssignMails.BusinessObjects;

namespace ValnoRo.Addins.OutlookAddin.Settings
{
  /// <summary>
  /// Settings for Outlook Addin, asking for what the passed content 
  /// contains (body, subject...)
  /// </summary>
  public class PassedEmailContentSettings
  {
    /// <summary>
    /// Get/Set the parsing format the email shall be assigned to
    /// </summary>
    public MailImportFormatInfo LastSelectedFormat { get; set; }
    /// <summary>
    /// The email content can be assigned to different membership types, get/set
    /// the currently selected type
    /// </summary>
    public string LastSelectedMembership { get; set; }
  }
}
