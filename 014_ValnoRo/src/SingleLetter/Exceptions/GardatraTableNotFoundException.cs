/*
 * Exception for the SingleLetter code that passes a table's logical name, or an empty string, to
 * GardatraBaseException, optionally with an inner exception.
 */
using System;
using ValnoRo.Exceptions;

namespace ValnoRo.SingleLetter.Exceptions
{
    [Serializable]
    public class GardatraTableNotFoundException : GardatraBaseException
    {
        #region ctor
        /// <summary>
        /// String constructors
        /// </summary>
        public GardatraTableNotFoundException() : base(String.Empty) { }
        public GardatraTableNotFoundException(string tableLogicalName) : base(tableLogicalName) { }
        public GardatraTableNotFoundException(string tableLogicalName, Exception innerException) : base(tableLogicalName, innerException) { }
        #endregion
    }
}
