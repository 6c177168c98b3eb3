/*
 * Declares the managed binding for a COM dual interface that extends IAPViewComponent, so .NET
 * code can call a native component object through its vtable or, by dispatch ID, through
 * IDispatch. Every member is InternalCall and has no body, so the runtime forwards each call to
 * the COM object behind the reference. Strings cross as BSTRs, object values as VARIANTs, and the
 * id list as a SAFEARRAY of BSTRs. No member uses PreserveSig, so a failing HRESULT is raised as
 * an exception, and each managed return value is the hidden retval parameter. Most accessors pair
 * a value with an int nCookie, and the tree methods pass other IAPViewComponent references back
 * and forth.
 */
namespace APViewManagerModuleLib {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// The GUID is the interface ID the runtime queries for when an object is cast to this type.
	/// FDual with FDispatchable marks the interface as reachable both through vtable slots, which
	/// follow declaration order, and through IDispatch.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("4AF4C00C-9365-4D09-B37A-584795C0209C")]
	public interface IAPVCEdit : IAPViewComponent {
		
		/// <summary>
		/// Dispatch IDs are not contiguous. Late-bound callers reach a member only by its exact
		/// DispId, so changing one breaks those callers even when vtable calls still work.
		/// </summary>
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetFocusTargetName(int nCookie);
		
