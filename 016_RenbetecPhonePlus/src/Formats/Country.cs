/*
 * Fixed set of selectable countries, each keyed by its ISO region code and mapped to a dialing
 * code through libphonenumber.
 */
using System.Collections.Generic;
using PhoneNumbers;

namespace Renbetec.PhonePlus.Formats
{
    class Country : FormatPattern<Country>
    {
        internal static readonly Country DE = new Country()
        {
            Identifier = "DE",
            DisplayName = "Deutschland (DE)"
        };

        internal static readonly Country CH = new Country()
        {
            Identifier = "CH",
            DisplayName = "Schweiz (CH)"
        };

        internal static readonly Country AT = new Country()
        {
            Identifier = "AT",
            DisplayName = "Österreich (AT)"
        };

        protected override List<Country> GetInstances()
        {
            // DE comes first, so FormatPattern lookups with an unknown identifier fall back to DE.
            return new List<Country> { DE, CH, AT };
        }

        internal string CountryCode
        {
            // Computed on each read. For DE the region code resolves to 49, so the property
            // returns "49".
            get { return PhoneNumberUtil.GetInstance().GetCountryCodeForRegion(Identifier).ToString(); }
        }
    }
}
