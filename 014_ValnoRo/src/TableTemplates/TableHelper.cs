/*
 * Collapses the detailed schema FieldType values into the few GeneralAPFieldType categories
 * through one static switch. Many FieldType members that differ only in length, width or
 * nullability land in the same category, and any value not listed falls through to Text.
 */
using ValnoRo.Database.BusinessObjects.Schema;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Holds only a static method and keeps no state.
    /// </summary>
    public class TableHelper
    {
        #region public Static Methods

        /// <summary>
        /// Mapping vom FieldType in den allgemeinen APFieldType
        /// </summary>
        /// <param name="fieldType"></param>
        /// <returns></returns>

        public static GeneralAPFieldType MapInternalFieldType(FieldType fieldType)
        {
            // Example: SimpleString50Null and SimpleString50 both return Text, and SimpleInt64Null
            // returns Number, because nullability does not change the category.
            switch (fieldType)
            {
                // Only Unknown itself maps to Unknown. Any other unlisted value reaches the
                // default and becomes Text.
                case FieldType.Unknown:
                    return GeneralAPFieldType.Unknown;

                // ForeignKey is grouped with the string types, so foreign-key columns are reported
                // as Text, not Number.
                case FieldType.ForeignKey:
                case FieldType.SimpleString52:
                case FieldType.SimpleString50:
                case FieldType.SimpleString210:
                case FieldType.SimpleString100:
                case FieldType.SimpleString102:
                case FieldType.SimpleString252:
                case FieldType.SimpleString254:
                case FieldType.SimpleString24:
                case FieldType.SimpleString22:
                case FieldType.SimpleString12:
                case FieldType.SimpleString300:
                case FieldType.SimpleString4:
                case FieldType.SimpleString255:
                case FieldType.SimpleString42:
                case FieldType.SimpleString72:
                case FieldType.SimpleString60:
                case FieldType.SimpleString32:
                case FieldType.SimpleString142:
                case FieldType.SimpleString161:
                case FieldType.SimpleString162:
                case FieldType.SimpleString170:
                case FieldType.SimpleString320:
                case FieldType.SimpleString402:
                case FieldType.SimpleString403:
                case FieldType.SimpleString160:
                case FieldType.SimpleString210Null:
                case FieldType.SimpleString142Null:
                case FieldType.SimpleString76Null:
                case FieldType.SimpleString134Null:
                case FieldType.SimpleString252Null:
                case FieldType.SimpleString12Null:
                case FieldType.SimpleString22Null:
                case FieldType.SimpleString4Null:
                case FieldType.SimpleString102Null:
                case FieldType.SimpleString100Null:
                case FieldType.SimpleString300Null:
                case FieldType.SimpleString43Null:
                case FieldType.SimpleString120:
                case FieldType.SimpleString254Null:
                case FieldType.SimpleString50Null:
                case FieldType.SimpleString255Null:
                case FieldType.SimpleString122:
                case FieldType.SimpleString135:
                case FieldType.SimpleString30:
                case FieldType.SimpleString160Null:
                case FieldType.SimpleString170Null:
                    return GeneralAPFieldType.Text;

                // Plain SimpleDocument maps to Document, while SimpleDocumentRTF is handled
                // separately below and maps to MemoRTF.
                case FieldType.SimpleDocument:
                    return GeneralAPFieldType.Document;

                // Every integer width, signed or unsigned, nullable or not, shares the Number
                // category. The reference-integer variants and SimpleGeoDouble share it as well,
                // so callers cannot tell integers from the geo double here.
                case FieldType.SimpleInteger:
                case FieldType.SimpleUnsignedInteger:
                case FieldType.SimpleInteger2:
                case FieldType.SimpleInteger4:
                case FieldType.SimpleInteger16Null:
                case FieldType.SimpleReferenceInteger:
                case FieldType.SimpleReferenceIntegerNull2:
                case FieldType.SimpleReferenceIntegerNull:
                case FieldType.SimpleReferenceIntegerPersisted:
                case FieldType.SimpleInteger16:
                case FieldType.SimpleGeoDouble:
                case FieldType.SimpleReferenceIntegerNullUnique:
                case FieldType.SimpleUnsignedInt8Null:
                case FieldType.SimpleUnsignedInt16:
                case FieldType.SimpleUnsignedInt16Null:
                case FieldType.SimpleUnsignedInt32Null:
                case FieldType.SimpleUnsignedInt8:
                case FieldType.SimpleReferenceIntegerUnique:
                case FieldType.SimpleInt8Null:
                case FieldType.SimpleInt16Null:
                case FieldType.SimpleInt32Null:
                case FieldType.SimpleInt64Null:
                case FieldType.SimpleInt8:
                case FieldType.SimpleInt16:
                case FieldType.SimpleUnsignedInt32:
                case FieldType.SimpleInt64:
                case FieldType.SimpleUnsignedInt64:
                case FieldType.SimpleInt32:
                    return GeneralAPFieldType.Number;

                // Date-only and date-time variants alike become DateTime.
                case FieldType.SimpleDateTime444:
                case FieldType.SimpleDate:
                case FieldType.SimpleDateTime4:
                case FieldType.SimpleDate4:
                case FieldType.SimpleDate4Null:
                case FieldType.SimpleDateTime:
                case FieldType.SimpleDateTime4Null:
                    return GeneralAPFieldType.DateTime;

                // The Guid types map to GUID whether persisted, non-persisted or nullable.
                case FieldType.SimpleGuid:
                case FieldType.SimpleGuidNonPersisted:
                case FieldType.SimpleGuidPersisted:
                case FieldType.SimpleGuidNull:
                    return GeneralAPFieldType.GUID;

                // Every boolean variant, nullable or not, maps to Boolean.
                case FieldType.SimpleBoolean1A:
                case FieldType.SimpleBoolean:
                case FieldType.SimpleBoolean1:
                case FieldType.SimpleBoolean2:
                case FieldType.SimpleBoolean2Null:
                case FieldType.SimpleBoolean3Null:
                case FieldType.SimpleBoolean3:
                case FieldType.SimpleBoolean4:
                    return GeneralAPFieldType.Boolean;

                // Both image columns and raw byte arrays map to Image.
                case FieldType.Image:
                case FieldType.SimpleByteArray:
                    return GeneralAPFieldType.Image;

                // Memo and SimpleDocumentRTF get distinct categories, Memo and MemoRTF, so plain
                // and RTF text can be told apart.
                case FieldType.Memo:
                    return GeneralAPFieldType.Memo;

                case FieldType.SimpleDocumentRTF:
                    return GeneralAPFieldType.MemoRTF;

                // Makes Text the fallback: any FieldType value missing from every case above is
                // treated as text rather than Unknown.
                default:
                    return GeneralAPFieldType.Text;
            }
        }
        #endregion
    }
}
