/*
 * Base exception that logs itself when it is built. It logs the message unless the message is
 * blank, and logs an inner exception labelled with the name of its calling method.
 */
using System;
using System.Diagnostics;

namespace ValnoRo.Exceptions
{
    [Serializable]
    public class GardatraBaseException : Exception
    {
        #region public methods

        /// <summary>
        /// The message here is empty, so nothing is logged.
        /// </summary>
        public GardatraBaseException()
            : this(string.Empty)
        {
        }

        public GardatraBaseException(string message)
            : this(message, null)
        {
        }

        public GardatraBaseException(string message, Exception innerException)
            : base(message, innerException)
        {
            if (!string.IsNullOrWhiteSpace(message))
            {
                GardatraMain.Logger.Error(message);
            }

            if (innerException != null)
            {
                // Frame 0 is this constructor, so frame 1 is the code that called it; for a
                // derived exception, that is the derived constructor.
                var trace = new StackTrace();
                GardatraMain.Logger.Error("Error in " +
                    trace.GetFrame(1).GetMethod().Name, innerException);
            }
        }

        #endregion
    }
}
