/*
 * Direction of a call with two values; CallListItem.Direction holds one per call.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public enum DirectionTypes
    {
        Eingehend,
        Ausgehend
    }
}
