/*
 * Holds one value as it was before and after a change.
 */
namespace ValnoRo.Opportunity
{
    public class FieldValue
    {
        public string OldValue;
        public string NewValue;
    }
}
