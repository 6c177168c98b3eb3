/*
 * Numbers each area of the application that an audited operation is tagged with. Every member has
 * an explicit value, running from 0 to 36 with no gaps. The stored number therefore stays tied to
 * its area even if the members are reordered. A new area has to take an unused number, such as 37,
 * rather than one that is already given.
 */
namespace ValnoRo.PersonalData.Classes
{
    //Don't change existing values!
    public enum AuditArea
    {
        NotDefined = 0,
        VCard = 1,
        OutlookPassContent = 2,
        OutlookOperations = 3,
        OutlookAdjustment = 4,
        AutomaticallyChange = 5,
        DBSync = 6,
        MatchEmails = 7,
        Print = 8,
        SingleLetter = 9,
        SerialMailer = 10,
        SingleMail = 11,
        TableExport = 12,
        SerialLetter = 13,
        Excel = 14,
        Campaign = 15,
        PbdExport = 16,
        /// <summary>Preference for audit operation to 'System change'.</summary>
        ReplaceFieldsValue = 17,
        Mobile = 18,
        OutlookAssignMail = 19,
        Opportunity = 20,
        NewRecord = 21,
        EditRecord = 22,
        ErpSync = 23,
        TerminManager = 24,
        PersonalDataDeletion = 25, 
        CopyLink = 26,
        AppendFieldsValue = 27,
        Report = 28,
        AddressFromText = 29,
        GardatraTask = 30,
        CXMWebConnect = 31,
        MSTeams = 32,
        AiIntegration = 33,
        InvitationExport = 34,
        Search = 35,
        Any = 36
    }
}
