using ValnoRo.APServices.Types;

namespace ValnoRo.APServices.Interfaces
{
    /// <summary>
    /// Any object implementing this interface can be added as event listener to the event router system.
    /// </summary>
    public interface IAPEvent
    {
        /// <summary>
        /// Standard event callback function (called by the event router)
        /// </summary>
        /// <param name="eType">The event type.</param>
        /// <param name="eventSource">The event source.</param>
        /// <param name="inputParameters">Event parameters.</param>
        /// <returns>True or false, does not really matter currently</returns>
        bool OnEvent(APEventType eType, APEventSource eventSource, IAPParameters inputParameters);
    }
}
