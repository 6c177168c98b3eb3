namespace Renbetec.GardatraPlacetel.Model
{
    using System;
    using Renbetec.GardatraPlacetel.Common.Model.Parameters;
    using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;

    /// <summary>
    /// A display form of a call. DisplayText and GardatraAdressIdToDisplayText are not set by the
    /// constructor and stay at their defaults until assigned.
    /// </summary>
    public class DisplayCallListItem
    {
        public string PlacetelCallId { get; set; }

        public int? Duration { get; set; }

        public int? AcceptingVoipTargetId { get; set; }

        public string AcceptingVoipTargetName { get; set; }

        public HangupTypes CallState { get; set; }

        public DateTime TimeStamp { get; set; }

        public string To { get; set; }

        public string From { get; set; }

        public DirectionTypes Direction { get; set; }

        public TimeSpan DisplayDuration { get; set; }

        public string DisplayText { get; set; }

        public int? GardatraAdressIdToDisplayText { get; set; }

        public DisplayCallListItem(CallListItem call)
        {
            this.PlacetelCallId = call.PlacetelCallId;
            this.Duration = call.Duration;
            this.AcceptingVoipTargetId = call.AcceptingVoipTargetId;
            this.AcceptingVoipTargetName = call.AcceptingVoipTargetName;
            this.CallState = call.CallState;
            this.TimeStamp = call.TimeStamp;
            this.To = this.FormatNumber(call.To);
            this.From = this.FormatNumber(call.From);
            this.Direction = call.Direction;
            // A null duration shows as zero, e.g. 90 seconds shows as 00:01:30.
            this.DisplayDuration = call.Duration != null ? TimeSpan.FromSeconds(call.Duration.Value) : TimeSpan.FromSeconds(0);
        }

        /// <summary>
        /// Used for both To and From. It follows the same rule as
        /// CallInfo.FormatNumber, so the two should be changed together.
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
    }
}
