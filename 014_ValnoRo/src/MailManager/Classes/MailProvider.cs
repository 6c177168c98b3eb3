using System;
using System.Threading;

using ValnoRo.MailManager.Interfaces;
using ValnoRo.Utilities;

namespace ValnoRo.MailManager.Classes
{
  /// <summary>
  /// Describes one mail client plug-in; the client itself is created lazily and is disposed
  /// together with the provider.
  /// </summary>
  [Serializable]
  public class MailProvider : AssemblyActivator<MailProvider, IMailClient>, IDisposable
  {
    public string Caption { get; set; }
    public string Caption1033 { get; set; }
    public string Caption1036 { get; set; }
    /// <summary>
    /// Liefert den Caption für den MailProvider
    /// </summary>
    public string Caption1045 { get; set; }
    /// <summary>
    /// liefert den Name für den MailProvider
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Holds one client per provider instance, reused until Dispose.
    /// </summary>
    private IMailClient CurrentClient { get; set; }

    /// <summary>
    /// 	Liefert den aktiven MailClient.
    /// 	Der MailClient wird erzeugt, wenn noch nicht existent.
    /// </summary>
    public IMailClient CreateOrGetActiveMailClient()
    {
      if (CurrentClient != null) return CurrentClient;
      // If loading fails CreateObject returns null, so the next call attempts the load again.
      return CurrentClient = CreateObject();
    }

    #region IDisposable Members

    public void Dispose()
    {
      // Calling Dispose a second time does nothing because the client is cleared afterwards.
      if(CurrentClient != null)
        CurrentClient.Dispose();
      CurrentClient = null;
    }

    #endregion
     
    /// <summary>
    /// Liefert in Abhängigkeit der Sprache den entsprechenden Caption
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // LCIDs 1033, 1036 and 1045 select a localized caption and fall back to Caption when it is
      // empty; other cultures always get Caption.
      switch (Thread.CurrentThread.CurrentUICulture.LCID)
      {
        case 1033:
          return (String.IsNullOrEmpty(Caption1033) ? Caption : Caption1033);
        case 1036:
          return (String.IsNullOrEmpty(Caption1036) ? Caption : Caption1036);
        case 1045:
          return (String.IsNullOrEmpty(Caption1045) ? Caption : Caption1045);
        default:
          return Caption;
      }
    }
  }
}
