/*
 * Delegate type of the OnSaving event that IOpportunityViewModel declares.
 */
namespace ValnoRo.Opportunity.Events
{
    public delegate void OnSavingEventHandler(object sender, OnSavingEventArgs e);
}
