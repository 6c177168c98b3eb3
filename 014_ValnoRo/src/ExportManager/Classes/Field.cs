using System;

namespace ValnoRo.ExportManager.Classes
{
    /// <summary>
    /// Base Class for export fields
    /// </summary>
    [Serializable]
    public class Field
    {

        /// <summary>
        /// Gets or sets the data type for values.
        /// </summary>
        /// <value>The type of the data.</value>
        public FieldType DataType { get; set; }

        /// <summary>
        /// Gets or sets the Caption (DisplayName)
        /// </summary>
        /// <value>The caption.</value>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        public Field()
        {

        }

        public Field(string name, FieldType dataType)
        {
            Name = name;
            DataType = dataType;
        }

        public Field(string name, string caption, FieldType dataType)
        {
            Name = name;
            Caption = caption;
            DataType = dataType;
        }

        /// <summary>
        /// String representation of this field
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows the caption first, then the name, then the type name if both are null.
            return Caption ?? Name ?? base.ToString();
        }

        /// <summary>
        /// Gets the internal compatible type for a gardatra type
        /// </summary>
        /// <param name="type">The gardatra field type</param>
        /// <returns></returns>
        public static FieldType GetFieldType(Type type)
        {
            // Only exact types match; a nullable such as bool? falls through to String.
            if (type == typeof(bool)) return FieldType.Boolean;

            if (type == typeof(DateTime)) return FieldType.DateTime;

            // All integer widths, signed or unsigned, map to Int, so a ulong above long.MaxValue
            // may not fit the target.
            if (type == typeof(int) || type == typeof(Byte) || type == typeof(Int16) || type == typeof(sbyte) ||
                type == typeof(Int64) || type == typeof(uint) || type == typeof(ulong) || type == typeof(UInt32) ||
                type == typeof(UInt64))
                return FieldType.Int;

            // decimal maps to Float together with double and float.
            if (type == typeof(Double) || type == typeof(Decimal) || type == typeof(Single)) return FieldType.Float;

            // Any type not listed, including Guid and byte arrays, is treated as String.
            return FieldType.String;
        }

    }
}
