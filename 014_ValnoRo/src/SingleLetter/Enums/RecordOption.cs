/*
 * Explicit values 0 to 2; NoRecord is 0, so an unset field of this type reads as NoRecord.
 */
namespace ValnoRo.SingleLetter.Enums
{
    public enum RecordOption
    {
        NoRecord = 0,
        RecordOnly = 1,
        RecordAndDms = 2
    }
}
