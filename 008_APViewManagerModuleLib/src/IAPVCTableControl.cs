/*
 * Declares the managed view of a dual COM interface, so a COM object obtained elsewhere can be
 * cast to it and called through the runtime's interop stubs. No method here has a managed body.
 * Calls reach the native object in one of two ways: by vtable slot, which is fixed by the order of
 * the declarations, or through IDispatch by the DispId on each method. Strings cross as BSTRs and
 * object values as VARIANTs. A failing HRESULT surfaces as an exception rather than as a return
 * code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APViewManagerModuleLib {
	/// <summary>
	/// FDual plus FDispatchable lets the same object be driven early-bound through its vtable or
	/// late-bound through IDispatch. ComImport with the Guid turns a cast to this interface into a
	/// QueryInterface for that IID, so the Guid must match the native interface exactly.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("305B171A-5631-4C34-A098-34E0F261FD12")]
	[ComImport]
	public interface IAPVCTableControl : IAPVCTableControl11 {
		/// <summary>
		/// The BStr return marshaling used here and throughout copies the returned BSTR into a
		/// managed string and frees the native one. A null BSTR comes back as null.
		/// </summary>
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetFocusTargetName([In] int nCookie);

		[DispId(31)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetName([In] int nCookie);

		/// <summary>
		/// Without PreserveSig the native HRESULT never reaches the caller. Success returns
		/// normally, and a failure code is thrown as an exception, typically a COMException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		void SetName([In] int nCookie, [In][MarshalAs(UnmanagedType.BStr)] string newVal);

		[DispId(33)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetFieldName([In] int nCookie);

		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFieldName([In] int nCookie, [In][MarshalAs(UnmanagedType.BStr)] string newVal);

		/// <summary>
		/// UnmanagedType.Interface wraps the returned interface pointer in a runtime callable
		/// wrapper, and a null pointer comes back as null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		IAPViewComponent GetComponentParent();

		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetComponentParent([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent newVal);

		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFont([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);

		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetLabelFont([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);

		/// <summary>
		/// UnmanagedType.Struct marshals the result as a VARIANT, so the boxed managed type follows
		/// the VARIANT's type: for example, VT_I4 arrives as an int and VT_BSTR as a string.
		/// </summary>
		[DispId(39)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object GetValue([In] int nCookie);

		/// <summary>
		/// The argument is converted to a VARIANT by its runtime type: an int becomes VT_I4, a
		/// string becomes VT_BSTR, and null becomes VT_EMPTY.
		/// </summary>
		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] int nCookie, [In][MarshalAs(UnmanagedType.Struct)] object newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		void AddComponent([MarshalAs(UnmanagedType.Interface)][In] IAPViewComponent pComponent, [In] int nIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(43)]
		void RemoveComponent([In] int nIndex);

		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CreateYourself();

		[DispId(45)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddTextMapping([In][MarshalAs(UnmanagedType.BStr)] string bstrKey, [In][MarshalAs(UnmanagedType.BStr)] string bstrValue);

		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveTextMapping([In][MarshalAs(UnmanagedType.BStr)] string bstrKey);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(47)]
		string GetInfoText([In] int nCookie);

		[DispId(48)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetInfoText([In] int nCookie, [In][MarshalAs(UnmanagedType.BStr)] string newVal);

		/// <summary>
		/// ComAliasName only records the type library's OLE_HANDLE alias; the value itself travels
		/// as a plain 32-bit int.
		/// </summary>
		[DispId(49)]
		[return: ComAliasName("stdole.OLE_HANDLE")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetOleHandle([In] int nCookie);

		[DispId(57)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetFontDescriptor();

		[DispId(58)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetLabelFontDescriptor();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(60)]
		string GetUserLevelFieldName([In] int nCookie);

		[DispId(61)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveFont();

		[DispId(62)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveLabelFont();

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(63)]
		IAPViewComponent GetChild([In] int nIndex);

		[DispId(66)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DestroyYourself();

		/// <summary>
		/// A bool return with no MarshalAs uses the COM interop default, VARIANT_BOOL, where zero
		/// reads as false and any other value as true.
		/// </summary>
		[DispId(67)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsEqual([MarshalAs(UnmanagedType.Interface)][In] IAPViewComponent pComponent);

		[DispId(68)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ChangeComponentDatabaseLink([In][MarshalAs(UnmanagedType.BStr)] string TableName, [In][MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In][MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int nCookie);

		[DispId(69)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsChildOf([MarshalAs(UnmanagedType.Interface)][In] IAPViewComponent pComponent);

		[DispId(72)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetTextMappingKey([In] int nIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(73)]
		string GetTextMappingValue([In] int nIndex);

		/// <summary>
		/// An int parameter is passed by value and is in-only whether or not it carries [In], so
		/// this call marshals the same way as the other setters.
		/// </summary>
		[DispId(78)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFocusTargetName(int nCookie, [In][MarshalAs(UnmanagedType.BStr)] string newVal);

		[DispId(79)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SerializeComponentToFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(80)]
		void LoadComponentFromFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(81)]
		string SerializeComponentToString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(82)]
		void LoadComponentFromString([In][MarshalAs(UnmanagedType.BStr)] string newVal);

		/// <summary>
		/// Nothing is passed or returned, so the only way a native failure shows up is as a thrown
		/// exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(83)]
		void SerializeComponentToClipboard();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(84)]
		void LoadComponentFromClipboard();

		/// <summary>
		/// The bool argument is sent as VARIANT_BOOL, with true as -1 and false as 0.
		/// </summary>
		[DispId(88)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveComponent2([In] int nIndex, [In] bool vbKeepChildren);

		[DispId(89)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearTextMapping();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(94)]
		bool OnDeleteComponent([In] bool bCheckDependency);

		/// <summary>
		/// The SAFEARRAY of BSTR arrives as a System.Array of strings. It can be cast to string[]
		/// only when it is one-dimensional with a lower bound of zero; otherwise read it through
		/// Array.GetValue.
		/// </summary>
		[DispId(95)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Array GetDependentControlIds();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(107)]
		void CreateSingleColumn([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int nWidth);

		[DispId(108)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetColumnName([In] int nIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(109)]
		void InstallColumns();

		/// <summary>
		/// Late-bound callers reach this method by the DispId, either directly or after looking up
		/// the name, so changing the number breaks any caller that cached it.
		/// </summary>
		[DispId(116)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FindColumnIndex([In][MarshalAs(UnmanagedType.BStr)] string bstrColumName);

		[DispId(117)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAllColumns();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(118)]
		int GetColumnWidth([In] int nIndex);

		[DispId(119)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetColumnWidth([In] int nIndex, [In] int newVal);

		[DispId(120)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetHeaderFont([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);

		[DispId(121)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetHeaderFontDescriptor();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(122)]
		void RemoveHeaderFont();

		[DispId(126)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetColumnFormat([In] int nIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(127)]
		void SetColumnFormat([In] int nIndex, [In][MarshalAs(UnmanagedType.BStr)] string newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(128)]
		int HitTest([In] int x, [In] int y);

		[DispId(130)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetColumnCaption([In] int nIndex);

		[DispId(131)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetColumnCaption([In] int nIndex, [In][MarshalAs(UnmanagedType.BStr)] string newVal);

		/// <summary>
		/// Both the argument and the result cross as VARIANT_BOOL, so true goes out as -1 and any
		/// nonzero result comes back as true.
		/// </summary>
		[DispId(132)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ShowConfigDialog([In] bool StartValue);
	}
}
