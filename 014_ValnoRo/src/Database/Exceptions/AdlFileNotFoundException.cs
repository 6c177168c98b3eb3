using System;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Exception thrown when the expected ADL file is not in place.
    /// </summary>
    [Serializable]
    public class AdlFileNotFoundException : GardatraDatabaseException
    {
        /// <summary>
        /// Both constructors use the same fixed message.
        /// </summary>
        public AdlFileNotFoundException() : base("ADL filename does not exist") { }
        public AdlFileNotFoundException(Exception innerException) :
            base("ADL filename does not exist", innerException)
        { }
    }
}
