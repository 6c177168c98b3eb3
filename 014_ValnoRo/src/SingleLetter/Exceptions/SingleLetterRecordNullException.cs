/*
 * Exception for the SingleLetter code that passes a table's logical name, or an empty string, to
 * GardatraBaseException, optionally chaining an inner exception.
 */
using System;
using ValnoRo.Exceptions;


namespace ValnoRo.SingleLetter.Exceptions
{
    public class SingleLetterRecordNullException : GardatraBaseException
    {
        #region ctor
        /// <summary>
        /// String constructors
        /// </summary>
        public SingleLetterRecordNullException() : base(String.Empty) { }
        public SingleLetterRecordNullException(string tableLogicalName) : base(tableLogicalName) { }
        public SingleLetterRecordNullException(string tableLogicalName, Exception innerException) : base(tableLogicalName, innerException) { }
        #endregion
    }
}
