/*
 * Wraps a service call's outcome: a success flag, a message defaulting to empty, and typed data.
 */
namespace ValnoRo.AiIntegration.DataModels
{
    public class AiServerServiceResult<T>
    {
        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
        public T Data { get; set; }
    }
}
