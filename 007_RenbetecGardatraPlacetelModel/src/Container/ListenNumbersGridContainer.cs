/*
 * Plain data row for a numbers grid. NumbersID is required, while ListenNumbersId may be null.
 */
namespace Renbetec.GardatraPlacetel.Model.Container
{
    public class ListenNumbersGridContainer
    {
        public int NumbersID { get; set; }

        public string Number { get; set; }

        public int? ListenNumbersId { get; set; }

        public string ListenTypeString { get; set; }
    }
}
