/*
 * Tags a class with a database type, read back through DatabaseType; it may be applied several
 * times and is inherited by subclasses.
 */
using System;

namespace ValnoRo
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class GardatraDatabaseAttribute : Attribute
    {
        readonly GardatraDatabaseType _DatabaseType;

        public GardatraDatabaseType DatabaseType
        {
            get { return _DatabaseType; }
        }

        public GardatraDatabaseAttribute(GardatraDatabaseType databaseType)
        {
            _DatabaseType = databaseType;
        }
    }
}
