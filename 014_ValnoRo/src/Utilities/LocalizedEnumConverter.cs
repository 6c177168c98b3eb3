/*
 * Type converter that shows enum values as localized strings and reads them back. The
 * DescriptionAttribute text of each enum field serves as a resource key. ConvertTo looks that key
 * up, and ConvertFrom searches the fields for the one whose looked-up text equals the input.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;

namespace ValnoRo.Utilities
{
    public class LocalizedEnumConverter : EnumConverter
    {
        private Type _enumType;
        private ResourceManager _resourceManager;

        public LocalizedEnumConverter(Type type)
            : base(type)
        {
            _enumType = type;
            _resourceManager = new ResourceManager(
                "ValnoRo.Properties.Resources",
                Assembly.GetExecutingAssembly());
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(
            ITypeDescriptorContext context,
            CultureInfo culture,
            object value,
            Type destType)
        {
            // Example: a field Red marked [Description("ColorRed")] converts to the resource
            // string for key ColorRed, while a field without the attribute converts to its own
            // name.
            var fi = _enumType.GetField(Enum.GetName(_enumType, value));
            var da = (DescriptionAttribute)Attribute.GetCustomAttribute(
                fi, typeof(DescriptionAttribute));
            if (da != null)
            {
                return _resourceManager.GetString(da.Description);
            }
            return value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Each field's localized text is compared with the input, and the first match in
            // GetFields order wins, so two fields with the same text always parse to the same one.
            foreach (var fi in _enumType.GetFields())
            {
                var da = (DescriptionAttribute)Attribute.GetCustomAttribute(
                    fi, typeof(DescriptionAttribute));

                if (da != null)
                {
                    var str = _resourceManager.GetString(da.Description);
                    if (((string)value) == str)
                        return Enum.Parse(_enumType, fi.Name);
                }
            }
            // Input that matches no localized text is parsed as a plain enum name, so raw names
            // are still accepted.
            return Enum.Parse(_enumType, (string)value);
        }
    }
}
