/*
 * Carries the outcome of a mail-account operation to event handlers: the success flag, any
 * exception and the account involved, all fixed at construction.
 */
using System;

using ValnoRo.MailAccounts.Interfaces;

namespace ValnoRo.MailAccounts.Classes
{
  public class MailEventArgs : EventArgs
  {
    public MailEventArgs(bool success, Exception exception, IMailAccount mailAccount)
    {
      Exception = exception;
      Success = success;
      MailAccount = mailAccount;
    }

    public bool Success { get; private set; }
    public Exception Exception { get; private set; }
    public IMailAccount MailAccount { get; private set; }
  }
}
