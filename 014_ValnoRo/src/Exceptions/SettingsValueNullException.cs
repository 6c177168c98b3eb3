/*
 * Plain exception with the three usual constructors; it neither logs nor carries extra data.
 */
using System;

namespace ValnoRo.Exceptions
{
  public class SettingsValueNullException : Exception
  {
    public SettingsValueNullException()
    {
    }

    public SettingsValueNullException(string message)
        : base(message)
    {
    }

    public SettingsValueNullException(string message, Exception inner)
        : base(message, inner)
    {
    }
  }
}
