/*
 * Closed list of five separator characters, each paired with a German display label. Listing and
 * lookup by identifier or label come from FormatPattern.
 */
using System.Collections.Generic;

namespace Renbetec.PhonePlus.Formats
{
    public class DurchwahlTrennzeichen : FormatPattern<DurchwahlTrennzeichen>
    {
        public static DurchwahlTrennzeichen SLASH = new DurchwahlTrennzeichen()
        {
            Identifier = "/",
            DisplayName = "Schrägstrich (/)"
        };

        public static DurchwahlTrennzeichen MINUS = new DurchwahlTrennzeichen()
        {
            Identifier = "-",
            DisplayName = "Bindestrich (-)"
        };

        public static DurchwahlTrennzeichen WHITESPACE = new DurchwahlTrennzeichen()
        {
            Identifier = " ",
            DisplayName = "Leerzeichen ( )"
        };

        /// <summary>
        /// The identifier is a single backslash; the doubled character is only C# escaping.
        /// </summary>
        public static DurchwahlTrennzeichen BACKSLASH = new DurchwahlTrennzeichen()
        {
            Identifier = "\\",
            DisplayName = "Backslash (\\)"
        };

        public static DurchwahlTrennzeichen UNDERSCORE = new DurchwahlTrennzeichen()
        {
            Identifier = "_",
            DisplayName = "Unterstrich (_)"
        };

        protected override List<DurchwahlTrennzeichen> GetInstances()
        {
            // List order, not declaration order, sets the order of IDENTIFIERS and DISPLAY_NAMES
            // and picks the fallback. MINUS is first, so FromIdentifier("|") returns MINUS even
            // though SLASH is declared first.
            return new List<DurchwahlTrennzeichen> { MINUS, SLASH, WHITESPACE, BACKSLASH, UNDERSCORE };
        }
    }
}
