/*
 * Attribute that can be put on a field at most once; it carries a display name string that the
 * constructor sets and DisplayName exposes.
 */
using System;

namespace ValnoRo.Utilities
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class EnumDisplayNameAttribute : Attribute
    {
        public EnumDisplayNameAttribute(string displayName)
        {
            this.DisplayName = displayName;
        }

        public string DisplayName { get; set; }
    }
}
