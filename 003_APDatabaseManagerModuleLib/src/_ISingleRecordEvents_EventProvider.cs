/*
 * Connects .NET delegates to a COM object's connection point for one single-record event
 * interface, covering eight events. The constructor keeps only a weak reference to the container,
 * and the first add_ call runs Init, which looks up the connection point and creates the sink
 * list. Each add_ wraps one delegate in its own sink helper, advises it and keeps the returned
 * cookie. Each remove_ finds the first sink holding an equal delegate for that event and unadvises
 * it by cookie; removing the last sink releases the connection point and nulls both fields, so the
 * next add_ starts over. All add and remove calls lock on the instance and share one sink list and
 * one connection point.
 */
namespace APDatabaseManagerModuleLib
{
	using System;

	#region _ _ I S i n g l e R e c o r d E v e n t s _ E v e n t P r o v i d e r

	/// <summary>
	/// Class Event provider for _ISingleRecordEvents
	/// </summary>
	internal sealed partial class _ISingleRecordEvents_EventProvider : _ISingleRecordEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Weak, so this provider does not keep the COM container alive; it is read only in Init,
		/// when the connection point is looked up.
		/// </summary>
		System.WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// One entry per advised handler, across all eight events; null before the first add_ and
		/// again after the last sink is removed.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;
	
		/// <summary>
		/// Null means "not connected": every add_ checks it to decide whether Init must run first,
		/// and removing the last sink resets it to null.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		//--------------------------------------------------------------------------
		#region _ _ C o n n e c t P o i n t _ I n i t
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint = null;

