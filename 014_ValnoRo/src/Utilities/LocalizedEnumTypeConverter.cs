using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace ValnoRo.Utilities
{
    /// <summary>
    /// Enum converter showing each member by the text of its EnumDisplayNameAttribute (the member
    /// name where it has none), and reading such a text back into the member.
    /// </summary>
    public class LocalizedEnumTypeConverter : EnumConverter
    {
        public LocalizedEnumTypeConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && EnumType.IsInstanceOfType(value))
            {
                FieldInfo field = EnumType.GetField(Enum.GetName(EnumType, value) ?? string.Empty);
                var attribute = field == null ? null : (EnumDisplayNameAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDisplayNameAttribute));
                if (attribute != null)
                    return attribute.DisplayName;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                foreach (FieldInfo field in EnumType.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    var attribute = (EnumDisplayNameAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDisplayNameAttribute));
                    if (attribute != null && attribute.DisplayName == text)
                        return field.GetValue(null);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
