/*
 * Event data holding the mail provider in use before a change and the one in use after it, both
 * fixed at construction.
 */
using System;

namespace ValnoRo.MailManager.Classes
{
  public class MailProviderChangedEventArgs : EventArgs
  {
    public MailProviderChangedEventArgs(MailProvider oldMailProvider, MailProvider newMailProvider)
    {
      OldMailProvider = oldMailProvider;
      NewMailProvider = newMailProvider;
    }

    public MailProvider OldMailProvider { get; private set; }
    public MailProvider NewMailProvider { get; private set; }
  }
}
