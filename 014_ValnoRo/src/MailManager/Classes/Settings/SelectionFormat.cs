using ValnoRo.MailManager.Interfaces;
using System;

namespace ValnoRo.MailManager.Classes.Settings
{
  /// <summary>
  /// Die ausgewählte MailVorlage
  /// </summary>
  [Serializable]
  public class SelectionFormat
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
