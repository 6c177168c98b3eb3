/*
 * Declares the COM-facing event contract of a database manager component, plus a flags enum and
 * one delegate type per event. The dispatch-only interface has its methods bound by DispId number
 * rather than by name or order. The delegates are kept out of COM and repeat each event's
 * parameters, so managed handlers have a matching signature for every event.
 */
namespace APDatabaseManagerModuleLib
{
	using System.Runtime.InteropServices;

	// Оператор using для пространства имен System:


	/// <summary>
	/// Целевой объект _IAPDatabaseManagerEvents 
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("BDBAC00C-06F0-497A-A359-F020122F4BC8")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface _IAPDatabaseManagerEvents
	{
		
		/// <summary>
		/// A dispatch caller invokes each event by its DispId number, so changing a number breaks
		/// the match even if the method name stays the same.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SortOrderChanged(
						[System.Runtime.InteropServices.InAttribute()] 
						int nTableIndex, 
						
						[System.Runtime.InteropServices.InAttribute()] 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
						string bstrNewSortOrderName, 
						
						[System.Runtime.InteropServices.InAttribute()] 
						bool vbDescending);
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void UpdateView(
						[System.Runtime.InteropServices.InAttribute()] 
						int nTableIndex, 
						
						[System.Runtime.InteropServices.InAttribute()] 
						int nCurrentId);
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void CurrentRecordChanged(
						[System.Runtime.InteropServices.InAttribute()] 
						int nTableIndex, 
						
						[System.Runtime.InteropServices.InAttribute()] 
						int nDirection);
		
		/// <summary>
		/// The handler fills the out flag, and its value is carried back to the caller that raised
		/// the event, so every implementation must assign it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void CurrentRecordChanging(
						[System.Runtime.InteropServices.InAttribute()] 
						int nTableIndex, 
						
						[System.Runtime.InteropServices.InAttribute()] 
						int nDirection, 
						
						[System.Runtime.InteropServices.OutAttribute()] 
						out bool pVal);
		
		/// <summary>
		/// The numbers do not follow lifecycle order: Opened is 5, Closing is 8 and Closed is 6.
		/// Calls match on the number, not on position in the interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DatabaseOpened();
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DatabaseClosed();
		
		/// <summary>
		/// The record arrives as a late-bound IDispatch object, so its members can be reached only
		/// through dispatch calls. The out flag travels back to the raiser, as in
		/// CurrentRecordChanging.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ProcessQBESingleRecord(
						[System.Runtime.InteropServices.InAttribute()] 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] 
						object pSingleRecord, 
						
						[System.Runtime.InteropServices.OutAttribute()] 
						out bool pVal);
		
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DatabaseClosing();
		
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ScopeChanged(
						[System.Runtime.InteropServices.InAttribute()] 
						int nTableIndex);
	}
	
	/// <summary>
	/// Every value is a distinct power of two, so options combine with bitwise OR. For example, 1 |
	/// 4 = 5 selects AllowEditIndexes and VisibleInViewEditor. There is no Flags attribute, so
	/// ToString on a combined value prints the number.
	/// </summary>
	public enum __MIDL___MIDL_itf_APDatabaseManagerModule_0000_0000_0001
	{
		
		eOptionAllowEditIndexes = 1,
		
		eOptionCopyTable = 2,
		
		eOptionVisibleInViewEditor = 4,
		
		eOptionIsSubRecordOfAddresses = 8,
		
		eOptionDisableReplicationHistory = 16,
		
		eOptionDisableFormat = 32,
		
		eOptionDisableImportExport = 64,
		
		eOptionHideInAdressPLUS = 128,
		
		eOptionNewRecordOnlyOnMainAddress = 256,
		
		eOptionAdditionalRecordsOnlyOnSubAdresses = 512,
		
		/// <summary>
		/// This is the highest bit. All eleven options together make 2047, which is 1 + 2 + … +
		/// 1024.
		/// </summary>
		eOptionIsOldDocumentsTable = 1024,
	}
	
	/// <summary>
	/// These delegates are hidden from COM export. Each one copies the parameters of the interface
	/// method it is named after, so a handler written against it fits that event.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_DatabaseOpenedEventHandler();
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_DatabaseClosingEventHandler();
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_DatabaseClosedEventHandler();
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_CurrentRecordChangedEventHandler(
				[System.Runtime.InteropServices.InAttribute()] 
				int nTableIndex, 
				
				[System.Runtime.InteropServices.InAttribute()] 
				int nDirection);
	
	/// <summary>
	/// In a multicast delegate, every handler assigns pVal in turn. The caller sees only the value
	/// set by the last handler to run.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_CurrentRecordChangingEventHandler(
				[System.Runtime.InteropServices.InAttribute()] 
				int nTableIndex, 
				
				[System.Runtime.InteropServices.InAttribute()] 
				int nDirection, 
				
				[System.Runtime.InteropServices.OutAttribute()] 
				out bool pVal);
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_ProcessQBESingleRecordEventHandler(
				[System.Runtime.InteropServices.InAttribute()] 
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] 
				object pSingleRecord, 
				
				[System.Runtime.InteropServices.OutAttribute()] 
				out bool pVal);
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_UpdateViewEventHandler(
				[System.Runtime.InteropServices.InAttribute()] 
				int nTableIndex, 
				
				[System.Runtime.InteropServices.InAttribute()] 
				int nCurrentId);
	
	/// <summary>
	/// The name travels as a BSTR and reaches the handler as an ordinary managed string.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_SortOrderChangedEventHandler(
				[System.Runtime.InteropServices.InAttribute()] 
				int nTableIndex, 
				
				[System.Runtime.InteropServices.InAttribute()] 
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
				string bstrNewSortOrderName, 
				
				[System.Runtime.InteropServices.InAttribute()] 
				bool vbDescending);
	
	/// <summary>
	/// The table index is the only data in this event, so a handler must look up any other state it
	/// needs.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IAPDatabaseManagerEvents_ScopeChangedEventHandler(
				[System.Runtime.InteropServices.InAttribute()] 
				int nTableIndex);
}
