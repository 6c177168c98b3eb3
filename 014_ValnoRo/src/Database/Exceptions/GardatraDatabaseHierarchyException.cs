/*
 * Exception carrying the main address and the names of the hierarchy fields that changed. It
 * passes an empty SQL string and, through the base chain, an empty message.
 */
using System.Collections.Generic;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Exceptions
{
    public class GardatraDatabaseHierarchyException : GardatraDatabaseException
    {
        public GardatraDatabaseHierarchyException(IGardatraDataSource dataSource, Address mainAddress, IEnumerable<string> changedHierarchyFields) : base(dataSource, string.Empty)
        {
            MainAddress = mainAddress;
            ChangedHierarchyFields = changedHierarchyFields;
        }

        public Address MainAddress { get; private set; }

        public IEnumerable<string> ChangedHierarchyFields { get; private set; }
    }
}
