/*
 * Plain container for phone formatting choices with no logic of its own: unset strings stay null,
 * the bools stay false, and both separator options share one type.
 */
namespace Renbetec.PhonePlus.ConfigurationModel
{
    public class FormattingOptions
    {
        public Landesvorwahl VorwahlOption { get; set; }

        public Trennzeichen TrennzeichenOption { get; set; }

        public Trennzeichen VorwahlTrennzeichenOption { get; set; }

        public bool TrennzeichenMitLeerzeichen { get; set; } = false;

        public bool VorwahlTrennzeichenMitLeerzeichen { get; set; } = false;

        public bool UseEmptyLandesvorwahlInHomeCountry { get; set; }

        public string HomeCountryIdentifier { get; set; }

        public string DurchwahlTrennzeichen { get; set; }

        public bool RufnummerLänderspezifischFormatieren { get; set; }

        public bool BuildRenbetecPhoneIndex { get; set; }
    }
}
