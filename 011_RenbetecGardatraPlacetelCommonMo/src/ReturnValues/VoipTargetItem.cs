/*
 * A VoIP target with an optional internal number; ListenNumbers and OutgoingListenType are held as
 * plain strings, not typed lists or enums.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.ReturnValues
{
    public class VoipTargetItem
    {
        public int VoipTargetId { get; set; }
        public int? InternalNumber { get; set; }
        public string GardatraUser { get; set; }

        public string ListenNumbers { get; set; }

        public string OutgoingListenType { get; set; }
    }
}
