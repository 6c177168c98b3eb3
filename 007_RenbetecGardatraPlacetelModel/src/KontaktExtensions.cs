/*
 * Turns a CallInfo into a Kontakt and fills time placeholders in its remark. UpdateFromCallInfo
 * copies the call data, picks the customer address by direction and writes a three-line German
 * remark. For accepted and unknown call states that remark holds {Beginn}, {Ende} and {Dauer},
 * which TryReplacePlaceholders later replaces with the Kontakt's values through PlaceholderParser.
 * Ende depends on TimeStampBegin and TelefonatDauerSek, so those must be set before
 * TryReplacePlaceholders runs for that placeholder to resolve.
 */
namespace Renbetec.GardatraPlacetel.Model
{
    using System;
    using Renbetec.GardatraPlacetel.Common.Model.Parameters;

    public static class KontaktExtensions
    {
        private const string _ausgehendText = "Ausgehender";

        private const string _anrufbeantworter = "Anrufbeantworter";

        private const string _abgelehnt = "abgelehnt";

        /// <summary>
        /// _dauer is also the placeholder name matched in TryReplacePlaceholders, so changing this
        /// text changes which placeholder is replaced.
        /// </summary>
        private const string _dauer = "Dauer";

        private const string _verpasst = "verpasst";

        public static void UpdateFromCallInfo(this Kontakt kontakt, CallInfo call)
        {
            kontakt.PlacetelCallId = call.PlacetelCallId;
            // The Gardatra user is the local side: the accepting target for inbound calls and the
            // calling target for any other direction.
            kontakt.GardatraUser = call.Direction == DirectionTypes.Eingehend ? call.AcceptingVoipTargetName : call.CallingVoipTargetName;
            // The address is taken from the remote side of the call, the opposite of the user
            // chosen above.
            kontakt.AddressId = KontaktExtensions.GetKundeAdressIdForCallContact(call);
            kontakt.TimeStampBegin = call.TimeStamp;
            kontakt.TelefonatDauerSek = call.Duration;
            kontakt.Bemerkung = GetBemerkungForCallContact(call);
            kontakt.KontaktTyp = "T";
        }

        /// <summary>
        /// For inbound calls the customer is the caller (From); for any other direction it is the
        /// callee (To).
        /// </summary>
        public static int? GetKundeAdressIdForCallContact(CallInfo call)
        {
            return call.Direction != DirectionTypes.Eingehend ? call.GardatraAdressIdTo : call.GardatraAdressIdFrom;
        }

        public static bool TryReplacePlaceholders(this Kontakt kontakt)
        {
            // A null, empty or whitespace remark returns false without calling the parser.
            if (string.IsNullOrWhiteSpace(kontakt.Bemerkung))
            {
                return false;
            }

            string newBemerkung = PlaceholderParser.Replace(
                kontakt.Bemerkung,
                hasPrefix: false,
                placeholder =>
                {
                    switch (placeholder.FieldName)
                    {
                        case "Beginn":
                            // A known field whose value is missing is written back as its own
                            // placeholder text, so "{Beginn}" stays in the remark for a later
                            // call. "t" is the current culture's short time pattern, e.g. 14:05.
                            return kontakt.TimeStampBegin.HasValue ? kontakt.TimeStampBegin.Value.ToString("t") : $"{{{placeholder.FieldName}}}";
                        case "Ende":
                            return kontakt.TimeStampEnd.HasValue ? kontakt.TimeStampEnd.Value.ToString("t") : $"{{{placeholder.FieldName}}}";
                        case _dauer:
                            // Duration is written as plain seconds, e.g. 125 gives "125".
                            return kontakt.TelefonatDauerSek.HasValue ? kontakt.TelefonatDauerSek.ToString() : $"{{{placeholder.FieldName}}}";
                        default:
                            return null;
                    }
                });

            // The method returns true only when the text actually changed. If every placeholder
            // was written back as itself, the remark is left as it was and the result is false.
            if (string.Equals(kontakt.Bemerkung, newBemerkung))
            {
                return false;
            }
            else
            {
                kontakt.Bemerkung = newBemerkung;
                return true;
            }
        }

        private static string GetBemerkungForCallContact(CallInfo call)
        {
            // Any direction other than Ausgehend is labelled "Eingehender".
            var beginnText = call.Direction == DirectionTypes.Ausgehend ? _ausgehendText : "Eingehender";
            var vonText = KontaktExtensions.GetNumberDetailBeschreibung(call.GardatraAdressInfoTextFrom, call.From);
            string nachText = KontaktExtensions.GetNumberDetailBeschreibung(call.GardatraAdressInfoTextTo, call.To);

            // Three lines: direction and caller, callee, and call state. For Accepted and unknown
            // states the last line holds the placeholders that TryReplacePlaceholders fills in
            // later.
            return beginnText + " Anruf von " + vonText + " " + Environment.NewLine +
                    "Nach " + nachText + " " + Environment.NewLine +
                    GetCallStateText(call) + Environment.NewLine;
        }

        /// <summary>
        /// With info text " Office " and number "004930123" the result is "Office (004930123)".
        /// Blank info text gives just the number.
        /// </summary>
        private static string GetNumberDetailBeschreibung(string adressInfoText, string telefonnummer)
        {
            if (string.IsNullOrWhiteSpace(adressInfoText))
            {
                return telefonnummer;
            }

            return adressInfoText.Trim() + " (" + telefonnummer + ")";
        }

        private static string GetCallStateText(CallInfo call)
        {
            // Voicemail, Blocked and Missed give fixed sentences. Accepted and every other state
            // share the placeholder line.
            switch (call.CallState)
            {
                case HangupTypes.Voicemail:
                    return "Es wurde nur der " + _anrufbeantworter + " erreicht.";
                case HangupTypes.Blocked:
                    return "Der Anruf wurde " + _abgelehnt + ".";
                case HangupTypes.Accepted:
                    return "Beginn:{Beginn} Ende:{Ende} Dauer:{Dauer}";
                case HangupTypes.Missed:
                    return "Der Anruf wurde " + _verpasst + ".";
                default:
                    return "Beginn:{Beginn} Ende:{Ende} Dauer:{Dauer}";
            }
        }
    }
}
