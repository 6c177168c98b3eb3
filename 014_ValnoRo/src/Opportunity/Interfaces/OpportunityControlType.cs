/*
 * Names each control that IOpportunityUI.GetOpportunityInputMaskControl can be asked to build. The
 * members carry no explicit values, so each one's integer is its position, with ProductChooser at
 * 0. Inserting a member in the middle shifts every later value, which matters wherever these
 * values are stored.
 */
namespace ValnoRo.Opportunity.Interfaces
{
    public enum OpportunityControlType
    {
        ProductChooser,
        PriceCalculation,
        Image,
        LanguageChooser,
        OpportunityContactList,
        OpportunityProductList,
        OpportunityLogList,
        OpportunityAddressLinkList,
        OpportunityPhase,
        OpportunityPriority,
        OpportunityAddress,
        OpportunityEditor,
        OpportunityLeadState,
        OpportunityName,
        OpportunityProbability,
        OpportunityVolumePlaned,
        OpportunityNotes,
        OpportunityLeadSource,
        OpportunityVolumeExpected,
        OpportunityDateCreate,
        OpportunityProjectStart,
        OpportunityState,
        OpportunityCloseDatePlaned,
        OpportunityReason,
        OpportunityForecast,
        OpportunityDateClosed,
        OpportunityButtonPrint,
        OpportunityButtonCreateAppointment,
    }
}
