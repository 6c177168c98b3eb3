/*
 * A named location with its country code; both are read-only.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    public interface ILocation
    {
        string Name { get; }

        string CountryCode { get; }
    }       
}
