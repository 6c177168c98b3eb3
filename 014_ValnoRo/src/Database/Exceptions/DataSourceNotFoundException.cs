using System;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Thrown when a DataSource could not be found when it was expected to be registered but wasn't.
    /// </summary>
    [Serializable]
    public class DataSourceNotFoundException : GardatraDatabaseException
    {
        public DataSourceNotFoundException() : base("DataSource not found")
        {
            // Only the parameterless constructor logs the current stack trace, at Debug level, to
            // show where the lookup failed.
            GardatraMain.Logger.Debug(Environment.StackTrace);
        }
        public DataSourceNotFoundException(Exception innerException)
            : base("DataSource not found", innerException)
        { }
    }
}
