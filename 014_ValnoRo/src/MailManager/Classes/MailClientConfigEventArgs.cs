/*
 * Event data carrying the name of the active configuration; its setter is public, so a handler can
 * replace it.
 */
using System;

namespace ValnoRo.MailManager.Classes
{
  public class MailClientConfigEventArgs : EventArgs
  {
    public MailClientConfigEventArgs(string activeConfig)
    {
      ActiveConfig = activeConfig;
    }

    public string ActiveConfig { get; set; }
  }
}
