/*
 * Pairs an enum value, stored as object, with a description string; both are set only in the
 * constructor.
 */
using System;

namespace ValnoRo.Utilities
{
    public class EnumMapper
    {
        public EnumMapper(object enumValue, string enumDescription)
        {
            Enum = enumValue;
            Description = enumDescription;
        }

        public object Enum { get; private set; }

        public string Description { get; private set; }
    }
}
