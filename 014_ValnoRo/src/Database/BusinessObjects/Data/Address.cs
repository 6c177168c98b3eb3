/*
 * Enumerations shared by address and record code: hierarchy flags, address scopes, controller
 * error codes, user answers to delete and duplicate prompts, inactive-record contexts, keyword
 * creation modes and audit detail flags.
 */
using System;

namespace ValnoRo.Database.BusinessObjects.Data
{
    /// <summary>
    /// MainAddress and SubAddress are written with nine hex digits, yet they equal 4 and 8 like
    /// ordinary bit values.
    /// </summary>
    [Flags]
    public enum AddressRecordHierarchyType
    {
        None = 0x00000000,
        IsForeignGroup = 0x00000001,
        SingleAddress = 0x00000002,
        MainAddress = 0x000000004,
        SubAddress = 0x000000008
    }

    /// <summary>
    /// Not marked as flags: All is its own value 3, even though it numerically equals Query |
    /// Current.
    /// </summary>
    public enum AddressScope
    {
        Hierarchy = 0,
        Query = 1,
        Current = 2,
        All = 3
    }

    public enum DatabaseControllerErrorCode
    {
        NoError,
        DatabaseNotFound,
        NoPermissionToConvert
    }

    public enum DeleteRecordUserResult
    {
        No = 0,
        Yes = 1,
        DeleteWithDocuments = 2
    }

    /// <summary>
    /// Numbering starts at 1 for No, so 0 matches no named member; a combined answer such as Yes |
    /// WithContacts is 18.
    /// </summary>
    [Flags]
    public enum DuplicateSubRecordUserResult
    {
        No = 1,
        Yes = 2,
        WithKeywords = 4,
        WithSubRecords = 8,
        WithContacts = 16,
        WithOpportunities = 32,
        WithPbdProtocols = 64,
        AsSubSubAddress = 128 // Is only used with storing by subvariant and for parent record of main address

    }

    public enum InactiveScope
    {
        None,
        SendMail,
        SendSerialMail,
        SingleLetter,
        SerialLetter,
        OutgoingCall,
        CallerList,
        Query,
        WelcomeScreenBirthdays,
        Export,
        Campagne
    }

    public enum KeywordCreation
    {
        /// <summary>
        /// 0 - Erstellt die Hauptstichwortgruppe als erstes Stichwort.
        /// </summary>
        CreateWithMainKeyword = 0,

        /// <summary>
        /// 1  - Erstellt nur das Stichwort.
        /// </summary>
        CreateOnlyKeyword = 1,

        /// <summary>
        /// 2 - Erstellt kein Stichwort.
        /// </summary>
        NoCreation = 2
    }

    [Flags]
    public enum PersonalAuditDetails
    {
        None = 0,
        AllSources = 1,
        FurtherSources = 2,
        TransferTargetCountry = 4,
        TransferTarget = 8
    }
}
