using ValnoRo.APServices.Types;

namespace ValnoRo.APServices.Interfaces
{
    /// <summary>
    /// Implement interface for system event recieving.
    /// </summary>
    public interface IAPSystemEvent
    {
        /// <summary>
        /// Standard call back function for event recieving.
        /// </summary>
        /// <param name="eType">The system event type.</param>
        /// <param name="inputParameters">The event parameters.</param>
        /// <returns>That does not really matter</returns>
        bool OnSystemEvent(APSystemEventType eType, IAPParameters inputParameters);
    }
}
