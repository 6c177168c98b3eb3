/*
 * Schedules notification events with one-shot timers and hands each due event to the registered
 * subscribers. Each persisted EventState row has at most one timer in EventTimers, keyed by the
 * row's ID. When a timer fires, TimerElapsed reloads the state and its event, marks the state
 * Running, lets subscribers process the event, then stores the next run time and sets a new timer.
 * Scheduling starts once an Addresses unit of work has opened and a view name is set, and it stops
 * when that unit of work closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using ValnoRo.NotificationService.Interfaces;
using ValnoRo.Types;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.Utilities;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Exceptions;

namespace ValnoRo.NotificationService
{
	/// <summary>
	/// Implementation of The IGardatraEventBroker class
	/// </summary>
	public class NotificationEventBroker: IGardatraEventBroker
	{
		#region Constructors

		/// <summary>
		/// Only for the four listed application types does the broker hook the unit-of-work and
		/// status events. For any other type, these hooks never trigger a load of event states.
		/// </summary>
		public NotificationEventBroker()
		{
			if (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
			    GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
			    GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
			    GardatraMain.ApplicationType == GardatraApplicationType.Max)
			{
				Init();
			}
		}

		/// <summary>
		/// A failure while hooking the events is logged and rethrown, so the constructor fails
		/// instead of returning a broker that will never start.
		/// </summary>
		private void Init()
		{
			try
			{
				GardatraMain.UnitOfWorkProvider.UnitOfWorkClosed += OnUnitOfWorkProvider_UnitOfWorkClosed;
				GardatraMain.UnitOfWorkProvider.UnitOfWorkOpened += OnUnitOfWorkProvider_UnitOfWorkOpened;
				GardatraMain.GardatraStatusInfo.PropertyChanged += GardatraStatusInfoOnPropertyChanged;
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Can't initialize EventBroker", ex);
				throw;
			}
		}

		/// <summary>
		/// A non-blank CurrentViewName triggers a full rebuild of the timers. StartEvents ignores
		/// it until an Addresses unit of work has been opened.
		/// </summary>
		void GardatraStatusInfoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != null && e.PropertyName.Equals("CurrentViewName"))
			{
				if (!string.IsNullOrWhiteSpace(GardatraMain.GardatraStatusInfo.CurrentViewName))
				{
					StartEvents();
				}
			}
		}

		private void OnUnitOfWorkProvider_UnitOfWorkOpened(object sender, UnitOfWorkOpenedEventArgs e)
		{
			if (e.UnitOfWorkType == UnitOfWorkType.Addresses)
			{
				_addressesUowOpened = true;
			}
			
		}
		/// <summary>
		/// The order matters: timers are stopped before the shared unit of work is dropped.
		/// LoadEventStates then opens a fresh unit of work and rebuilds every timer.
		/// </summary>
		private void StartEvents()
		{
			lock (ThisLock)
			if (_addressesUowOpened)
			{
				StopTimers();
				ClearUow();
				LoadEventStates();
			}

		}

		private static void ClearUow()
		{
			if (unitOfWork != null)
			{
				unitOfWork.Disconnect();
				unitOfWork.Dispose();
				unitOfWork = null;
			}
		}

		/// <summary>
		/// Disposing each timer stops further firings. Clearing the map also makes TimerElapsed
		/// ignore any callback already waiting on the lock, because it only acts on IDs still
		/// present.
		/// </summary>
		private static void StopTimers()
		{
			foreach (var timer in EventTimers.Values)
			{
				timer.Dispose();
			}

			EventTimers.Clear();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// At every call site the eventID argument is the EventState row ID, which is the key
		/// TimerElapsed looks up. Any timer already set for that ID is replaced, so each state has
		/// at most one pending timer.
		/// </summary>
		private static void ProcessEventState(EventType eventType, string eventID, DateTime nextExecutionTime)
		{
			try
			{
				var callback = new TimerCallback(TimerElapsed);
				var data = new TimerData(eventType, eventID);
				//zero seconds
				var systemTime = DateTime.Now;
				// Milliseconds are dropped, so a next time of 10:09:30 with now at 10:04:30.4
				// gives a due time of exactly five minutes.
				var currentTime = new DateTime(systemTime.Year, systemTime.Month, systemTime.Day, systemTime.Hour, systemTime.Minute, systemTime.Second);
				var dueTime = nextExecutionTime - currentTime;
				Timer timer;
				if (EventTimers.TryGetValue(eventID, out timer))
				{
					timer.Dispose();
					timer = null;
					EventTimers.Remove(eventID);
				}
				data.ExecutionTime = nextExecutionTime;
				// Overdue or due-now states run at once on this thread. A placeholder Timer with
				// infinite due time is registered first because TimerElapsed only acts on IDs
				// found in EventTimers. The Monitor lock is re-entrant, so this call does not
				// deadlock while the caller holds ThisLock.
				if (dueTime <= TimeSpan.Zero)
				{
					EventTimers.Add(eventID,new Timer(callback));
					TimerElapsed(data);
				}
				else if ((dueTime.TotalMilliseconds > 0 && dueTime.TotalMilliseconds <= int.MaxValue)
					|| dueTime == TimeSpan.Zero)
				{
					// One-shot timer: a period of -1 ms disables repeats. A due time beyond
					// int.MaxValue milliseconds (about 24.8 days) gets no timer here.
					var timer2 = new Timer(callback, data, dueTime, new TimeSpan(0, 0, 0, 0, -1));
					EventTimers.Add(eventID, timer2);
				}
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error Setting Timer", ex);
			}
		}

		/// <summary>
		/// Stops all timers and drops the shared unit of work when the Addresses unit of work
		/// closes. Clearing the flag makes later view changes do nothing until it reopens.
		/// </summary>
		private void OnUnitOfWorkProvider_UnitOfWorkClosed(object sender, UnitOfWorkClosedEventArgs e)
		{
			lock (ThisLock)
			if (e.UnitOfWorkType == UnitOfWorkType.Addresses)
			{
				StopTimers();
				_addressesUowOpened = false;
				ClearUow();
			}
		}
		#endregion


		#region IGardatraEventBroker Members
		/// <summary>
		/// Shared by RegisterEvent, UnregisterEvent, LoadEventStates and TimerElapsed's service
		/// check. Each firing does its own work in a separate unit of work.
		/// </summary>
		static GardatraUnitOfWork unitOfWork = null;


		

		#region Subscribers Logic
		private static List<INotificationSubscriber> _Subscribers = new List<INotificationSubscriber>();
		public event EventHandler<EventExecutionEventArgs> OnEventExecuted
		{
			add
			{
			}
			remove
			{
			}
		}

		public event EventHandler<EventArgs> OnSubscriberAdded;

		public event EventHandler<EventArgs> OnSubscriberRemoved;
		/// <summary>
		/// Creates or updates the EventState for this event ID and type, commits it, and sets a
		/// timer only when nextExecution is still in the future. A past time is stored but not
		/// scheduled until the next reload.
		/// </summary>
		public void RegisterEvent(EventType eventType, string eventID, DateTime nextExecution)
		{
			lock (ThisLock)
			{
			if (unitOfWork == null)
				unitOfWork =
					GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses);
			var eventState = unitOfWork.FindObject<EventState>(CriteriaOperator.Parse("[EventID]=? AND EventType=?", eventID, eventType));
			if (eventState == null)
			{
				eventState = new EventState(unitOfWork);
			}
			eventState.EventID = eventID;
			eventState.EventType = eventType;
			eventState.NextExecution = nextExecution;
			eventState.Save();
			unitOfWork.Save(eventState);
			unitOfWork.CommitChanges();
			if (nextExecution > DateTime.Now)
			{
				ProcessEventState(eventType, eventState.ID.ToString(), nextExecution);
			}
			}
		}



		/// <summary>
		/// A subscriber already in the list is ignored, so OnSubscriberAdded fires once per
		/// distinct subscriber.
		/// </summary>
		public void Subscribe(INotificationSubscriber subscriber)
		{
			if (!_Subscribers.Contains(subscriber))
			{
				_Subscribers.Add(subscriber);
				if (OnSubscriberAdded != null)
					OnSubscriberAdded.Invoke(this, new EventArgs());

			}
		}

		public List<INotificationSubscriber> Subscribers
		{
			get { return _Subscribers; }
		}

		public void UnSubScribe(INotificationSubscriber subsriber)
		{
			if (_Subscribers.Contains(subsriber))
			{
				_Subscribers.Remove(subsriber);
				if (OnSubscriberRemoved != null)
					OnSubscriberRemoved.Invoke(this, new EventArgs());
			}
		}


		/// <summary>
		/// Deletes the matching state row and disposes its timer. If no row matches, nothing
		/// happens.
		/// </summary>
		public void UnregisterEvent(EventType eventType, string eventID)
		{
			lock (ThisLock)
			{
			if (unitOfWork == null)
				unitOfWork =
					GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses);
			var eventState = unitOfWork.FindObject<EventState>(CriteriaOperator.Parse("[EventID]=? AND [EventType]=?", eventID, eventType));
			if (eventState != null)
			{
              eventState.Delete();
              unitOfWork.Delete(eventState);
			  unitOfWork.CommitChanges();
			  Timer timer;
			  if (EventTimers.TryGetValue(eventState.ID.ToString(), out timer))
			  {
			    timer.Dispose();
			  }
			}
			}
		}

		#endregion

		#endregion

		private static readonly Dictionary<string, Timer> EventTimers = new Dictionary<string, Timer>();

		private static TimeSpan DefaultRetryTime = new TimeSpan(0, 5, 0);
		private static readonly object ThisLock = new object();
		/// <summary>
		/// Used when committing the reset state fails. The {0} placeholder takes the EventState ID,
		/// and the statement sets that row's execution state directly in SQL.
		/// </summary>
		private static string RESETRUNNINGSTATESQL = "UPDATE NOTIFICATION_EVENTSTATE SET EXECUTIONSTATE=0 WHERE ID='{0}'";
		//Triggered when timer expires

		private static void TimerElapsed(object state)
		{
			// All work runs under ThisLock, and only when the workflow service is not active or
			// this process is the service context. A firing whose ID is no longer in EventTimers
			// is ignored. Otherwise its entry is removed, and a fresh unit of work, disposed in
			// finally, does the work.
			try
			{
				lock (ThisLock)
				{
					if (!WorkflowServiceInfo.ServiceIsActive(unitOfWork) || WorkflowServiceInfo.IsServiceContext())
					{
						var data = state as TimerData;
						Timer timer;
						if (data != null && EventTimers.TryGetValue(data.EventStateID, out timer))
						{
						  var eventUoW = GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses);
						  try
						  {
						    timer.Dispose();
						    EventTimers.Remove(data.EventStateID);
						    if (!String.IsNullOrEmpty(data.EventStateID))
						    {
						      switch (data.EventType)
						      {
						        case EventType.GardatraNotificationEvent:                                     
						          var eventState = eventUoW.GetObjectByKey <EventState>(new Guid(data.EventStateID));
						          if (eventState != null)
						          {
						            try
						            {
						              // If the state was deleted after the timer was set, Reload
						              // throws and the firing is dropped without rescheduling.
						              eventState.Reload();
						            }
						            catch (CannotLoadObjectsException)
						            {
						              break;
						            }
						            //Load The actual event object from the database
						            var @event = GetEventByGuid(eventUoW, new Guid(eventState.EventID));
						            if (@event != null && @event.IsActive)
						            {
						              try
						              {
						                @event.Reload();
						              }
						              catch (CannotLoadObjectsException)
						              {
						                break;
						              }
						              DateTime nextTime = eventState.NextExecution;
						              // Runs only if the state is NotRunning and its stored
						              // NextExecution is not later than the time this timer was
						              // set for. Otherwise the state was marked Running or
						              // rescheduled in the meantime.
						              if (eventState.ExecutionState == ExecutionState.NotRunning && nextTime <= data.ExecutionTime)
						              {
						                eventState.ExecutionState = ExecutionState.Running;
						                try
						                {
						                  // Running is committed before any subscriber is called.
						                  // If that commit fails, the event is not processed; it
						                  // is rescheduled for its next interval, or dropped if
						                  // there is none.
						                  eventUoW.CommitChanges();
						                }
						                catch (Exception ex)
						                {
						                  GardatraMain.Logger.Error("Error by set EvtState to Running", ex);
						                  nextTime = @event.GetNextExecution();
						                  if (nextTime == DateTime.MinValue)
						                    break;
						                  ProcessEventState(eventState.EventType, eventState.ID.ToString(), nextTime);
						                  break;
						                }
						                //Now get the next actual event execution time
						                if (Process(@event))
						                {
						                  nextTime = @event.GetNextExecution();
						                  // MinValue means no further run, so the state row is
						                  // deleted and no timer is set.
						                  if (nextTime == DateTime.MinValue)
						                  {
						                    eventState.Delete();
						                    try
						                    {
						                      eventUoW.CommitChanges();
						                    }
						                    catch (Exception ex)
						                    {
						                      GardatraMain.Logger.Error("Error by Delete EvtState", ex);
						                    }
						                    break;
						                  }
						                  eventState.NextExecution = nextTime;
						                  eventState.ExecutionState = ExecutionState.NotRunning;
						                  try
						                  {
						                    eventUoW.CommitChanges();
						                  }
						                  catch (Exception ex)
						                  {
						                    eventUoW.ExecuteSql(string.Format(RESETRUNNINGSTATESQL ,eventState.ID), 60);
						                    GardatraMain.Logger.Error("Error by set NextExcecutionTime for EvtState", ex);
						                  }
						                  ProcessEventState(eventState.EventType, eventState.ID.ToString(), nextTime);
						                  //now schedule for the next execution
						                  break;
						                }
						                // No subscriber handled the event, so the state is freed
						                // and retried after DefaultRetryTime. For example, a
						                // failure at 10:00 is retried at about 10:05.
						                eventState.ExecutionState = ExecutionState.NotRunning;
						                try
						                {
						                  eventUoW.CommitChanges();
						                }
						                catch (Exception)
						                {
						                  eventUoW.ExecuteSql(string.Format(RESETRUNNINGSTATESQL, eventState.ID.ToString()), 60);
						                }
						                ProcessEventState(eventState.EventType,eventState.ID.ToString(),DateTime.Now.Add(DefaultRetryTime));
						                break;
						              }
						              // Equal times here mean the state is still marked Running
						              // for this slot, so the slot is skipped and the next
						              // interval is used. Otherwise the timer is set for the
						              // state's stored NextExecution.
						              if (eventState.NextExecution == data.ExecutionTime)
						              {
						                nextTime = @event.GetNextExecution();
						                if (nextTime == DateTime.MinValue)
						                  break;
						              }
						              ProcessEventState(eventState.EventType, eventState.ID.ToString(), nextTime);
						            }
						            break;
						          }
						          break;
						        case EventType.Unknown:
						          // Firings of type Unknown pass the TimerData itself to the
						          // subscribers and never touch an EventState.
						          Process(data);
						          break;
						      }
						    }
						  }
						  finally
						  {
						    if (eventUoW != null)
						      eventUoW.Dispose();
						  }
						}
					}
				}
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error(ex);
			}

		}

		/// <summary>
		/// Returns null when no event has that key or when its row can no longer be reloaded.
		/// </summary>
		private static GardatraNotificationEvent GetEventByGuid(GardatraUnitOfWork unitOfWork, Guid evtGuid)
		{
			var notificationEvent = (GardatraNotificationEvent)unitOfWork.GetObjectByKey(typeof(GardatraNotificationEvent), evtGuid);
			if (notificationEvent != null)
			{
				try
				{
					notificationEvent.Reload();
				}
				catch (CannotLoadObjectsException)
				{
					return null;
				}
			}
			return notificationEvent;
		}

		/// <summary>
		/// Subscribers are asked in list order, and the first one to return true ends the loop. The
		/// result is false when there are no subscribers, when all of them return false, or when
		/// any of them throws.
		/// </summary>
		private static bool Process(object data)
		{
			try
			{
				bool success = false;
				foreach (INotificationSubscriber subs in _Subscribers)
				{
					success = subs.ProcessEventData(data);
					if (success)
						break;
				}
				return success;
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error Processing NotificationEvent", ex);
				return false;
			}
		}

        private bool _addressesUowOpened;

        /// <summary>
        /// Replaces the shared unit of work and loads every EventState. Timers are set only for
        /// states whose event exists and is active, and overdue states fire at once through
        /// ProcessEventState.
        /// </summary>
        public void LoadEventStates()
        {
            lock (ThisLock)
            {
                StopTimers();
                unitOfWork =
                    GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses);
                var states = new XPCollection<EventState>(unitOfWork);
                states.Load();
                states.ToList().ForEach(notificationEventState =>
                {
                    var notificationEvent = GetEventByGuid(unitOfWork, new Guid(notificationEventState.EventID));
                    if (notificationEvent != null && notificationEvent.IsActive)
                    {
                        ProcessEventState(notificationEventState.EventType, notificationEventState.ID.ToString(),
                            notificationEventState.NextExecution);
                    }
                });

            }
        }
    }

    /// <summary>
    /// Carries a timer's state. ExecutionTime is the time the timer was set for, and TimerElapsed
    /// compares it with the state's stored NextExecution to spot stale firings.
    /// </summary>
    class TimerData
    {
        public EventType EventType { get; private set; }
        public string EventStateID { get; private set; }
        /// <summary>
        /// Time when the event is supposed to be executed
        /// </summary>
        public DateTime ExecutionTime { get; set; }

        public TimerData(EventType type, string eventStateID)
        {
            EventType = type;
            EventStateID = eventStateID;
        }

    }
    public class EventExecutionEventArgs : EventArgs
    {
        public EventExecutionEventArgs(object eventData)
        {
            Data = eventData; 
        }

        public object Data { get; set; }
    }
}
