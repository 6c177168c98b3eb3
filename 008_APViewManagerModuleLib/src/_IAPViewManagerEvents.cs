/*
 * Connects .NET event handlers to a COM object's dispatch event source through the standard
 * connection point mechanism. The event provider finds the container's connection point lazily on
 * the first add. For every handler added it advises a new sink helper, which forwards calls from
 * COM to that single delegate. Removing a handler unadvises its helper, and removing the last one
 * releases the connection point so the next add starts over. All add, remove and release work
 * locks on the provider instance, and Dispose or the finalizer unadvises whatever is still
 * attached.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace APViewManagerModuleLib
{
	/// <summary>
	/// Dispatch-only outgoing interface. The COM source calls its members by the DispIds 1 to 5
	/// rather than by vtable order, so changing the ids breaks delivery. OnIdle is the only member
	/// that returns data to the source, through its out flag.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("11DDC00C-29EB-4375-9095-F1DE5B6317B7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IAPViewManagerEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SetStatusBarText([In] [MarshalAs(UnmanagedType.BStr)] string bstrText);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void SplitterMoved();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void TabChanged([ComAliasName("stdole.OLE_HANDLE")] int Handle);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void OnIdle([In] int Count, out bool pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void TableChanged([ComAliasName("stdole.OLE_HANDLE")] int Handle);
	}

	/// <summary>
	/// The provider creates one helper per subscribed handler and sets only one of its delegate
	/// fields. Each incoming call therefore reaches that one delegate, and calls for the other
	/// events are ignored.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IAPViewManagerEvents_SinkHelper : _IAPViewManagerEvents
	{
		/// <summary>
		/// Cookie returned by Advise for this helper. Unadvise needs it to detach exactly this
		/// helper and no other.
		/// </summary>
		public int m_dwCookie;
		public _IAPViewManagerEvents_SetStatusBarTextEventHandler m_SetStatusBarTextDelegate;
		public _IAPViewManagerEvents_SplitterMovedEventHandler m_SplitterMovedDelegate;
		public _IAPViewManagerEvents_TabChangedEventHandler m_TabChangedDelegate;
		public _IAPViewManagerEvents_OnIdleEventHandler m_OnIdleDelegate;
		public _IAPViewManagerEvents_TableChangedEventHandler m_TableChangedDelegate;

		public void SetStatusBarText(string a)
		{
			if (m_SetStatusBarTextDelegate != null)
			m_SetStatusBarTextDelegate(a);
		}

		public void SplitterMoved()
		{
			if (m_SplitterMovedDelegate != null)
			m_SplitterMovedDelegate();
		}

		public void TabChanged(int a)
		{
			if (m_TabChangedDelegate != null)
			m_TabChangedDelegate(a);
		}

		/// <summary>
		/// The out flag must be assigned on every path. When no OnIdle handler is attached, the
		/// source gets false.
		/// </summary>
		public void OnIdle(int a, out bool b)
		{
			if (m_OnIdleDelegate != null)
			m_OnIdleDelegate(a, out b);
			else
			b = false;
		}

		public void TableChanged(int a)
		{
			if (m_TableChangedDelegate != null)
			m_TableChangedDelegate(a);
		}

		/// <summary>
		/// Only code in this assembly can create helpers. Every field starts unset and is filled by
		/// the provider right after Advise succeeds.
		/// </summary>
		internal _IAPViewManagerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_SetStatusBarTextDelegate = null;
			m_SplitterMovedDelegate = null;
			m_TabChangedDelegate = null;
			m_OnIdleDelegate = null;
			m_TableChangedDelegate = null;
		}
	}

	/// <summary>
	/// Maps .NET add and remove accessors onto Advise and Unadvise calls for one container.
	/// </summary>
	sealed class _IAPViewManagerEvents_EventProvider : IDisposable
	{
		/// <summary>
		/// Held weakly so the provider does not keep the COM container alive by itself.
		/// </summary>
		WeakReference m_wkConnectionPointContainer;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Holds the helpers in the order they were advised. It is null until Init runs and again
		/// after the last handler is removed.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Runs only from the add methods, under the lock, and only when no connection point is
		/// held. It also starts a fresh helper list, so the list and the connection point are
		/// always set or cleared together.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
			// Identifies the outgoing interface whose connection point is requested from the
			// container.
			Guid tmp2 = new Guid(new byte[] { 12, 192, 221, 17, 235, 41, 117, 67, 144, 149, 241, 222, 91, 99, 23, 183 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmp2, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each add makes a separate subscription, even for a handler that is already attached.
		/// Adding the same handler twice gives two helpers with two cookies, and the handler runs
		/// twice per event.
		/// </summary>
		public void add_SetStatusBarText(_IAPViewManagerEvents_SetStatusBarTextEventHandler eventHandler)
		{
			_IAPViewManagerEvents_SinkHelper eventSinkHelper;
			int cookie;
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_ConnectionPoint == null)
				Init();
				eventSinkHelper = new _IAPViewManagerEvents_SinkHelper();
				cookie = 0;
				// Advise runs before the delegate is stored. An event that arrives in between
				// reaches a helper with a null delegate and is dropped. If Advise throws, the
				// helper is never added to the list.
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_SetStatusBarTextDelegate = eventHandler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		/// <summary>
		/// Removes only the first helper whose delegate of this kind equals the handler, meaning
		/// the same target and method. A handler added twice needs two removes, and an unknown
		/// handler changes nothing.
		/// </summary>
		public void remove_SetStatusBarText(_IAPViewManagerEvents_SetStatusBarTextEventHandler eventHandler)
		{
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var helper = (_IAPViewManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_SetStatusBarTextDelegate == null) continue;
						if ((helper.m_SetStatusBarTextDelegate.Equals(eventHandler)) == false) continue;
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// count is the list size before the removal. With count 3, two helpers
						// remain and the connection stays open. With count 1, the connection point
						// is released and both fields are cleared, so the next add calls Init
						// again.
						if (count > 1) break;
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
						break;
					}
				}
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		/// <summary>
		/// Same subscription steps as add_SetStatusBarText, storing the delegate in the
		/// SplitterMoved slot.
		/// </summary>
		public void add_SplitterMoved(_IAPViewManagerEvents_SplitterMovedEventHandler eventHandler)
		{
			_IAPViewManagerEvents_SinkHelper eventSinkHelper;
			int cookie;
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_ConnectionPoint == null)
				Init();
				eventSinkHelper = new _IAPViewManagerEvents_SinkHelper();
				cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_SplitterMovedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		public void remove_SplitterMoved(_IAPViewManagerEvents_SplitterMovedEventHandler eventHandler)
		{
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var helper = (_IAPViewManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_SplitterMovedDelegate == null) continue;
						if ((helper.m_SplitterMovedDelegate.Equals(eventHandler)) == false) continue;
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (count > 1) break;
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
						break;
					}
				}
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		/// <summary>
		/// The TabChanged handler receives the handle value exactly as the source sends it.
		/// </summary>
		public void add_TabChanged(_IAPViewManagerEvents_TabChangedEventHandler eventHandler)
		{
			_IAPViewManagerEvents_SinkHelper eventSinkHelper;
			int cookie;
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_ConnectionPoint == null)
				Init();
				eventSinkHelper = new _IAPViewManagerEvents_SinkHelper();
				cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_TabChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		public void remove_TabChanged(_IAPViewManagerEvents_TabChangedEventHandler eventHandler)
		{
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var helper = (_IAPViewManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_TabChangedDelegate == null) continue;
						if ((helper.m_TabChangedDelegate.Equals(eventHandler)) == false) continue;
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (count > 1) break;
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
						break;
					}
				}
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		/// <summary>
		/// Whatever the OnIdle handler writes to its out flag goes back to the COM source through
		/// the helper.
		/// </summary>
		public void add_OnIdle(_IAPViewManagerEvents_OnIdleEventHandler eventHandler)
		{
			_IAPViewManagerEvents_SinkHelper eventSinkHelper;
			int cookie;
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_ConnectionPoint == null)
				Init();
				eventSinkHelper = new _IAPViewManagerEvents_SinkHelper();
				cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_OnIdleDelegate = eventHandler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		public void remove_OnIdle(_IAPViewManagerEvents_OnIdleEventHandler eventHandler)
		{
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var helper = (_IAPViewManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_OnIdleDelegate == null) continue;
						if ((helper.m_OnIdleDelegate.Equals(eventHandler)) == false) continue;
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (count > 1) break;
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
						break;
					}
				}
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		/// <summary>
		/// Same subscription steps as the other add methods, using the TableChanged slot.
		/// </summary>
		public void add_TableChanged(_IAPViewManagerEvents_TableChangedEventHandler eventHandler)
		{
			_IAPViewManagerEvents_SinkHelper eventSinkHelper;
			int cookie;
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_ConnectionPoint == null)
				Init();
				eventSinkHelper = new _IAPViewManagerEvents_SinkHelper();
				cookie = 0;
				m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
				eventSinkHelper.m_dwCookie = cookie;
				eventSinkHelper.m_TableChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		public void remove_TableChanged(_IAPViewManagerEvents_TableChangedEventHandler eventHandler)
		{
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var helper = (_IAPViewManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_TableChangedDelegate == null) continue;
						if ((helper.m_TableChangedDelegate.Equals(eventHandler)) == false) continue;
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (count > 1) break;
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
						break;
					}
				}
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		/// <summary>
		/// The container is cast at once, so an object that does not implement
		/// IConnectionPointContainer fails here. Nothing is connected until the first add.
		/// </summary>
		public _IAPViewManagerEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
		}

		/// <summary>
		/// Runs only when Dispose was not called, and detaches any sinks still advised.
		/// </summary>
		~_IAPViewManagerEvents_EventProvider()
		{
			ReleaseEventSinks();
		}

		/// <summary>
		/// Unadvises every helper still in the list, then releases the connection point. Any
		/// exception is caught and discarded, so a finalizer or Dispose call never throws from
		/// here. The fields are left as they are.
		/// </summary>
		void ReleaseEventSinks()
		{
			object tmp = this;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(tmp, ref lockTaken);
				// A null connection point means nothing was added, or the last handler was already
				// removed, so there is nothing to detach.
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var helper = (_IAPViewManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (lockTaken) Monitor.Exit(tmp);
			}
		}

		/// <summary>
		/// Suppresses finalization after the release so the finalizer does not repeat it.
		/// </summary>
		public void Dispose()
		{
			ReleaseEventSinks();
			GC.SuppressFinalize(this);
		}
	}
}
