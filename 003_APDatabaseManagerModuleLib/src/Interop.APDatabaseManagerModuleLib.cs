/*
 * Bridges COM connection-point events to .NET delegates for two event interfaces. Each sink helper
 * implements an event interface and forwards each incoming call to one stored delegate, and does
 * nothing when that delegate is null. The event provider finds the connection point lazily on the
 * first subscription. It advises one new sink helper per subscribed handler and keeps every
 * helper, with its cookie, in a list. Removing a handler unadvises its helper, and removing the
 * last helper releases the connection point, so the next subscription starts over from Init; all
 * add and remove calls lock on the provider instance.
 */
namespace APDatabaseManagerModuleLib {
    using Microsoft.Win32;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Reflection;


    /// <summary>
    /// ClassInterfaceType.None stops an automatic class interface from being generated, so COM
    /// callers reach this object only through the event interface it implements; FHidden keeps the
    /// type out of type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IAPDatabaseManagerEvents_SinkHelper : _IAPDatabaseManagerEvents {
        /// <summary>
        /// Each delegate field holds the handler given to the provider's matching add method, and
        /// that method sets only one field on a new helper, so a helper reacts to a single event
        /// and ignores the rest.
        /// </summary>
        public _IAPDatabaseManagerEvents_SortOrderChangedEventHandler m_SortOrderChangedDelegate;

        public _IAPDatabaseManagerEvents_UpdateViewEventHandler m_UpdateViewDelegate;

        public _IAPDatabaseManagerEvents_CurrentRecordChangedEventHandler m_CurrentRecordChangedDelegate;

        public _IAPDatabaseManagerEvents_CurrentRecordChangingEventHandler m_CurrentRecordChangingDelegate;

        public _IAPDatabaseManagerEvents_DatabaseOpenedEventHandler m_DatabaseOpenedDelegate;

        public _IAPDatabaseManagerEvents_DatabaseClosedEventHandler m_DatabaseClosedDelegate;

        public _IAPDatabaseManagerEvents_ProcessQBESingleRecordEventHandler m_ProcessQBESingleRecordDelegate;

        public _IAPDatabaseManagerEvents_DatabaseClosingEventHandler m_DatabaseClosingDelegate;

        public _IAPDatabaseManagerEvents_ScopeChangedEventHandler m_ScopeChangedDelegate;

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper; remove passes it to Unadvise
        /// to detach exactly this helper. It stays zero until the provider assigns it right after
        /// Advise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The arguments are handed to the handler unchanged; with no handler set, the event is
        /// dropped.
        /// </summary>
        public void SortOrderChanged(int index, string name, bool value) {
            if ((this.m_SortOrderChangedDelegate != null)) {
                this.m_SortOrderChangedDelegate(index, name, value);
                return;
            }
        }

        public void UpdateView(int reason, int data) {
            if ((this.m_UpdateViewDelegate != null)) {
                this.m_UpdateViewDelegate(reason, data);
                return;
            }
        }

        public void CurrentRecordChanged(int oldRecord, int newRecord) {
            if ((this.m_CurrentRecordChangedDelegate != null)) {
                this.m_CurrentRecordChangedDelegate(oldRecord, newRecord);
                return;
            }
        }

        /// <summary>
        /// The out cancel flag is passed on to the handler, which must assign it. With no handler
        /// attached, cancel is false.
        /// </summary>
        public void CurrentRecordChanging(int oldRecord, int newRecord, out bool cancel) {
            if ((this.m_CurrentRecordChangingDelegate != null)) {
                // Whatever the handler assigns to cancel is what the event source reads back
                // through this out parameter.
                this.m_CurrentRecordChangingDelegate(oldRecord, newRecord, out cancel);
                return;
            }
            cancel = false;
        }

        public void DatabaseOpened() {
            if ((this.m_DatabaseOpenedDelegate != null)) {
                this.m_DatabaseOpenedDelegate();
                return;
            }
        }

        public void DatabaseClosed() {
            if ((this.m_DatabaseClosedDelegate != null)) {
                this.m_DatabaseClosedDelegate();
                return;
            }
        }

