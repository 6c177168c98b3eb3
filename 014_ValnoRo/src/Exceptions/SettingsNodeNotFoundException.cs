/*
 * Plain exception with the three usual constructors; it neither logs nor carries extra data.
 */
using System;

namespace ValnoRo.Exceptions
{
  public class SettingsNodeNotFoundException : Exception
  {
    public SettingsNodeNotFoundException()
    {
    }

    public SettingsNodeNotFoundException(string message)
        : base(message)
    {
    }

    public SettingsNodeNotFoundException(string message, Exception inner)
        : base(message, inner)
    {
    }
  }
}
