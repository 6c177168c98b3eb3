/*
 * Database exception for a blacklisted address record. Both constructors pass an empty SQL string
 * and leave Reason Unknown, and the record is kept for handlers to inspect.
 */
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Exceptions
{
    public class AddressIsBlacklistedException : GardatraDatabaseException
    {
        public AddressIsBlacklistedException(IGardatraDataSource dataSource, ReadOnlyDynamicClass record) : this(dataSource, record, string.Empty) { }

        public AddressIsBlacklistedException(IGardatraDataSource dataSource, ReadOnlyDynamicClass record, string message) : base(dataSource, string.Empty, message) { Record = record; }

        public ReadOnlyDynamicClass Record { get; private set; }
    }
}
