/*
 * Exception that lists the changed date/time fields. It uses the reason-based base constructor, so
 * the message is empty, Sql stays null and Reason is whatever the caller passes.
 */
using System.Collections.Generic;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Exceptions
{
    public class GardatraDatabaseDateTimeIsInvalidException : GardatraDatabaseException
    {
        public GardatraDatabaseDateTimeIsInvalidException(IGardatraDataSource dataSource, IEnumerable<string> changedDateTimeFields, DatabaseExceptionReason reason) : base(dataSource, reason) { ChangedDateTimeFields = changedDateTimeFields; }

        public IEnumerable<string> ChangedDateTimeFields { get; private set; }
    }
}
