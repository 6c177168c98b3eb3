/*
 * Carries a request's credentials and target: Mandant, AuthKey, Username and an optional
 * VoipTargetId. ToString prints each on its own line.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public class AuthInfo
    {
        public string Mandant { get; set; }
        public string AuthKey { get; set; }
        public string Username { get; set; }
        public int? VoipTargetId { get; set; }

        public override string ToString()
        {
            return $"Mandant: {Mandant}\nAuthKey: {AuthKey}\nUsername: {Username}\nVoipTargetId: {VoipTargetId}";
        }
    }
}
