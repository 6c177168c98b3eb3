using System.Linq;
using PhoneNumbers;
using Renbetec.PhonePlus.ConfigurationModel;
using Renbetec.PhonePlus.Formats;

namespace Renbetec.PhonePlus.Reorg
{
    /// <summary>
    /// Writes a phone number in the form the formatting options describe.
    /// </summary>
    public static class PhoneNumberFixer
    {
        /// <summary>
        /// Formats a number from its parts: countryCode without prefix ("49"), cityCode without trunk
        /// prefix ("711"), number as the subscriber part, optionally with "-" before an extension
        /// ("4567-89"). A number of the home country is written nationally ("0711 ...") when
        /// UseEmptyLandesvorwahlInHomeCountry is set, otherwise with "00" or "+" before the country code.
        /// </summary>
        public static string GetFormattedPhoneNumber(FormattingOptions options, string countryCode, string cityCode, string number)
        {
            string extension = null;
            int extensionIndex = number.LastIndexOf('-');
            if (extensionIndex >= 0)
            {
                extension = new string(number.Substring(extensionIndex + 1).Where(char.IsDigit).ToArray());
                number = number.Substring(0, extensionIndex);
            }

            cityCode = cityCode.TrimStart('0');
            string subscriber = options.RufnummerLänderspezifischFormatieren
                ? GetGroupedSubscriberNumber(countryCode, cityCode, number)
                : new string(number.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrEmpty(extension))
            {
                subscriber += FormatPattern<DurchwahlTrennzeichen>.FromIdentifier(options.DurchwahlTrennzeichen).Identifier + extension;
            }

            Country homeCountry = FormatPattern<Country>.FromIdentifier(options.HomeCountryIdentifier);
            if (options.UseEmptyLandesvorwahlInHomeCountry && countryCode == homeCountry.CountryCode)
            {
                string trunkPrefix = PhoneNumberUtil.GetInstance().GetNddPrefixForRegion(homeCountry.Identifier, true);
                return Join(trunkPrefix + cityCode, options.TrennzeichenOption, options.TrennzeichenMitLeerzeichen, subscriber);
            }

            string countryPrefix = (options.VorwahlOption == Landesvorwahl.Plus ? "+" : "00") + countryCode;
            string cityAndNumber = Join(cityCode, options.TrennzeichenOption, options.TrennzeichenMitLeerzeichen, subscriber);
            return Join(countryPrefix, options.VorwahlTrennzeichenOption, options.VorwahlTrennzeichenMitLeerzeichen, cityAndNumber);
        }

        /// <summary>
        /// Puts a separator between a prefix and the rest: "0711 / 4567", "0711/4567", "(0711) 4567", "(0711)4567".
        /// </summary>
        private static string Join(string prefix, Trennzeichen separator, bool withSpace, string rest)
        {
            string space = withSpace ? " " : string.Empty;
            switch (separator)
            {
                case Trennzeichen.Slash:
                    return prefix + space + "/" + space + rest;
                case Trennzeichen.Minus:
                    return prefix + space + "-" + space + rest;
                case Trennzeichen.Parenthesis:
                    return "(" + prefix + ")" + space + rest;
                default:
                    return prefix + space + rest;
            }
        }

        /// <summary>
        /// The subscriber part grouped as the country writes it (CH: "234 56 78"); where the country's
        /// rules don't split off this city code, the number keeps the grouping it came with.
        /// </summary>
        private static string GetGroupedSubscriberNumber(string countryCode, string cityCode, string number)
        {
            string digits = new string(number.Where(char.IsDigit).ToArray());
            PhoneNumberUtil util = PhoneNumberUtil.GetInstance();
            try
            {
                PhoneNumber phoneNumber = util.Parse("+" + countryCode + cityCode + digits, null);
                string international = util.Format(phoneNumber, PhoneNumberFormat.INTERNATIONAL);
                string expectedStart = "+" + countryCode + " " + cityCode + " ";
                if (international.StartsWith(expectedStart))
                {
                    return international.Substring(expectedStart.Length);
                }
            }
            catch (NumberParseException)
            {
                // Not a number libphonenumber can read: the given grouping stays.
            }

            return string.Join(" ", number.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
