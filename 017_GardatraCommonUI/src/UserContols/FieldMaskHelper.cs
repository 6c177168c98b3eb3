/*
 * Derives a DevExpress mask type and format string for a field from its field type and stored
 * format mask. The FieldInfo overload only reads both values and passes them on. A first switch on
 * the field type picks provisional settings and returns early for unlisted types that have no
 * mask. A mask with the extended prefix then sets type and format directly; any other mask takes
 * its type from the field's SQL type and has its format converted through the resolved
 * IColumnFormatter.
 */
using ValnoRo.Database.Schema;
using ValnoRo.Database.BusinessObjects;
using DevExpress.XtraEditors.Mask;
using System;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Utilities.Interfaces;
using Gardatra.DataAccessLayer.Schema.Fields;
using DbType = ValnoRo.Database.BusinessObjects.Schema.DbType;

namespace Gardatra.CommonUI.UserContols
{
    public class FieldMaskHelper
    {
        /// <summary>
        /// Extended masks have the form prefix|type|format, where type is the integer value of a
        /// MaskType.
        /// </summary>
        private const string EXTENDED_FORMAT_PREFIX = "$[EXT_FORMAT]$";

        public static string GetFormatMaskFromField(FieldInfo field, out MaskType type)
        {
            var fieldType = field.Type;
            var fieldFormatMask = field.FormatMask;

            return GetFormatMaskFromField(fieldType, fieldFormatMask, out type);
        }


        public static string GetFormatMaskFromField(ValnoRo.Database.BusinessObjects.Schema.FieldType fieldType, string fieldFormatMask, out MaskType type)
        {
            string format = string.Empty;

            // Both later branches assign type again, so this switch's type survives only through
            // the early return; "d" or "c" for the bool types survives only when no mask is set.
            switch (fieldType)
            {
                case FieldType.Int:
                case FieldType.Long:
                case FieldType.TimeSpan:
                case FieldType.X0SInt:
                case FieldType.X0SLong:
                case FieldType.Y0SInt:
                    type = MaskType.Numeric;
                    break;
                case FieldType.Bool:
                    type = MaskType.Numeric;
                    format = "d";
                    break;
                case FieldType.XmlBool:
                    type = MaskType.Numeric;
                    format = "c";
                    break;
                case FieldType.Date:
                    type = MaskType.DateTime;
                    break;
                default:
                    type = MaskType.None;

                    // Unlisted types with no mask return MaskType.None and an empty format,
                    // skipping the SQL type lookup.
                    if (string.IsNullOrEmpty(fieldFormatMask))
                    {
                        return format;
                    }

                    break;
            }

            if (fieldFormatMask != null && fieldFormatMask.StartsWith(EXTENDED_FORMAT_PREFIX))
            {
                var tokens = fieldFormatMask.Split('|');
                // Fewer than two parts, or a second part that is not an integer, throws
                // ArgumentException.
                if (tokens.Length < 2)
                    throw new ArgumentException("Invalid format type");

                int maskType;
                if (!Int32.TryParse(tokens[1], out maskType))
                    throw new ArgumentException("Invalid format type");

                type = (MaskType)maskType;
                // The format is everything after the second '|', e.g. "$[EXT_FORMAT]$|2|a|b" gives
                // type 2 and format "a|b"; with no second '|' the index is 0 and the whole mask is
                // used.
                format = fieldFormatMask.Substring(fieldFormatMask.IndexOf('|', fieldFormatMask.IndexOf('|') + 1) + 1);
            }
            else
            {
                // The SQL type of the field's definition decides the mask type here, replacing the
                // choice of the first switch.
                switch (FieldDefinition.GetFieldDefinitionFromType(fieldType).SqlType)
                {
                    case DbType.DateTime:
                        type = MaskType.DateTime;
                        break;
                    case DbType.String:
                    case DbType.Text:
                        type = MaskType.RegEx;
                        break;
                    case DbType.Int32:
                    case DbType.Long:
                    case DbType.Double:
                        type = MaskType.Numeric;
                        break;
                    default:
                        type = MaskType.None;
                        break;
                }

                if (!string.IsNullOrEmpty(fieldFormatMask))
                {
                    // The stored mask is translated into a .NET format string by the resolved
                    // IColumnFormatter.
                    format = GardatraMain.Container.ResolveType<IColumnFormatter>().GetDotNetFormat(fieldFormatMask);
                }
            }

            return format;
        }
    }
}
