/*
 * Exception with a fixed permission message. The base constructor logs, so each instance writes
 * that message to the logger, and also the inner exception when one is given.
 */
using System;

namespace ValnoRo.Exceptions
{
    [Serializable]
    public class GardatraApiAccessDeniedException : GardatraBaseException
    {
        #region public methods

        public GardatraApiAccessDeniedException()
            : base("ApiKey doesnt have enough permission to execute this method")
        {
        }

        public GardatraApiAccessDeniedException(Exception innerException)
            : base("ApiKey doesnt have enough permission to execute this method", innerException)
        {
        }

        #endregion
    }
}
