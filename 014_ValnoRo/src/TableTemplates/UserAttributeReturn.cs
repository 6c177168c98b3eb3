using System;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Read-only description of a user attribute; the display name is used as the list text.
    /// </summary>
    public class UserAttributeReturn
    {
        /// <summary>
        /// The display name
        /// </summary>
        public readonly string DisplayName;
        public readonly string Attribute;
        public readonly GeneralAPFieldType Type;

        public UserAttributeReturn(string displayName, string attribute, GeneralAPFieldType type)
        {
            DisplayName = displayName;
            Attribute = attribute;
            Type = type;
        }


        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Falls back to the type name when no display name is set.
            return string.IsNullOrEmpty(DisplayName)
                ? base.ToString()
                : DisplayName;
        }
    }
}
