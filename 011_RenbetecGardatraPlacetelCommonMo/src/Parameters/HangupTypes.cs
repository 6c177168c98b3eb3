/*
 * Final state of a call as stored in CallListItem.CallState. Each value carries a German display
 * text in a DescriptionAttribute, which callers can read by reflection. Pending is the first
 * member, so it is the default value zero.
 */
using System.ComponentModel;

namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public enum HangupTypes
    {
        [Description("Ausstehend")]
        Pending,
        [Description("Anrufbeantworter")]
        Voicemail,
        [Description("Verpasst")]
        Missed,
        [Description("Abgelehnt")]
        Blocked,
        [Description("Akzeptiert")]
        Accepted,
        [Description("Abgebrochen")]
        Canceled,
        [Description("Belegt")]
        Busy,
        [Description("Nicht erreichbar")]
        Unavailable,
        [Description("Fehler")]
        Congestion,
        [Description("Status unbekannt")]
        Unknown,
    }
}
