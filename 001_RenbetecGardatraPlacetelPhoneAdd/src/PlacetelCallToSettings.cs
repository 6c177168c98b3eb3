/*
 * Fixed capability flags for the Placetel device: contact creation from outgoing calls and
 * direct-only contact creation are enabled, and every workplace, system, info, redialing, dialog
 * and focus-address option is disabled.
 */
using ValnoRo.Tapi.Interfaces.BL;

namespace Renbetec.GardatraPlacetel.PhoneAddins
{
    public class PlacetelCallToSettings : IGardatraTapiExtensionDeviceSettings
    {
        public bool AllowWorkplaceSetting => false;

        public bool AllowSystemSettings => false;

        public bool AllowInfo => false;

        public bool CreateContactByOutgoingAllowed => true;

        public bool CreateContactByIncomingAllowed => false;

        public bool RedialingSettingsAllowed => false;

        public bool TapiDlgSettingsAllowed => false;

        public bool FocusAdressSettingsAllowed => false;

        public bool TapiDlgAllowed => false;

        public bool CreateContactOnlyDirectAllowed => true;
    }
}
