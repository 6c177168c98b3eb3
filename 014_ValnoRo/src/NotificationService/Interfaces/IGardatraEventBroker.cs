using System;
using System.Collections.Generic;

namespace ValnoRo.NotificationService.Interfaces
{
    /// <summary>
    /// Prvides methods for managing event execution subscribers.
    /// </summary>
    public interface IGardatraEventBroker
    {
        /// <summary>
        /// Gets the list of managed subscribers.
        /// </summary>
        List<INotificationSubscriber> Subscribers { get;}

        /// <summary>
        /// Occurs when an event gets executed.
        /// </summary>
        event EventHandler<EventExecutionEventArgs> OnEventExecuted;

        /// <summary>
        /// Registers an event, which will be started by a timer queue
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="eventID"></param>
        void RegisterEvent(EventType eventType, string eventID, DateTime nextExecution);
        /// <summary>
        /// Unregisters an event, the timer queue will no longer check the event for execution.
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="eventID"></param>
        void UnregisterEvent(EventType eventType, string eventID);


        /// <summary>
        /// Adds a new subscriber.
        /// </summary>
        /// <param name="subscriber"></param>
        void Subscribe(INotificationSubscriber subscriber);
        /// <summary>
        /// Removes an existing subscriber.
        /// </summary>
        /// <param name="subsriber"></param>
        void UnSubScribe(INotificationSubscriber subsriber);

        /// <summary>
        /// Raised when a subscriber is added.
        /// </summary>
        event EventHandler<EventArgs> OnSubscriberAdded;
        /// <summary>
        /// Raised when a subscriber is removed.
        /// </summary>
        event EventHandler<EventArgs> OnSubscriberRemoved;

        ///<summary>
        ///Load from Database
        ///</summary>
        void LoadEventStates();
    }
}
