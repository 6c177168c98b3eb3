/*
 * Exception marked Obsolete, so any use of it raises a compiler warning. It adds a Reason and a
 * Priority to the message and inner exception, and unlike GardatraBaseException it logs nothing.
 */
using System;

namespace ValnoRo.Exceptions
{
  [Serializable]
  [Obsolete("Use ValnoRo.Exceptions.GardatraBaseException instead")]
  public class GardatraException: Exception
  {
    GardatraExceptionReason _Reason;

    public GardatraExceptionReason Reason
    {
        get { return _Reason; }
        set { _Reason = value; }
    }

    public GardatraExceptionPriority Priority
    {
      get { return _Priority; }
      set { _Priority = value; }
    }
    
    /// <summary>
    /// Priority is Normal unless set; Reason starts at its enum default.
    /// </summary>
    GardatraExceptionPriority _Priority = GardatraExceptionPriority.Normal;

    public GardatraException(Exception inner, string displayMessage) : 
      base(displayMessage, inner)
    {}

    public GardatraException(string displayMessage) : 
      base(displayMessage)
    {}
  }
}
