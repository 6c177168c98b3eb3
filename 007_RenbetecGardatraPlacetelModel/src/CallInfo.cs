/*
 * Builds a call record from a CallListItem so that later code can add Gardatra address data to it.
 * KontaktExtensions then reads that record to fill a Kontakt.
 */
namespace Renbetec.GardatraPlacetel.Model
{
    using System;
    using Renbetec.GardatraPlacetel.Common.Model.Parameters;
    using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;

    /// <summary>
    /// A call record copied from a CallListItem with To and From normalised. The constructor never
    /// sets the Gardatra address fields, so they stay null until assigned.
    /// </summary>
    public class CallInfo
    {
        public CallInfo(CallListItem call)
        {
            this.PlacetelCallId = call.PlacetelCallId;
            this.Duration = call.Duration;
            this.AcceptingVoipTargetId = call.AcceptingVoipTargetId;
            this.AcceptingVoipTargetName = call.AcceptingVoipTargetName;
            this.CallingVoipTargetId = call.CallingVoipTargetId;
            this.CallingVoipTargetName = call.CallingVoipTargetName;
            this.CallState = call.CallState;
            this.TimeStamp = call.TimeStamp;
            // Both numbers pass through FormatNumber, which turns a national number into
            // international form, e.g. "030123" becomes "0049" + "30123" = "004930123".
            this.To = this.FormatNumber(call.To);
            this.From = this.FormatNumber(call.From);
            this.Direction = call.Direction;
            // A null Duration gives a zero DisplayDuration, and 125 seconds gives 00:02:05.
            this.DisplayDuration = call.Duration != null ? TimeSpan.FromSeconds(call.Duration.Value) : TimeSpan.FromSeconds(0);
        }

        /// <summary>
        /// A null or empty input gives an empty string, so To and From are never null after
        /// construction. A leading "00" is kept, a single leading "0" is replaced by "0049", and
        /// anything else, such as "+49..." or a short extension, is returned unchanged. The "00"
        /// test must run before the "0" test, or "0049..." would become "0049049...".
        /// </summary>
        private string FormatNumber(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return string.Empty;
            }

            if (number.StartsWith("00"))
            {
                return number;
            }

            if (number.StartsWith("0"))
            {
                return "0049" + number.Substring(1);
            }

            return number;
        }

        public string PlacetelCallId { get; set; }
        public int? Duration { get; set; }
        public int? AcceptingVoipTargetId { get; set; }
        public string AcceptingVoipTargetName { get; set; }
        public int? CallingVoipTargetId { get; set; }
        public string CallingVoipTargetName { get; set; }
        public HangupTypes CallState { get; set; }
        public DateTime TimeStamp { get; set; }
        public string To { get; set; }
        public string From { get; set; }
        public DirectionTypes Direction { get; set; }
        public TimeSpan DisplayDuration { get; set; }
        /// <summary>
        /// GetKundeAdressIdForCallContact reads these IDs, and the remark text uses the info texts.
        /// </summary>
        public int? GardatraAdressIdFrom { get; set; }
        public string GardatraAdressInfoTextFrom { get; set; }
        public int? GardatraAdressIdTo { get; set; }
        public string GardatraAdressInfoTextTo { get; set; }
    }
}
