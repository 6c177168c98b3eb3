using System;

namespace ValnoRo.Database
{
    /// <summary>
    /// Multiple instances are allowed, so a class can be marked for every database it is used in,
    /// as Setting is with four.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class GardatraDatabaseAttribute : Attribute
    {
        /// <summary>
        /// Bestimmt, in welchen Datenbanken die annotierte Klasse verwendet wird
        /// </summary>
        public GardatraDatabaseAttribute(GardatraDatabaseType dbType)
        {
            DatabaseType = dbType;
        }

        /// <summary>
        /// Der Kontext, in dem die annotierte Klasse verwendet wird.
        /// </summary>
        public GardatraDatabaseType DatabaseType { get; protected set; }
    }
}
