/*
 * Declares the managed side of a COM combo box component and the interfaces and enumerations that
 * go with it, so .NET code can call the component's methods and receive its selection-change
 * events. Events flow from the component through a connection point to a sink helper, which
 * forwards them to a .NET delegate. The event provider connects to that connection point on the
 * first handler added. It advises one new sink per handler and keeps the sinks in a list. It
 * unadvises them one at a time and releases the connection point once the last handler is gone.
 * Add and remove lock the provider, so they share the connection point and sink list under that
 * lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PubIFLib
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IAPComboBoxEvents_SinkHelper : _IAPComboBoxEvents
    {
        /// <summary>
        /// Null until the provider's add accessor assigns it just after Advise; while it is null,
        /// incoming events are dropped by the check in OnSelectionChanged.
        /// </summary>
        public _IAPComboBoxEvents_OnSelectionChangedEventHandler m_OnSelectionChangedDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink; remove passes it back to
        /// Unadvise to disconnect exactly this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Starts with no cookie and no delegate; the provider fills both after the sink has been
        /// advised.
        /// </summary>
        internal _IAPComboBoxEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnSelectionChangedDelegate = null;
        }

        /// <summary>
        /// Called by the COM event source through the _IAPComboBoxEvents interface and passes the
        /// index straight to the wrapped delegate.
        /// </summary>
        public void OnSelectionChanged(int index)
        {
            if (m_OnSelectionChangedDelegate != null)
            {
                m_OnSelectionChangedDelegate(index);
            }
        }
    }

    internal sealed partial class _IAPComboBoxEvents_EventProvider : _IAPComboBoxEvents_Event, IDisposable
    {
        /// <summary>
        /// A weak reference (trackResurrection false), so the provider does not keep the component
        /// alive; Init reads Target each time it runs.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in the order they were added; null before the first
        /// add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add; it is set back to null when the last sink is removed, so a
        /// later add runs Init again and reconnects.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast runs at construction, so an object that does not implement
        /// IConnectionPointContainer throws InvalidCastException here rather than on the first add.
        /// </summary>
        public _IAPComboBoxEvents_EventProvider(object pointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)pointContainer, false);
        }

        /// <summary>
        /// Asks the container for the connection point of the events interface named by this GUID
        /// and starts a new, empty sink list. It runs again after every full teardown in remove.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsGuid = new Guid("8EA3C00C-FC14-41A4-BF28-E45A35AF38AF");
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _IAPComboBoxEvents_OnSelectionChangedEventHandler OnSelectionChanged
        {
            add
            {
                // Locks the provider so that concurrent adds and removes cannot interleave their
                // updates of the connection point and the sink list.
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Each handler gets its own sink and cookie, even a delegate already added.
                    // Adding the same delegate twice creates two sinks, and each remove then
                    // disconnects one of them.
                    _IAPComboBoxEvents_SinkHelper sink = new _IAPComboBoxEvents_SinkHelper();
                    int cookie = 0;
                    // The sink is advised before its delegate is set, so an event arriving in
                    // between is ignored by the null check in the sink rather than invoking
                    // anything.
                    m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_OnSelectionChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sink);
                }
            }
            remove
            {
                lock (this)
                {
                    // Removing when no handler was ever added, or after all were removed, does
                    // nothing.
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    // The count is read before any removal. The loop stops at the first match, so
                    // shrinking the list inside the loop never leaves the index past the end.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IAPComboBoxEvents_SinkHelper sink = (_IAPComboBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a newly built delegate
                        // for the same instance method matches a sink added earlier.
                        if (sink.m_OnSelectionChangedDelegate != null && sink.m_OnSelectionChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // The count is from before RemoveAt, so a value of 1 means the list is
                            // now empty. For example, with one handler, count is 1: the sink is
                            // unadvised, the connection point is released and both fields return
                            // to null.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs Cleanup and then tells the garbage collector not to run this object's finalizer.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// COM-imported coclass: the runtime creates the component by this GUID and routes each extern
    /// member to it. ComSourceInterfaces names the events interface, in a double-null-terminated
    /// list, that the event member binds to.
    /// </summary>
    [ComImport]
    [Guid("1E0DC00C-B19D-41EA-A89B-244231137A67")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("PubIFLib._IAPComboBoxEvents\0\0")]
    public class APComboBoxClass : IAPComboBox, APComboBox, _IAPComboBoxEvents_Event
    {
        /// <summary>
        /// Each DispId here matches the one on the same member of IAPComboBox, and strings cross
        /// the boundary as BSTRs in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int AddString([In][MarshalAs(UnmanagedType.BStr)] string ItemText);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int FindString([In] int nStartIndex, [In][MarshalAs(UnmanagedType.BStr)] string ItemText, [In] bool ExactMatch);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void DeleteItem([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetEditText();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SetEditText([In][MarshalAs(UnmanagedType.BStr)] string ItemText, [In] bool MatchExact);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLBText([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void ResetContent();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern int InsertString([In] int Index, [In][MarshalAs(UnmanagedType.BStr)] string ItemText);
        /// <summary>
        /// Extern event: adding or removing a handler is routed by the runtime through the event
        /// interface listed in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _IAPComboBoxEvents_OnSelectionChangedEventHandler OnSelectionChanged;
    }

    /// <summary>
    /// Values start at 1, so a zero read from the component matches no named member.
    /// </summary>
    [Guid("1DD5E5E4-3DA8-4FAC-8E29-C56E602E2AF4")]
    public enum APControlType
    {
        ControlTypeUnknown = 1,
        ControlTypeEdit = 2,
        ControlTypeComboBox = 3,
        ControlTypeButton = 4,
        ControlTypeTaskPanelGroup = 5,
        ControlTypeTaskPanel = 6,
    }

    [Guid("E23852F2-D455-419E-8E6B-7C786688073E")]
    public enum APPropPageType
    {
        PropPage_User = 1,
        PropPage_System = 2,
    }

    /// <summary>
    /// Unlike the enumerations around it, this one carries no Guid attribute.
    /// </summary>
    public enum APUserInterfaceButtonStyle
    {
        eAPUIButtonAutomatic = 0,
        eAPUIButtonCaption = 1,
        eAPUIButtonIcon = 2,
        eAPUIButtonIconAndCaption = 3,
        eAPUIButtonIconAndCaptionBelow = 4,
    }

    [Guid("ABC6FDFF-D878-47EE-B894-488CF2397D9F")]
    public enum APVCEditCommand
    {
        eAPVCEditCommandCut = 0,
        eAPVCEditCommandCopy = 1,
        eAPVCEditCommandPaste = 2,
        eAPVCEditCommandUndo = 3,
        eAPVCEditCommandF3 = 4,
        eAPVCEditCommandF8 = 5,
    }

    [Guid("FFEBDD06-ECC0-4F52-9FC4-5A89A3661D9D")]
    public enum APVCEditFlags
    {
        eAPVCEditFlagNone = 0,
        eAPVCEditFlagEnabled = 1,
        eAPVCEditFlagChecked = 2,
    }

    [Guid("03BB2393-7C7C-4D34-9714-95B1E5F4CB35")]
    public enum APVCTableControlSupports
    {
        eAPVCSupportsAlternateColor = 0,
        eAPVCSupportsSelectionColor = 1,
        eAPVCSupportsQueriedColor = 2,
        eAPVCSupportsSortColumnColor = 3,
        eAPVCSupportsHeaderFont = 4,
    }

    [Guid("85A20D98-8C27-4F7E-94EA-9B99EEE185DE")]
    public enum APVCUserControlSupports
    {
        eAPVCSupportsBackgroundColor = 0,
        eAPVCSupportsForegroundColor = 1,
        eAPVCSupportsLabelForegroundColor = 2,
        eAPVCSupportsFont = 3,
        eAPVCSupportsLabelFont = 4,
        eAPVCSupportsConfigDialog = 5,
        eAPVCSupportsTableName = 6,
        eAPVCSupportsFieldName = 7,
        eAPVCSupportsUserSettings = 8,
        eAPVCSupportsFieldData = 9,
        eAPVCSupportsRecordChangeCalls = 10,
        eAPVCSupportsItemNavigation = 11,
        eAPVCSupportsWatchFields = 12,
        eAPVCSupportsFocusTarget = 13,
        eAPVCSupportsVEContextMode = 14,
        eAPVCSupportsQBEMode = 15,
        eAPVCSupportsUCValueChange = 16,
        eAPVCSupportsCutCopyPaste = 17,
        eAPVCSupportsSetStatusText = 18,
        // Names of the later type library: the first four ask the same as the members above.
        APUC_ALLOW_COLOR = eAPVCSupportsBackgroundColor,
        APUC_ALLOW_LABELCOLOR = eAPVCSupportsLabelForegroundColor,
        APUC_ALLOW_LABELFONT = eAPVCSupportsLabelFont,
        APUC_CONFIGDIALOGEX = eAPVCSupportsConfigDialog,
        /// <summary>
        /// These continue the numbering after eAPVCSupportsSetStatusText (18), so they do not
        /// collide with the older members.
        /// </summary>
        APUC_ANCHOR_TOP_ONLY = 19,
        APUC_ANCHOR_LEFT_ONLY = 20,
    }

    /// <summary>
    /// Bit masks: disable conditions sit in the low 16 bits and enable conditions in the high 16
    /// bits, so both kinds can be combined in one value. For example, CMDF_DISABLE_INMODALSTATE |
    /// CMDF_ENABLE_USERLOGGEDIN is 0x020001.
    /// </summary>
    public enum CMD_UIDISABLEFLAGS
    {
        CMDF_DISABLE_INMODALSTATE = 0x01,
        CMDF_DISABLE_USERLOGGEDIN = 0x02,
        CMDF_DISABLE_RECHERCHENONEMPTY = 0x04,
        CMDF_DISABLE_ISSYSADMIN = 0x08,
        CMDF_DISABLE_DATABASEOPENED = 0x10,
        CMDF_DISABLE_CUSTOM = 0x8000,
        CMDF_ENABLE_INMODALSTATE = 0x010000,
        CMDF_ENABLE_USERLOGGEDIN = 0x020000,
        CMDF_ENABLE_RECHERCHENONEMPTY = 0x040000,
        CMDF_ENABLE_ISSYSADMIN = 0x080000,
        CMDF_ENABLE_DATABASEOPENED = 0x100000,
        CMDF_ENABLE_ADDRESSESNONEMPTY = 0x200000,
        CMDF_ENABLE_QUERYTURNEDON = 0x400000,
        CMDF_ENABLE_COMPONENTREGISTERED = 0x800000,
        CMDF_ENABLE_COMPONENTREGISTEREDFLAG = 0x01000000,
        CMDF_ENABLE_CURRENTADDRESSEXISTS = 0x10000000,
        /// <summary>
        /// 0x80000000 is larger than int.MaxValue, so it needs an unchecked cast; as an int it is
        /// negative (int.MinValue), and comparisons that use &lt; or &gt; on these flags treat it
        /// that way.
        /// </summary>
        CMDF_ENABLE_CUSTOM = unchecked((int)0x80000000),
    }

    [Guid("47A019FD-5AA4-4162-A07A-0CEDBD087580")]
    public enum EnumMenuPosition
    {
        EMP_NoPos = 0,
        EMP_MenuFile = 1,
        EMP_MenuEdit = 2,
        EMP_MenuView = 3,
        EMP_MenuInsert = 4,
        EMP_MenuFormat = 5,
        EMP_MenuRecherche = 6,
        EMP_MenuSort = 7,
        EMP_MenuExtra = 8,
        EMP_MenuModule = 9,
        EMP_MenuCommunication = 10,
        EMP_MenuHelp = 11,
        EMP_MenuNoMenuMapping = 12,
    }

    [Guid("364B1305-C540-49E0-89B7-5825E68AD60C")]
    public enum EnumPictureType
    {
        EPICTYPE_NoPic = 0,
        EPICTYPE_BITMAP = 1,
        EPICTYPE_ICON = 2,
        EPICTYPE_TOOLBAR = 3,
    }

    [Guid("B4AA9F91-9470-404E-998F-7F2AC597AEEF")]
    public enum EnumSubMenuPosition
    {
        EMPSUB_NoPos = 0,
        EMPSUB_FilePrint = 1,
        EMPSUB_FileExchange = 2,
        EMPSUB_FileSave = 3,
        EMPSUB_InsertDocuments = 4,
        EMPSUB_InsertContacts = 5,
        EMPSUB_InsertCatchword = 6,
        EMPSUB_InsertAdditional = 7,
        EMPSUB_ExtrasMandant = 8,
        EMPSUB_ExtrasTeleinfo = 9,
        EMPSUB_ModulesWAWI = 10,
        EMPSUB_ModulesIC = 11,
        EMPSUB_ModulesReserved1 = 12,
        EMPSUB_ModulesReserved2 = 13,
        EMPSUB_ModulesReserved3 = 14,
        EMPSUB_ModulesReserved4 = 15,
        EMPSUB_HelpGardatraWeb = 16,
        EMPSUB_ExtraCreateNew = 17,
    }

    /// <summary>
    /// IUnknown-based interface: the runtime calls members by vtable slot in declaration order, so
    /// the property accessors and methods must keep this order.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("A860C00C-DC47-401C-8EA7-8D2F36CEB300")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAPAppState
    {
        /// <summary>
        /// The get and set accessors take two consecutive vtable slots ahead of SetBits and
        /// ClearBits.
        /// </summary>
        [DispId(0x60010000)]
        int State
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBits(int nORBits);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearBits(int nNOTBits);
    }

    /// <summary>
    /// Dual interface: members can be reached by vtable or through IDispatch by these DispIds,
    /// which match those on APComboBoxClass.
    /// </summary>
    [ComImport]
    [Guid("0A14C00C-EC11-4EAF-9561-E45BEEE8C2BC")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPComboBox
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddString([In][MarshalAs(UnmanagedType.BStr)] string ItemText);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindString([In] int nStartIndex, [In][MarshalAs(UnmanagedType.BStr)] string ItemText, [In] bool ExactMatch);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteItem([In] int Index);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetEditText();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetEditText([In][MarshalAs(UnmanagedType.BStr)] string ItemText, [In] bool MatchExact);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLBText([In] int Index);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetContent();
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int InsertString([In] int Index, [In][MarshalAs(UnmanagedType.BStr)] string ItemText);
    }

    /// <summary>
    /// Dual interface whose member order defines the vtable that IAPContextCommandDef repeats at
    /// its start.
    /// </summary>
    [ComImport]
    [Guid("C6C559CA-A9CA-4BD5-A524-56B34757D143")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPCommandDef
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();
        /// <summary>
        /// Returns the CMD_UIDISABLEFLAGS bit masks declared above as one combined value.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CMD_UIDISABLEFLAGS GetUIFlags();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMenuText();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMessageText();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetToolTip();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetActive();
        /// <summary>
        /// Returned as a VARIANT and unmarshaled to a managed object, so the caller must test its
        /// runtime type before using it.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetIcon();
    }

    /// <summary>
    /// Dual command-registration interface. Both CreateStdUIProps and CreateStdUIPropsExtern return
    /// a new interface, the first as its return value and the second through an out parameter.
    /// </summary>
    [ComImport]
    [Guid("0293C00C-BA4D-4083-9435-103163CED4CA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPCommandManagerInstall
    {
        /// <summary>
        /// The properties object is passed as a raw IUnknown, so any COM object is accepted at the
        /// call boundary.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int RegisterCommand(
            [In][MarshalAs(UnmanagedType.BStr)] string bstrCmdName, 
            [In][MarshalAs(UnmanagedType.BStr)] string bstrCLSID, 
            [In][MarshalAs(UnmanagedType.IUnknown)] object pProps);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnregisterCommand([In] int nIndex);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int RemoveCommands(
            [In][MarshalAs(UnmanagedType.BStr)] string bstrCmdName, 
            [In][MarshalAs(UnmanagedType.BStr)] string bstrCLSID);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindCommand(
            [In][MarshalAs(UnmanagedType.BStr)] string bstrCLSID, 
            [In][MarshalAs(UnmanagedType.BStr)] string bstrCmdName);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICommandUIPropsInit CreateStdUIProps();
        /// <summary>
        /// The created interface comes back through the out parameter, not as a return value.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateStdUIPropsExtern([MarshalAs(UnmanagedType.Interface)] out ICommandUIPropsExternInit ppProps);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMenuPos CreateStdMenuPos();
    }

    /// <summary>
    /// In COM interop a derived interface must redeclare every base member with new, in the base's
    /// order, so that its vtable starts with the same slots; GetTable and GetControlType follow
    /// them.
    /// </summary>
    [ComImport]
    [Guid("267D1251-6E03-4FBB-8301-C738377D37D5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPContextCommandDef : IAPCommandDef
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetName();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new CMD_UIDISABLEFLAGS GetUIFlags();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetMenuText();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetMessageText();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetToolTip();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetActive();
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object GetIcon();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTable();
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetControlType();
    }

    /// <summary>
    /// IUnknown-based despite the FDual flag, so callers reach both read-only properties only by
    /// vtable order; the DispIds are carried as metadata.
    /// </summary>
    [ComImport]
    [Guid("4661C00C-209C-4BE9-AD75-5F9996FAE514")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAPControl
    {
        [DispId(100)]
        APControlType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            get;
        }
        [DispId(101)]
        int ControlID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            get;
        }
    }

    [ComImport]
    [Guid("14BAC00C-B208-4147-AE46-DDFBAD869DB3")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAPControlsAdmin
    {
        /// <summary>
        /// Takes the control as a raw IUnknown, so any COM object can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddControl([In][MarshalAs(UnmanagedType.IUnknown)] object pUnk);
    }

    [ComImport]
    [Guid("F1F7C00C-657F-4384-8669-19E219009839")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAPGetPropPages
    {
        /// <summary>
        /// The component fills the tagCAUUID structure through the out parameter for the requested
        /// page type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPages([In] APPropPageType PageType, out tagCAUUID pCAUUID);
    }
}
