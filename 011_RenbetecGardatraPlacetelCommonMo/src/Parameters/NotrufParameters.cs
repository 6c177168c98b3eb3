/*
 * Request carrying a CallNumber besides the shared AuthInfo. ToString prints the nested AuthInfo
 * lines, then the number.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public class NotrufParameters : BasicParameters
    {
        public string CallNumber { get; set; }

        public override string ToString()
        {
            return $"AuthInfo: {AuthInfo}\nCallNumber: {CallNumber}";
        }
    }
}