			// Interface identifier passed to FindConnectionPoint to select the connection point of
			// this event interface on the container.
			System.Guid IID = new System.Guid(0xB0BC97CF, (ushort)0xE683, (ushort)0x40D1, 0x9A, 0x81, 0x5C, 0x22, 0xBF, 0x5D, 0x70, 0x33);
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target)
				.FindConnectionPoint(ref IID, out ConnectionPoint);

			// The list is created together with the connection point, so both fields are set or
			// both are null whenever no lock is held.
			m_ConnectionPoint = ConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		#endregion

		#region OnValueChanging
		//--------------------------------------------------------------------------
		#region _ _ O n V a l u e C h a n g i n g _ A d d
		// Adds a delegate to the list of Listeners for the Event

		public void add_OnValueChanging(_ISingleRecordEvents_OnValueChangingEventHandler d)
		{
			// Locking the instance serializes this add_ with every other add_ and remove_ on the
			// same provider, which share the list and connection point.
			lock(this)
			{
				// True on the first subscription and after the last sink was removed, so the
				// connection is re-established on demand.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A separate sink per handler means a separate COM connection and cookie per
				// handler, even when the same delegate is added twice.
				_ISingleRecordEvents_SinkHelper EventSink = new _ISingleRecordEvents_SinkHelper();
				int cookie = 0;
				// If Advise fails, the exception leaves before the sink is stored, so the list
				// only holds sinks that were advised.
				m_ConnectionPoint.Advise(EventSink, out cookie);
				// The cookie is the only key Unadvise accepts, so it must be kept on the sink for
				// the matching remove_.
				EventSink.m_dwCookie = cookie;
				// Only this event's delegate field is set on the new sink; the remove_ methods
				// compare this field alone.
				EventSink.m_OnValueChangingDelegate = d;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ O n V a l u e C h a n g i n g _ R e m o v e

		// Removes a delegate from the list of Listeners for the Event
		
		public void remove_OnValueChanging(_ISingleRecordEvents_OnValueChangingEventHandler d)
		{
			// Same lock as the add_ methods, so the list cannot change between the search and the
			// removal.
			lock(this)
			{
				int size;
				// Null when nothing was ever added or everything was removed; removing then does
				// nothing and raises no error.
				if (m_aEventSinkHelpers != null)
				{
					// Count taken before removal; it is both the loop bound and the test for "this
					// was the last sink".
					size = m_aEventSinkHelpers.Count;
					for(int i = 0; i < size; i ++)
					{
						_ISingleRecordEvents_SinkHelper EventSink = (_ISingleRecordEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matching uses Delegate.Equals, so an equal delegate built from the same
						// target and method removes the subscription; sinks for other events have
						// this field unset and are skipped.
						if ((EventSink.m_OnValueChangingDelegate != null)
							&& (EventSink.m_OnValueChangingDelegate.Equals(d)))
						{
							// Removing at i is safe because the loop breaks right after, so the
							// captured size is never used against the shorter list.
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise with the stored cookie detaches this one sink from the COM
							// object; other handlers stay connected.
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							// Example: with two sinks, size is 2, one remains and the connection
							// stays; removing that one later gives size 1, so the connection point
							// is released and the next add_ calls Init again.
							if (size <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first matching sink is removed, so a delegate added twice
							// needs two remove_ calls.
							break;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region OnValueChanged
		//--------------------------------------------------------------------------
		#region _ _ O n V a l u e C h a n g e d _ A d d
		// Adds a delegate to the list of Listeners for the Event

		public void add_OnValueChanged(_ISingleRecordEvents_OnValueChangedEventHandler d)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					// Runs again after an earlier remove_ emptied the list and released the
					// connection point.
					Init();
				}
				_ISingleRecordEvents_SinkHelper EventSink = new _ISingleRecordEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				// The sink carries only the OnValueChanged delegate; handlers for other events get
				// their own sinks.
				EventSink.m_OnValueChangedDelegate = d;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ O n V a l u e C h a n g e d _ R e m o v e

		// Removes a delegate from the list of Listeners for the Event
		
		public void remove_OnValueChanged(_ISingleRecordEvents_OnValueChangedEventHandler d)
		{
			lock(this)
			{
				int size;
				if (m_aEventSinkHelpers != null)
				{
					size = m_aEventSinkHelpers.Count;
					for(int i = 0; i < size; i ++)
					{
						_ISingleRecordEvents_SinkHelper EventSink = (_ISingleRecordEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Searches the shared list, so sinks advised for other events are passed
						// over by the null check.
						if ((EventSink.m_OnValueChangedDelegate != null)
							&& (EventSink.m_OnValueChangedDelegate.Equals(d)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							// The last-sink test counts sinks of all events, not only
							// OnValueChanged ones.
							if (size <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region OnDataLoading
		//--------------------------------------------------------------------------
		#region _ _ O n D a t a L o a d i n g _ A d d
		// Adds a delegate to the list of Listeners for the Event

		public void add_OnDataLoading(_ISingleRecordEvents_OnDataLoadingEventHandler d)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISingleRecordEvents_SinkHelper EventSink = new _ISingleRecordEvents_SinkHelper();
				int cookie = 0;
				// Same per-handler Advise as the other add_ methods; the cookie is unique to this
				// sink.
				m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				// Only m_OnDataLoadingDelegate is set, which is the field remove_OnDataLoading
				// matches on.
				EventSink.m_OnDataLoadingDelegate = d;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ O n D a t a L o a d i n g _ R e m o v e

		// Removes a delegate from the list of Listeners for the Event
		
		public void remove_OnDataLoading(_ISingleRecordEvents_OnDataLoadingEventHandler d)
		{
			lock(this)
			{
				int size;
				if (m_aEventSinkHelpers != null)
				{
					size = m_aEventSinkHelpers.Count;
					for(int i = 0; i < size; i ++)
					{
						_ISingleRecordEvents_SinkHelper EventSink = (_ISingleRecordEvents_SinkHelper)m_aEventSinkHelpers[i];
						// A delegate that was never added finds no match, and the method returns
						// without touching the connection.
						if ((EventSink.m_OnDataLoadingDelegate != null)
							&& (EventSink.m_OnDataLoadingDelegate.Equals(d)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (size <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region OnDataLoaded
		//--------------------------------------------------------------------------
		#region _ _ O n D a t a L o a d e d _ A d d
		// Adds a delegate to the list of Listeners for the Event

		public void add_OnDataLoaded(_ISingleRecordEvents_OnDataLoadedEventHandler d)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISingleRecordEvents_SinkHelper EventSink = new _ISingleRecordEvents_SinkHelper();
				int cookie = 0;
				// The sink is stored only after Advise returns, keeping the list in step with what
				// the COM object holds.
				m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_OnDataLoadedDelegate = d;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ O n D a t a L o a d e d _ R e m o v e

		// Removes a delegate from the list of Listeners for the Event
		
		public void remove_OnDataLoaded(_ISingleRecordEvents_OnDataLoadedEventHandler d)
		{
			lock(this)
			{
				int size;
				if (m_aEventSinkHelpers != null)
				{
					size = m_aEventSinkHelpers.Count;
					for(int i = 0; i < size; i ++)
					{
						_ISingleRecordEvents_SinkHelper EventSink = (_ISingleRecordEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((EventSink.m_OnDataLoadedDelegate != null)
							&& (EventSink.m_OnDataLoadedDelegate.Equals(d)))
						{
							// List removal comes before Unadvise; both happen under the lock, so
							// no add_ sees the half-updated state.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (size <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region OnDataSaving
		//--------------------------------------------------------------------------
		#region _ _ O n D a t a S a v i n g _ A d d
		// Adds a delegate to the list of Listeners for the Event

		public void add_OnDataSaving(_ISingleRecordEvents_OnDataSavingEventHandler d)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISingleRecordEvents_SinkHelper EventSink = new _ISingleRecordEvents_SinkHelper();
				int cookie = 0;
				// If Init ran just above, this is the first Advise on the freshly found connection
				// point.
				m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_OnDataSavingDelegate = d;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ O n D a t a S a v i n g _ R e m o v e

		// Removes a delegate from the list of Listeners for the Event
		
		public void remove_OnDataSaving(_ISingleRecordEvents_OnDataSavingEventHandler d)
		{
			lock(this)
			{
				int size;
				if (m_aEventSinkHelpers != null)
				{
					size = m_aEventSinkHelpers.Count;
					for(int i = 0; i < size; i ++)
					{
						_ISingleRecordEvents_SinkHelper EventSink = (_ISingleRecordEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((EventSink.m_OnDataSavingDelegate != null)
							&& (EventSink.m_OnDataSavingDelegate.Equals(d)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (size <= 1)
							{
								// ReleaseComObject drops this runtime wrapper's reference to the
								// connection point before the field is cleared.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region OnDataSaved
		//--------------------------------------------------------------------------
		#region _ _ O n D a t a S a v e d _ A d d
		// Adds a delegate to the list of Listeners for the Event

		public void add_OnDataSaved(_ISingleRecordEvents_OnDataSavedEventHandler d)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISingleRecordEvents_SinkHelper EventSink = new _ISingleRecordEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				EventSink.m_OnDataSavedDelegate = d;
				// A handler for OnDataSaved is tracked like the others, one sink and one cookie
				// each.
				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ O n D a t a S a v e d _ R e m o v e

		// Removes a delegate from the list of Listeners for the Event
		
		public void remove_OnDataSaved(_ISingleRecordEvents_OnDataSavedEventHandler d)
		{
			lock(this)
			{
				int size;
				if (m_aEventSinkHelpers != null)
				{
					size = m_aEventSinkHelpers.Count;
					for(int i = 0; i < size; i ++)
					{
						_ISingleRecordEvents_SinkHelper EventSink = (_ISingleRecordEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((EventSink.m_OnDataSavedDelegate != null)
							&& (EventSink.m_OnDataSavedDelegate.Equals(d)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (size <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region OnRequeryData
		//--------------------------------------------------------------------------
		#region _ _ O n R e q u e r y D a t a _ A d d
		// Adds a delegate to the list of Listeners for the Event

		public void add_OnRequeryData(_ISingleRecordEvents_OnRequeryDataEventHandler d)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISingleRecordEvents_SinkHelper EventSink = new _ISingleRecordEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				// The sink receives only the OnRequeryData delegate; other fields on it are not
				// assigned here.
				EventSink.m_OnRequeryDataDelegate = d;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ O n R e q u e r y D a t a _ R e m o v e

		// Removes a delegate from the list of Listeners for the Event
		
		public void remove_OnRequeryData(_ISingleRecordEvents_OnRequeryDataEventHandler d)
		{
			lock(this)
			{
				int size;
				if (m_aEventSinkHelpers != null)
				{
					size = m_aEventSinkHelpers.Count;
					for(int i = 0; i < size; i ++)
					{
						_ISingleRecordEvents_SinkHelper EventSink = (_ISingleRecordEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((EventSink.m_OnRequeryDataDelegate != null)
							&& (EventSink.m_OnRequeryDataDelegate.Equals(d)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (size <= 1)
							{
								// After the release both fields are null, and any later remove_
								// stops at the null check on the list.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region OnRecordInserted
		//--------------------------------------------------------------------------
		#region _ _ O n R e c o r d I n s e r t e d _ A d d
		// Adds a delegate to the list of Listeners for the Event

		public void add_OnRecordInserted(_ISingleRecordEvents_OnRecordInsertedEventHandler d)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISingleRecordEvents_SinkHelper EventSink = new _ISingleRecordEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EventSink, out cookie);
				EventSink.m_dwCookie = cookie;
				// Only m_OnRecordInsertedDelegate is set, so remove_OnRecordInserted can find this
				// sink.
				EventSink.m_OnRecordInsertedDelegate = d;
				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ O n R e c o r d I n s e r t e d _ R e m o v e

		// Removes a delegate from the list of Listeners for the Event
		
		public void remove_OnRecordInserted(_ISingleRecordEvents_OnRecordInsertedEventHandler d)
		{
			lock(this)
			{
				int size;
				if (m_aEventSinkHelpers != null)
				{
					size = m_aEventSinkHelpers.Count;
					for(int i = 0; i < size; i ++)
					{
						_ISingleRecordEvents_SinkHelper EventSink = (_ISingleRecordEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((EventSink.m_OnRecordInsertedDelegate != null)
							&& (EventSink.m_OnRecordInsertedDelegate.Equals(d)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (size <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Nulling the list alongside the connection point keeps the two
								// fields either both set or both null.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ E v e n t P r o v i d e r _ C T o r

		public _ISingleRecordEvents_EventProvider(object container)
		{
			// The cast fails at construction when the container does not implement
			// IConnectionPointContainer; the WeakReference does not track resurrection.
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
		}
		#endregion
		//--------------------------------------------------------------------------
		#region _ _ E v e n t P r o v i d e r _ D i s p o s e

		// Disposes the current instance
		
		public void Dispose()
		{
			// The finalizer's cleanup runs here and finalization is suppressed afterwards, so it
			// runs once, on the caller's thread, instead of later on the finalizer thread.
			Cleanup();
			GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion
}
