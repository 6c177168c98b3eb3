/*
 * Exception for a record that has doublet addresses, keeping the record and the doublet ids, with
 * Sql always the empty string. The id sequence is stored by reference, so a lazy query runs only
 * when DoubletAddressIds is enumerated, and again on each enumeration.
 */
using System.Collections.Generic;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Exceptions
{
    public class GardatraDatabaseDoubletException : GardatraDatabaseException
    {
        public GardatraDatabaseDoubletException(IGardatraDataSource dataSource, ReadOnlyDynamicClass record, IEnumerable<object> doubletAddressIds)
            : this(dataSource, record, string.Empty, doubletAddressIds)
        { }

        public GardatraDatabaseDoubletException(IGardatraDataSource dataSource, ReadOnlyDynamicClass record, string message, IEnumerable<object> doubletAddressIds) : base(dataSource, string.Empty, message)
        {
            Record = record;
            DoubletAddressIds = doubletAddressIds;
        }

        public ReadOnlyDynamicClass Record { get; private set; }

        public IEnumerable<object> DoubletAddressIds { get; private set; }
    }
}
