/*
 * Defines two exception types: one for a mail address in an invalid format and one for a unit of
 * work whose database is not connected. Each builds its message from its constructor argument.
 */
using System;

using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.Mailer.Exceptions
{
  public class InvalidEmailAddressException : Exception
  {
    public InvalidEmailAddressException(string emailAddress)
      : base("Email Format " + emailAddress + " is not a valid format.")
    {
    }
  }

  public class UnitOfWorkException : Exception
  {
    /// <summary>
    /// The message reads UnitOfWorkType, so passing null throws a NullReferenceException while the
    /// exception is being constructed.
    /// </summary>
    public UnitOfWorkException(GardatraUnitOfWork unitOfWork)
      : base(string.Format("UnitOfWork for {0} Database not connected", unitOfWork.UnitOfWorkType))
    {
    }
  }

}
