using ValnoRo.MailManager.Interfaces;
using System;

namespace ValnoRo.MailManager.Classes
{
  /// <summary>
  /// Die ausgewählte MailVorlage
  /// </summary>
  public class SelectedFormat
  {
    /// <summary>
    /// ID des MailFormats
    /// </summary>
    public Guid ID { get; set; }
    /// <summary>
    /// MailProvider für den das Format verwendet werden soll
    /// </summary>
    public string MailProvider { get; set; }
    /// <summary>
    /// MailClientConfig fur den des Format verwendet werden soll
    /// </summary>
    public string MailProviderConfig { get; set; }
  }
}