        /// <summary>
        /// Same rule as CurrentRecordChanging: a handler must assign result, and without one
        /// result is false.
        /// </summary>
        public void ProcessQBESingleRecord(object record, out bool result) {
            if ((this.m_ProcessQBESingleRecordDelegate != null)) {
                // The handler's assignment to result travels back to the caller through the out
                // parameter.
                this.m_ProcessQBESingleRecordDelegate(record, out result);
                return;
            }
            result = false;
        }

        public void DatabaseClosing() {
            if ((this.m_DatabaseClosingDelegate != null)) {
                this.m_DatabaseClosingDelegate();
                return;
            }
        }

        public void ScopeChanged(int scope) {
            if ((this.m_ScopeChangedDelegate != null)) {
                this.m_ScopeChangedDelegate(scope);
                return;
            }
        }

        // Constructor.
        internal _IAPDatabaseManagerEvents_SinkHelper() {
            // Starts with no cookie and no handlers; the provider sets the cookie after Advise and
            // then fills one delegate field.
            this.m_dwCookie = 0;
            this.m_SortOrderChangedDelegate = null;
            this.m_UpdateViewDelegate = null;
            this.m_CurrentRecordChangedDelegate = null;
            this.m_CurrentRecordChangingDelegate = null;
            this.m_DatabaseOpenedDelegate = null;
            this.m_DatabaseClosedDelegate = null;
            this.m_ProcessQBESingleRecordDelegate = null;
            this.m_DatabaseClosingDelegate = null;
            this.m_ScopeChangedDelegate = null;
        }
    }


    internal sealed partial class _IAPDatabaseManagerEvents_EventProvider : _IAPDatabaseManagerEvents_Event, IDisposable {

        // IConnectionPointContainer.
        private WeakReference m_wkConnectionPointContainer;

        // Sink helpers, one per subscribed handler.
        private ArrayList m_aEventSinkHelpers;

        // IConnectionPoint that the coclass advises on.
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface on the container and creates an
        /// empty helper list. Each add method calls it when m_ConnectionPoint is null, which is the
        /// state both after construction and after the last handler has been removed. If the weakly
        /// held container has been collected, Target is null and the call throws
        /// NullReferenceException. If FindConnectionPoint fails, it throws before either field is
        /// set, so the next add tries again.
        /// </summary>
        private void Init() {
            // Find the IConnectionPoint in question.
            IConnectionPoint connectionPoint = null;
            // Interface ID of the event interface whose connection point is requested; the sink
            // helpers implement that interface.
            Guid eventId = new Guid(new byte[] { 12, 192, 186, 189, 240, 6, 122, 73, 163, 89, 240, 32, 18, 47, 75, 200 });

            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventId, out connectionPoint);
            // The connection point is stored before the list is created; both are non-null
            // together from here until the last removal resets them.
            this.m_ConnectionPoint = connectionPoint;
            // A fresh list replaces the earlier one, which is already null after the last removal.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler in four steps: it makes sure the connection point exists, advises
        /// a new sink helper, stores the returned cookie and the handler on that helper, and then
        /// records the helper so that remove can find it. Adding the same handler twice creates two
        /// helpers and two advisements, so the handler runs twice per event until it has been
        /// removed twice.
        /// </summary>
        public void add_SortOrderChanged(_IAPDatabaseManagerEvents_SortOrderChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                // Advise runs before the handler is stored. If Advise throws, nothing is added to
                // the list. If the source calls the helper before the delegate is set below, that
                // call is dropped.
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                // Combining with the still-null field yields handler itself.
                sinkHelper.m_SortOrderChangedDelegate = ((_IAPDatabaseManagerEvents_SortOrderChangedEventHandler)(System.Delegate.Combine(sinkHelper.m_SortOrderChangedDelegate, handler)));
                // Adding to the list last means only helpers that were advised successfully can
                // later be found and unadvised.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes by finding the first helper whose SortOrderChanged delegate equals handler,
        /// meaning the same target and method, then drops it from the list and unadvises it with
        /// its cookie. Helpers made for other events have this field null and are skipped. A
        /// handler that was never added, or a call made after teardown has set the list to null,
        /// does nothing.
        /// </summary>
        public void remove_SortOrderChanged(_IAPDatabaseManagerEvents_SortOrderChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // count is the size before removal; keeping it is sound because the loop
                    // breaks right after RemoveAt.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_SortOrderChangedDelegate != null)
                                    && sinkHelper.m_SortOrderChangedDelegate.Equals(handler)) == true)) {
                            // The helper leaves the list before Unadvise, so it stays out of the
                            // list even if Unadvise throws.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count of 1 means the removed helper was the last one for any
                            // event, so the connection point is released and both fields are
                            // reset. Example: with two helpers, the first removal sees count 2 and
                            // keeps the connection; the second sees count 1 and tears it down, so
                            // the next add calls Init again.
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only one helper is removed per call, even when several hold equal
                            // handlers.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_SortOrderChanged, with the handler stored in m_UpdateViewDelegate.
        /// </summary>
        public void add_UpdateView(_IAPDatabaseManagerEvents_UpdateViewEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                sinkHelper.m_UpdateViewDelegate = ((_IAPDatabaseManagerEvents_UpdateViewEventHandler)(System.Delegate.Combine(sinkHelper.m_UpdateViewDelegate, handler)));
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_SortOrderChanged, matching on m_UpdateViewDelegate.
        /// </summary>
        public void remove_UpdateView(_IAPDatabaseManagerEvents_UpdateViewEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_UpdateViewDelegate != null)
                                    && sinkHelper.m_UpdateViewDelegate.Equals(handler)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_SortOrderChanged, with the handler stored in
        /// m_CurrentRecordChangedDelegate.
        /// </summary>
        public void add_CurrentRecordChanged(_IAPDatabaseManagerEvents_CurrentRecordChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                sinkHelper.m_CurrentRecordChangedDelegate = ((_IAPDatabaseManagerEvents_CurrentRecordChangedEventHandler)(System.Delegate.Combine(sinkHelper.m_CurrentRecordChangedDelegate, handler)));
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_SortOrderChanged, matching on
        /// m_CurrentRecordChangedDelegate.
        /// </summary>
        public void remove_CurrentRecordChanged(_IAPDatabaseManagerEvents_CurrentRecordChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_CurrentRecordChangedDelegate != null)
                                    && sinkHelper.m_CurrentRecordChangedDelegate.Equals(handler)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_SortOrderChanged. The handler is stored in
        /// m_CurrentRecordChangingDelegate, and through it the handler supplies the cancel value
        /// returned to the source.
        /// </summary>
        public void add_CurrentRecordChanging(_IAPDatabaseManagerEvents_CurrentRecordChangingEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                sinkHelper.m_CurrentRecordChangingDelegate = ((_IAPDatabaseManagerEvents_CurrentRecordChangingEventHandler)(System.Delegate.Combine(sinkHelper.m_CurrentRecordChangingDelegate, handler)));
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_SortOrderChanged, matching on
        /// m_CurrentRecordChangingDelegate. Once it has been removed, the source gets cancel as
        /// false from any helpers left over.
        /// </summary>
        public void remove_CurrentRecordChanging(_IAPDatabaseManagerEvents_CurrentRecordChangingEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_CurrentRecordChangingDelegate != null)
                                    && sinkHelper.m_CurrentRecordChangingDelegate.Equals(handler)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_SortOrderChanged, with the handler stored in m_DatabaseOpenedDelegate.
        /// </summary>
        public void add_DatabaseOpened(_IAPDatabaseManagerEvents_DatabaseOpenedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                sinkHelper.m_DatabaseOpenedDelegate = ((_IAPDatabaseManagerEvents_DatabaseOpenedEventHandler)(System.Delegate.Combine(sinkHelper.m_DatabaseOpenedDelegate, handler)));
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_SortOrderChanged, matching on
        /// m_DatabaseOpenedDelegate.
        /// </summary>
        public void remove_DatabaseOpened(_IAPDatabaseManagerEvents_DatabaseOpenedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_DatabaseOpenedDelegate != null)
                                    && sinkHelper.m_DatabaseOpenedDelegate.Equals(handler)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_SortOrderChanged, with the handler stored in m_DatabaseClosedDelegate.
        /// </summary>
        public void add_DatabaseClosed(_IAPDatabaseManagerEvents_DatabaseClosedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                sinkHelper.m_DatabaseClosedDelegate = ((_IAPDatabaseManagerEvents_DatabaseClosedEventHandler)(System.Delegate.Combine(sinkHelper.m_DatabaseClosedDelegate, handler)));
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_SortOrderChanged, matching on
        /// m_DatabaseClosedDelegate.
        /// </summary>
        public void remove_DatabaseClosed(_IAPDatabaseManagerEvents_DatabaseClosedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_DatabaseClosedDelegate != null)
                                    && sinkHelper.m_DatabaseClosedDelegate.Equals(handler)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_SortOrderChanged. The handler is stored in
        /// m_ProcessQBESingleRecordDelegate and sets the result value returned to the source.
        /// </summary>
        public void add_ProcessQBESingleRecord(_IAPDatabaseManagerEvents_ProcessQBESingleRecordEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                sinkHelper.m_ProcessQBESingleRecordDelegate = ((_IAPDatabaseManagerEvents_ProcessQBESingleRecordEventHandler)(System.Delegate.Combine(sinkHelper.m_ProcessQBESingleRecordDelegate, handler)));
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_SortOrderChanged, matching on
        /// m_ProcessQBESingleRecordDelegate.
        /// </summary>
        public void remove_ProcessQBESingleRecord(_IAPDatabaseManagerEvents_ProcessQBESingleRecordEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_ProcessQBESingleRecordDelegate != null)
                                    && sinkHelper.m_ProcessQBESingleRecordDelegate.Equals(handler)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_SortOrderChanged, with the handler stored in
        /// m_DatabaseClosingDelegate.
        /// </summary>
        public void add_DatabaseClosing(_IAPDatabaseManagerEvents_DatabaseClosingEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                sinkHelper.m_DatabaseClosingDelegate = ((_IAPDatabaseManagerEvents_DatabaseClosingEventHandler)(System.Delegate.Combine(sinkHelper.m_DatabaseClosingDelegate, handler)));
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_SortOrderChanged, matching on
        /// m_DatabaseClosingDelegate.
        /// </summary>
        public void remove_DatabaseClosing(_IAPDatabaseManagerEvents_DatabaseClosingEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_DatabaseClosingDelegate != null)
                                    && sinkHelper.m_DatabaseClosingDelegate.Equals(handler)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_SortOrderChanged, with the handler stored in m_ScopeChangedDelegate.
        /// </summary>
        public void add_ScopeChanged(_IAPDatabaseManagerEvents_ScopeChangedEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAPDatabaseManagerEvents_SinkHelper sinkHelper = new _IAPDatabaseManagerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = ((int)(dwCookie));
                sinkHelper.m_ScopeChangedDelegate = ((_IAPDatabaseManagerEvents_ScopeChangedEventHandler)(System.Delegate.Combine(sinkHelper.m_ScopeChangedDelegate, handler)));
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_SortOrderChanged, matching on m_ScopeChangedDelegate.
        /// As in every remove method, removing the last helper of any kind releases the shared
        /// connection point.
        /// </summary>
        public void remove_ScopeChanged(_IAPDatabaseManagerEvents_ScopeChangedEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IAPDatabaseManagerEvents_SinkHelper sinkHelper = ((_IAPDatabaseManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_ScopeChangedDelegate != null)
                                    && sinkHelper.m_ScopeChangedDelegate.Equals(handler)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the container is recorded here; the connection point is not looked up until the
        /// first add.
        /// </summary>
        public _IAPDatabaseManagerEvents_EventProvider(object container) {
            // The container is held weakly, so the provider does not keep the COM object alive.
            // The cast throws InvalidCastException right away if container does not implement
            // IConnectionPointContainer.
            this.m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// Calls the Finalize method found by reflection directly, then suppresses finalization.
        /// Cleanup therefore runs now, and the garbage collector does not run it a second time.
        /// </summary>
        public void Dispose() {
            // Invoke with a null argument array matches the parameterless Finalize signature.
            this.GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// As with the other sink helper, COM callers see only the event interface, and the type is
    /// hidden from type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ISingleRecordEvents_SinkHelper : _ISingleRecordEvents {
        /// <summary>
        /// Each field holds the handler for one event of this interface; while a field is null, the
        /// matching method returns without doing anything.
        /// </summary>
        public _ISingleRecordEvents_OnValueChangingEventHandler m_OnValueChangingDelegate;

        public _ISingleRecordEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public _ISingleRecordEvents_OnDataLoadingEventHandler m_OnDataLoadingDelegate;

        public _ISingleRecordEvents_OnDataLoadedEventHandler m_OnDataLoadedDelegate;

        public _ISingleRecordEvents_OnDataSavingEventHandler m_OnDataSavingDelegate;

        public _ISingleRecordEvents_OnDataSavedEventHandler m_OnDataSavedDelegate;

        public _ISingleRecordEvents_OnRequeryDataEventHandler m_OnRequeryDataDelegate;

        public _ISingleRecordEvents_OnRecordInsertedEventHandler m_OnRecordInsertedDelegate;

        /// <summary>
        /// Advise cookie identifying this helper's subscription, used to unadvise it; zero until
        /// assigned.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// There is no out parameter, so a handler has no way to send a value back to the source
        /// through this call.
        /// </summary>
        public void OnValueChanging(object record, string fieldName, object oldValue, object newValue) {
            if ((this.m_OnValueChangingDelegate != null)) {
                this.m_OnValueChangingDelegate(record, fieldName, oldValue, newValue);
                return;
            }
        }

        /// <summary>
        /// The record, field name and new value pass through to the handler unchanged.
        /// </summary>
        public void OnValueChanged(object record, string fieldName, object value) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(record, fieldName, value);
                return;
            }
        }

        public void OnDataLoading(object record) {
            if ((this.m_OnDataLoadingDelegate != null)) {
                this.m_OnDataLoadingDelegate(record);
                return;
            }
        }

        public void OnDataLoaded(object record) {
            if ((this.m_OnDataLoadedDelegate != null)) {
                this.m_OnDataLoadedDelegate(record);
                return;
            }
        }

        /// <summary>
        /// flags is passed through unchanged; the same holds for OnDataSaved below.
        /// </summary>
        public void OnDataSaving(object record, APSingleRecordUpdateFlags flags) {
            if ((this.m_OnDataSavingDelegate != null)) {
                this.m_OnDataSavingDelegate(record, flags);
                return;
            }
        }

        public void OnDataSaved(object record, APSingleRecordUpdateFlags flags) {
            if ((this.m_OnDataSavedDelegate != null)) {
                this.m_OnDataSavedDelegate(record, flags);
                return;
            }
        }

        /// <summary>
        /// reason is passed through as a raw int, without interpretation here.
        /// </summary>
        public void OnRequeryData(object record, int reason) {
            if ((this.m_OnRequeryDataDelegate != null)) {
                this.m_OnRequeryDataDelegate(record, reason);
                return;
            }
        }

        public void OnRecordInserted(object record) {
            if ((this.m_OnRecordInsertedDelegate != null)) {
                this.m_OnRecordInsertedDelegate(record);
                return;
            }
        }

        // Constructor.
        internal _ISingleRecordEvents_SinkHelper() {
            // Starts with no cookie and no handlers, so every event is dropped until a delegate
            // field is assigned.
            this.m_dwCookie = 0;
            this.m_OnValueChangingDelegate = null;
            this.m_OnValueChangedDelegate = null;
            this.m_OnDataLoadingDelegate = null;
            this.m_OnDataLoadedDelegate = null;
            this.m_OnDataSavingDelegate = null;
            this.m_OnDataSavedDelegate = null;
            this.m_OnRequeryDataDelegate = null;
            this.m_OnRecordInsertedDelegate = null;
        }
    }
}
