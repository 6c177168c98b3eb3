/*
 * Carries the outcome of an authentication: a token, or an error type with a message.
 */
namespace ValnoRo.ProcessCommunication.Classes
{
    public class AuthenticationResult
    {
        public string ErrorMessage { get; set; }
        public AuthError ErrorType { get; set; }
        public string Token { get; set; }
    }
}
