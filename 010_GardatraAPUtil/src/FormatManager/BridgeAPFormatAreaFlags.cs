using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.FormatManager
{
    /// <summary>
    /// These values duplicate BridgeAPFormatAreaFlags in Gardatra.APUtil.Interfaces. Keep the two
    /// in step.
    /// </summary>
    [ComVisible(true)]
    [Guid("F75C866B-767E-46AC-A905-C48528AFF88B")]
    enum BridgeAPFormatAreaFlags
    {
        /// <summary>
        /// These are bit flags combined with OR. For example, System plus Macros gives 0x01 | 0x04
        /// = 5.
        /// </summary>
        eAPFormatAreaSystem = 0x01,	// zeige Bereiche der Systemgruppe	(Mitglied der Gruppe "Gardatra-Administration")
        eAPFormatAreaGroups = 0x02,	// zeige Bereiche der eignenen Gruppen (VSR, etc.) (Mitglied der Gruppe "Gardatra-Administration")
        eAPFormatAreaMacros = 0x04,	// zeige Bereiche der Anwendung (Adressen, Vertragsbereich, Berichte, etc.)  (für jeden)
        eAPFormatAreaUsers = 0x08	// zeige Bereiche der Benutzer	(Mitglied der Gruppe "Gardatra-Benutzer") 

    }
}
