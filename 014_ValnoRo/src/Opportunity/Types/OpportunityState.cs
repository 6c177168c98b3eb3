/*
 * Lists opportunity states with fixed values 0 to 2; LocalizedDescription looks up each display
 * text by resource key.
 */
using ValnoRo.Properties;

namespace ValnoRo.Opportunity.Types
{
    public enum OpportunityState
    {
        [LocalizedDescription("StateOpen", typeof(Resources))]
        Open = 0,

        [LocalizedDescription("StateLost", typeof(Resources))]
        Lost = 1,

        [LocalizedDescription("StatWon", typeof(Resources))]
        Won = 2
    }
}
