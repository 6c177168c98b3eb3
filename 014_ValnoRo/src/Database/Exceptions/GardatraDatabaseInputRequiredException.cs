/*
 * Exception naming the FieldInfo that needs input. The shorter constructors supply an empty
 * message and a null inner exception, and every path stores an empty Sql.
 */
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;

namespace ValnoRo.Database.Exceptions
{
    public class GardatraDatabaseInputRequiredException : GardatraDatabaseException
    {
        public GardatraDatabaseInputRequiredException(IGardatraDataSource dataSource, FieldInfo field)
            : this(dataSource, field, string.Empty) { }

        public GardatraDatabaseInputRequiredException(IGardatraDataSource dataSource, FieldInfo field, string message)
            : this(dataSource, field, message, null) { }

        public GardatraDatabaseInputRequiredException(IGardatraDataSource dataSource, FieldInfo field, string message, System.Exception innerException)
            : base(dataSource, string.Empty, message, innerException)
        {
            Field = field;
        }

        public FieldInfo Field { get; private set; }
    }
}
