using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("99B1BF98-980E-41E2-8098-7DE587261C3B")]
    public enum BridgeAPFormatAreaFlags
    {
        /// <summary>
        /// These are bit flags. GetAreaStringArrayEx takes an OR of them, such as 0x0F for all four
        /// areas.
        /// </summary>
        eAPFormatAreaSystem     = 0x01,	// zeige Bereiche der Systemgruppe	(Mitglied der Gruppe "Gardatra-Administration")
        eAPFormatAreaGroups     = 0x02,	// zeige Bereiche der eignenen Gruppen (VSR, etc.) (Mitglied der Gruppe "Gardatra-Administration")
        eAPFormatAreaMacros     = 0x04,	// zeige Bereiche der Anwendung (Adressen, Vertragsbereich, Berichte, etc.)  (für jeden)
        eAPFormatAreaUsers      = 0x08	// zeige Bereiche der Benutzer	(Mitglied der Gruppe "Gardatra-Benutzer") 
    }
}
