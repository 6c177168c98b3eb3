/*
 * Bit flags that shape how contact dialogs look and behave. Each member is a distinct power of two
 * from 1 to 524288 (2^19), so any set combines with |; for example, DisplayHideOK |
 * DisplayHideProject is 34.
 */
namespace ValnoRo.Contacts
{
    using System;

    [Flags]
    public enum ContactDisplaySettings
    {
        None = 0,
        DisplayHideQueryAll = 1,
        DisplayHideOK = 2,
        DisplayHideCurrentAddress = 4,
        DisplayHideDocument = 8,
        DisplayHideCampaign = 16,
        DisplayHideProject = 32,
        DisplayHideCreateAppointment = 64,
        DisplayAddOpportunityLink = 128,
        SurpressGotoOpportunity = 256,
        DisplayHideOpportunity = 512,
        ContactTemplateMode = 1024,
        SupressGotoAddress = 2048,
        DisableDateCreateInTemplateMode = 4096,
        DisableAutoStartPhoneTimer = 8192,
        DisplayHideTemplate = 16384,
        Init = 32768,
        Notes = 65536,
        Center = 131072,
        SalutationRecipient = 262144,
        BuildSerializableObject = 524288
    }
}
