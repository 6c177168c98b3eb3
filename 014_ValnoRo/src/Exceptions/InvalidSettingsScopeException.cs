/*
 * Plain exception with the three usual constructors; it logs nothing and carries no extra data.
 */
using System;
using ValnoRo.Utilities;

namespace ValnoRo.Exceptions
{
  public class InvalidSettingsScopeException : Exception
  {
    public InvalidSettingsScopeException()
    {
    }

    public InvalidSettingsScopeException(string message)
        : base(message)
    {
    }

    public InvalidSettingsScopeException(string message, Exception inner)
        : base(message, inner)
    {
    }
  }
}
