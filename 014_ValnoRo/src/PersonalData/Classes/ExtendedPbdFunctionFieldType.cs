/*
 * Keys the extended PBD function fields; IPersonalDataController uses it for selection lists and
 * display types.
 */
namespace ValnoRo.PersonalData.Classes
{
    public enum ExtendedPbdFunctionFieldType
    {
        ExportAndTransferReason,
        ExportAndTransferTarget,
        DeleteReason,
        DeleteDelayReason,
        DeletionCancelation,
        ImportSource,
        ExportAndTransferPbdReason,
        ExportAndTransferTargetCountry
    }
}
