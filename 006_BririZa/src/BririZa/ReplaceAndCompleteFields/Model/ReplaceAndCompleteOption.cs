
/*
 * Names six ways to change field values: replace all, empty, exact or partial matches, or extend
 * them at start or end.
 */
namespace BririZa.ReplaceAndCompleteFields.Model
{
    public enum ReplaceAndCompleteOption
    {
        ReplaceAllFieldValueCompletly,
        ReplaceAllEmptyFieldValues,
        ReplaceExactlyMatchingFieldValues,
        ReplacePartialyMatchingFieldValues,
        CompleteFieldValuesOnBegin,
        CompleteFieldValuesOnEnd
    }
}
