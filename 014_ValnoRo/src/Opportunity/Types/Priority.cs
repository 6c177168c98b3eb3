/*
 * Orders priorities from VeryLow at 0 to VeryHigh at 4, so numeric order matches the order of the
 * members. LocalizedDescription looks up each display text by resource key.
 */
using ValnoRo.Properties;

namespace ValnoRo.Opportunity.Types
{
    public enum Priority
    {
        [LocalizedDescription("PriorityVeryLow", typeof(Resources))]
        VeryLow = 0,

        [LocalizedDescription("PriorityLow", typeof(Resources))]
        Low = 1,

        [LocalizedDescription("PriorityNormal", typeof(Resources))]
        Normal = 2,

        [LocalizedDescription("PriorityHigh", typeof(Resources))]
        High = 3,

        [LocalizedDescription("PriorityVeryHigh", typeof(Resources))]
        VeryHigh = 4
    }
}
