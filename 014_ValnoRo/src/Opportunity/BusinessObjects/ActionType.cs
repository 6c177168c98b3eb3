/*
 * Lists the actions that IOpportunityViewModel.ExecuteAction can run, with explicit values so that
 * None stays 0.
 */
namespace ValnoRo.Opportunity.BusinessObjects
{
    public enum ActionType
    {
        None = 0,
        Call = 1,
        WriteLetter = 2,
        WriteEMail = 3,
        CreateAppointment = 4,
        WriteMessage = 5,
        GotoAddress = 6
    }
}
