using System.Threading;

namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Countrydescriptor
    /// </summary>
    public class CountryDescriptor
    {
        /// <summary> 
        /// Country name 
        /// </summary>
        public string Name;
        /// <summary>
        /// Country name in native language
        /// </summary>
        public string NameDe;
        /// <summary>
        /// Country name in English language
        /// </summary>
        public string NameEn;
        /// <summary>
        /// Country name in French
        /// </summary>
        public string NameFr;
        /// <summary>
        /// Countrycode car
        /// </summary>
        public string CarCode;
        /// <summary>
        /// Countrycode ISO 2
        /// </summary>
        public string IsoCode2;
        /// <summary>
        /// Countrycode ISO 3
        /// </summary>
        public string IsoCode3;
        /// <summary>
        /// Iso Number
        /// </summary>
        public string IsoNum;

        /// <summary>
        /// new country descriptor
        /// </summary>
        public CountryDescriptor()
        {
        }

        /// <summary>
        /// Creates the descriptor of a country
        /// </summary>
        /// <param name="isoNum">country ISO number (in accordance with ISO 3166-1)</param>
        /// <param name="name">country name</param>
        /// <param name="nameDe">country name in German</param>
        /// <param name="nameEn">country name in English</param>
        /// <param name="nameFr">country name in French</param>
        /// <param name="carCode">country car code</param>
        /// <param name="isoCode2">country code (in accordance with ISO 3166-1 of ALPHA‐2)</param>
        /// <param name="isoCode3">country code (in accordance with ISO 3166-1 of ALPHA‐3)</param>
        public CountryDescriptor(string isoNum, string name, string nameDe, string nameEn, string nameFr, string carCode, string isoCode2, string isoCode3)
        {
            IsoNum = isoNum;
            Name = name;
            NameDe = nameDe;
            NameEn = nameEn;
            NameFr = nameFr;
            CarCode = carCode;
            IsoCode2 = isoCode2;
            IsoCode3 = isoCode3;
        }

        /// <summary>
        /// Return the country name that corresponds to the current system language
        /// </summary>
        /// <returns>the country name that corresponds to the current system language</returns>
        public string GetCountryName()
        {
            //If no culture info found return the native language name
            switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                // Only English and French get their own names; every other UI language falls
                // through to NameDe.
                case "en":
                    return NameEn;
                case "fr":
                    return NameFr;
                default:
                    // NameDe is the fallback for all other languages, including German.
                    return NameDe;
            }
        }

        /// <summary>
        /// Return the country code according to the specified mode
        /// </summary>
        /// <returns>the country code according to the specified mode</returns>
        public string GetCountryCode(ZipCountryMode zipCountryMode)
        {
            // Any mode other than Iso2 or Iso3 returns the car code.
            switch (zipCountryMode)
            {
                case ZipCountryMode.Iso2:
                    return IsoCode2;
                case ZipCountryMode.Iso3:
                    return IsoCode3;
                default:
                    return CarCode;
            }
        }

        /// <summary>
        /// Return the country name and the country code according to the current mode
        /// </summary>
        /// <returns>the country name and the country code according to the current mode</returns>
        public override string ToString()
        {
            // The code in brackets is always the ISO 2 code, whatever CountryMode is configured.
            // Example: "Schweiz (CH)".
            return GetCountryName() + " (" + GetCountryCode(ZipCountryMode.Iso2) + ")";
        }

    }
}
