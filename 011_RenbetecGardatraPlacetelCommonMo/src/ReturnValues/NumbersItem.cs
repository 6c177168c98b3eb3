/*
 * A phone number string paired with its numeric ID.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.ReturnValues
{
    public class NumbersItem
    {
        public int NumberId { get; set; }
        public string Number { get; set; }
    }
}
