/*
 * Declares an extension device that dials a number, with an optional address activity Guid, and
 * returns a settings object. The settings interface is read-only flags that say which settings,
 * info and contact-creation options are allowed.
 */
using System;

namespace ValnoRo.Tapi.Interfaces.BL
{
    public interface IGardatraTapiExtensionDevice
    {
        Guid DeviceId { get; }
        string DeviceName { get; }
        void Dial(string phoneNumber, Int32 adressId, Nullable<Guid> adressActivityId);
        IGardatraTapiExtensionDeviceSettings GetExtensionSetting();
    }

    public interface IGardatraTapiExtensionDeviceSettings
    {
        bool AllowWorkplaceSetting { get; }
        bool AllowSystemSettings { get; }
        bool AllowInfo { get; }
        bool CreateContactByOutgoingAllowed { get; }
        bool CreateContactByIncomingAllowed { get; }
        bool RedialingSettingsAllowed { get; }
        bool TapiDlgSettingsAllowed { get; }
        bool FocusAdressSettingsAllowed { get; }
        bool TapiDlgAllowed { get; }
        bool CreateContactOnlyDirectAllowed { get; }
    }
}
