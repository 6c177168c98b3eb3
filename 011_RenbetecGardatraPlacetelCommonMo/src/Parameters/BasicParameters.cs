/*
 * Base for request parameter types that share one AuthInfo; ToString embeds AuthInfo's multi-line
 * text.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public class BasicParameters
    {
        public AuthInfo AuthInfo { get; set; }

        public override string ToString()
        {
            return $"AuthInfo: {AuthInfo}";
        }
    }

}
