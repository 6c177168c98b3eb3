/*
 * One entry of a call list: the Placetel call ID, time stamp, final HangupTypes state, from and to
 * numbers, and direction. The accepting and calling VoIP target IDs and Duration are nullable, so
 * they may be absent.
 */
using System;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;

namespace Renbetec.GardatraPlacetel.Common.Model.ReturnValues
{
    public class CallListItem
    {
        public string PlacetelCallId { get; set; }
        public DateTime TimeStamp { get; set; }
        public HangupTypes CallState { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public int? AcceptingVoipTargetId { get; set; }
        public string AcceptingVoipTargetName { get; set; }
        public int? CallingVoipTargetId { get; set; }
        public string CallingVoipTargetName { get; set; }
        public int? Duration { get; set; }
        public DirectionTypes Direction { get; set; }
    }
}
