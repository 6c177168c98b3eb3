using ValnoRo.APServices.Types;

namespace ValnoRo.APServices.Interfaces
{
    /// <summary>
    /// Defines a central event management system.
    /// </summary>
    public interface IAPEventManager
    {
        /// <summary>
        /// Adds the given object as a event listener to recieve events from the given event source.
        /// </summary>
        /// <param name="eType">The event type.</param>
        /// <param name="eventSource">The event source.</param>
        /// <param name="callFunction">The call back function object that should recieve the selected event.</param>
        void AddEventListener(APEventType eType, APEventSource eventSource, IAPEvent callFunction);

        /// <summary>
        /// Removes the given event type and source.
        /// </summary>
        /// <param name="eType">The event type.</param>
        /// <param name="eventSource">The event source.</param>
        /// <param name="callFunction">The call back function object  that want to resign from the event.</param>
        void RemoveEventListener(APEventType eType, APEventSource eventSource, IAPEvent callFunction);

        /// <summary>
        /// Gets the parameters object (neccecary for function calling).
        /// </summary>
        /// <returns>A event parameter object instance</returns>
        IAPParameters GetParameters();

        /// <summary>
        /// Broadcasts the event.
        /// </summary>
        /// <param name="eType">The event type.</param>
        /// <param name="eventSource">The event source.</param>
        /// <param name="inputParameters">The input parameters.</param>
        void BroadcastEvent(APEventType eType, APEventSource eventSource, IAPParameters inputParameters);

        /// <summary>
        /// Adds a system event listener callback.
        /// </summary>
        /// <param name="callFunction">The call function.</param>
        void AddSystemEventListener(IAPSystemEvent callFunction);

        /// <summary>
        /// Removes a system event listener callback.
        /// </summary>
        /// <param name="callFunction">The call function.</param>
        void RemoveSystemEventListener(IAPSystemEvent callFunction);

        /// <summary>
        /// Signals a system event.
        /// </summary>
        /// <param name="eType">The type.</param>
        /// <param name="inputParameters">The input parameters.</param>
        void BroadcastSystemEvent(APSystemEventType eType, IAPParameters inputParameters);
    }
}