		/// <summary>
		/// The [In] on an int changes nothing in marshaling, because value parameters are in-only
		/// by default. This signature therefore matches GetFocusTargetName, which omits it.
		/// </summary>
		[DispId(31)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetName([In] int nCookie);
		
		[DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
		void SetName([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFieldName([In] int nCookie);
		
		[DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
		void SetFieldName([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAPViewComponent GetComponentParent();
		
		[DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
		void SetComponentParent([MarshalAs(UnmanagedType.Interface), In] IAPViewComponent newVal);
		
		/// <summary>
		/// The font name and style go in as two separate BSTRs, and the size as a plain 32-bit int.
		/// </summary>
		[DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
		void SetFont([MarshalAs(UnmanagedType.BStr), In] string bstrName, [MarshalAs(UnmanagedType.BStr), In] string bstrStyle, [In] int nSize);
		
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetLabelFont([MarshalAs(UnmanagedType.BStr), In] string bstrName, [MarshalAs(UnmanagedType.BStr), In] string bstrStyle, [In] int nSize);
		
		/// <summary>
		/// The VARIANT result becomes a boxed .NET value of the matching type. VT_EMPTY arrives as
		/// null, so callers must check for null and the runtime type before casting.
		/// </summary>
		[DispId(39), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetValue([In] int nCookie);
		
		/// <summary>
		/// The object is packed into a VARIANT from its runtime type, for example an int as VT_I4
		/// or a string as VT_BSTR. A null value is sent as VT_EMPTY.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
		void SetValue([In] int nCookie, [MarshalAs(UnmanagedType.Struct), In] object newVal);
		
		/// <summary>
		/// The new child crosses as an interface pointer, so the native side receives the same COM
		/// object and not a copy of its state.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
		void AddComponent([MarshalAs(UnmanagedType.Interface), In] IAPViewComponent pComponent, [In] int nIndex);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(43)]
		void RemoveComponent([In] int nIndex);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(44)]
		void CreateYourself();
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
		void AddTextMapping([MarshalAs(UnmanagedType.BStr), In] string bstrKey, [MarshalAs(UnmanagedType.BStr), In] string bstrValue);
		
		[DispId(46), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveTextMapping([MarshalAs(UnmanagedType.BStr), In] string bstrKey);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(47)]
		string GetInfoText([In] int nCookie);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
		void SetInfoText([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		/// <summary>
		/// ComAliasName only records the OLE_HANDLE alias from the type library. The value is still
		/// marshaled as a plain 32-bit int.
		/// </summary>
		[DispId(49)]
		[return: ComAliasName("stdole.OLE_HANDLE")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetOleHandle([In] int nCookie);
		
		[DispId(57)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFontDescriptor();
		
		[DispId(58)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetLabelFontDescriptor();
		
		[DispId(60)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetUserLevelFieldName([In] int nCookie);
		
		[DispId(61), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveFont();
		
		[DispId(62), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveLabelFont();
		
		[DispId(63)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAPViewComponent GetChild([In] int nIndex);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(66)]
		void DestroyYourself();
		
		/// <summary>
		/// Interop bool results travel as VARIANT_BOOL, so any nonzero value the object returns
		/// becomes true.
		/// </summary>
		[DispId(67), MethodImpl(MethodImplOptions.InternalCall)]
		bool IsEqual([MarshalAs(UnmanagedType.Interface), In] IAPViewComponent pComponent);
		
		[DispId(68), MethodImpl(MethodImplOptions.InternalCall)]
		void ChangeComponentDatabaseLink([MarshalAs(UnmanagedType.BStr), In] string TableName, [MarshalAs(UnmanagedType.BStr), In] string UserLevelFieldName, [MarshalAs(UnmanagedType.BStr), In] string FieldName, [In] int nCookie);
		
		[DispId(69)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsChildOf([MarshalAs(UnmanagedType.Interface), In] IAPViewComponent pComponent);
		
		[DispId(72)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextMappingKey([In] int nIndex);
		
		[DispId(73)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetTextMappingValue([In] int nIndex);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(78)]
		void SetFocusTargetName(int nCookie, [MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(79)]
		void SerializeComponentToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
		void LoadComponentFromFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		
		/// <summary>
		/// The string form returned here is what LoadComponentFromString accepts. The file and
		/// clipboard pairs follow the same save-then-load pattern.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(81), MethodImpl(MethodImplOptions.InternalCall)]
		string SerializeComponentToString();
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(82)]
		void LoadComponentFromString([MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		[DispId(83), MethodImpl(MethodImplOptions.InternalCall)]
		void SerializeComponentToClipboard();
		
		[DispId(84)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadComponentFromClipboard();
		
		/// <summary>
		/// The bool argument is sent as a VARIANT_BOOL, so true becomes -1 on the native side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(88)]
		void RemoveComponent2([In] int nIndex, [In] bool vbKeepChildren);
		
		[DispId(89), MethodImpl(MethodImplOptions.InternalCall)]
		void ClearTextMapping();
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(94)]
		bool OnDeleteComponent([In] bool bCheckDependency);
		
		/// <summary>
		/// The SAFEARRAY of BSTRs is returned as a System.Array whose elements are strings. A cast
		/// or enumeration is needed before use as string[], because the array's lower bound comes
		/// from the native array.
		/// </summary>
		[DispId(95)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Array GetDependentControlIds();
		
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(104)]
		string GetSelectionList([In] int nCookie);
		
		/// <summary>
		/// Both the name and the int width go to the object in one call, so no separate width
		/// setter is needed afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(105)]
		void CreateMultiEditChild([MarshalAs(UnmanagedType.BStr), In] string bstrName, [In] int nWidth);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(107)]
		bool GetButtonIsLeft([In] int nCookie);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(108)]
		void SetButtonIsLeft([In] int nCookie, [In] bool newVal);
		
		[DispId(109), MethodImpl(MethodImplOptions.InternalCall)]
		void AddChildControl([In] int nIndex, [MarshalAs(UnmanagedType.BStr), In] string bstrName, [In] int nWidth);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
		void RemoveChildControl([In] int nIndex);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(111)]
		int GetComponentWidth([In] int nCookie);
		
		[DispId(112), MethodImpl(MethodImplOptions.InternalCall)]
		void SetComponentWidth([In] int nCookie, [In] int newWidth);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(115)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFormatMask([In] int nCookie);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(116)]
		void SetFormatMask([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		/// <summary>
		/// The count pairs with the indexed GetEditTextMappingKey and GetEditTextMappingValue.
		/// Those two take the index first and nCookie second, so swapping the arguments compiles
		/// but addresses the wrong entry.
		/// </summary>
		[DispId(117)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetTextMappingCount([In] int nCookie);
		
		[DispId(118), MethodImpl(MethodImplOptions.InternalCall)]
		bool GetTextMapping([In] int nCookie);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(119)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetEditTextMappingValue([In] int nIndex, [In] int nCookie);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(120)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetEditTextMappingKey([In] int nIndex, [In] int nCookie);
		
		[DispId(121)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetTextMappingDefaultValue([In] int nCookie);
		
		[DispId(122), MethodImpl(MethodImplOptions.InternalCall)]
		void SetTextMappingDefaultValue([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		/// <summary>
		/// The false and true values are each read and written through their own get/set pair,
		/// separate from the key/value list.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextMappingFalseValue([In] int nCookie);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(124)]
		void SetTextMappingFalseValue([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(125)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextMappingTrueValue([In] int nCookie);
		
		[DispId(126), MethodImpl(MethodImplOptions.InternalCall)]
		void SetTextMappingTrueValue([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string newVal);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(127)]
		void ClearEditTextMapping([In] int nCookie);
		
		/// <summary>
		/// Key and value are both BSTRs. RemoveEditTextMapping takes only the key, so the key alone
		/// identifies an entry for removal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(128)]
		void AddEditTextMapping([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string bstrKey, [MarshalAs(UnmanagedType.BStr), In] string bstrValue);
		
		[DispId(129), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveEditTextMapping([In] int nCookie, [MarshalAs(UnmanagedType.BStr), In] string bstrKey);
		
		/// <summary>
		/// Like the other getters with nCookie, this returns a VARIANT_BOOL converted to bool, and
		/// its setter below takes the same nCookie first.
		/// </summary>
		[DispId(130), MethodImpl(MethodImplOptions.InternalCall)]
		bool GetDisplayAsReadOnly([In] int nCookie);
		
		[DispId(131), MethodImpl(MethodImplOptions.InternalCall)]
		void SetDisplayAsReadOnly([In] int nCookie, [In] bool newVal);
	}
}
