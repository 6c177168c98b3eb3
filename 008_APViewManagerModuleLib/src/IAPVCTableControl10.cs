/*
 * Declares a COM interop contract that lets managed code drive a native table control through a
 * dual COM interface. Nothing here is implemented in managed code: the runtime forwards every call
 * to the underlying COM object. The members cover component plumbing, such as names, parenting,
 * children, text mappings, fonts and serialization, plus table-specific column, header-font and
 * hit-testing operations. Strings cross the boundary as BSTRs, values as VARIANTs and lists as
 * SAFEARRAYs, and because no member sets PreserveSig, a failing HRESULT surfaces as an exception
 * instead of a return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APViewManagerModuleLib
{
	/// <summary>
	/// ComImport with this GUID ties casts and QueryInterface to the native interface, and the dual
	/// flag lets the same object be called through its vtable or by DispId through IDispatch. For
	/// an imported interface the runtime builds vtable slots from the members declared here in
	/// declaration order. Inserting, removing or reordering a member shifts every later slot and
	/// calls the wrong native method, and changing a DispId breaks late-bound callers.
	/// </summary>
	[ComImport, Guid("7E71C00C-DBDF-4CD8-ABA7-4D36B9B27BC7"), TypeLibType((short) (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
	public interface IAPVCTableControl10 : IAPViewComponent
	{
		/// <summary>
		/// InternalCall, repeated on every member, marks the body as supplied by the runtime's COM
		/// stub. Like most getters and setters below, this one takes an int cookie that is passed
		/// through unchanged; only the native side interprets it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(12)]
		string GetFocusTargetName(int nCookie);
		/// <summary>
		/// [In] makes these parameters one-way, so the marshaler does not copy any native-side
		/// changes to them back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetName([In] int nCookie);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		void SetName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
		[DispId(33), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFieldName([In] int nCookie);
		[DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
		void SetFieldName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
		[DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAPViewComponent GetComponentParent();
		[DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
		void SetComponentParent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent newVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void SetFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [MarshalAs(UnmanagedType.BStr), In] string bstrStyle, [In] int nSize);
		[DispId(38), MethodImpl(MethodImplOptions.InternalCall)]
		void SetLabelFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);
		/// <summary>
		/// UnmanagedType.Struct on an object marshals it as a VARIANT. SetValue accepts anything
		/// the marshaler can turn into a VARIANT, and GetValue can yield null, a boxed primitive, a
		/// string or a COM object depending on the VARIANT's type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetValue([In] int nCookie);
		[DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] int nCookie, [In, MarshalAs(UnmanagedType.Struct)] object newVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		void AddComponent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int nIndex);
		[DispId(43), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveComponent([In] int nIndex);
		[DispId(44), MethodImpl(MethodImplOptions.InternalCall)]
		void CreateYourself();
		[DispId(45), MethodImpl(MethodImplOptions.InternalCall)]
		void AddTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [MarshalAs(UnmanagedType.BStr), In] string bstrValue);
		[DispId(46), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetInfoText([In] int nCookie);
		[DispId(48), MethodImpl(MethodImplOptions.InternalCall)]
		void SetInfoText([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
		/// <summary>
		/// The OLE_HANDLE alias only records the type library's name for the type; the handle
		/// itself arrives as a plain 32-bit int.
		/// </summary>
		[return: ComAliasName("stdole.OLE_HANDLE")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(49)]
		int GetOleHandle([In] int nCookie);
		[DispId(57), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFontDescriptor();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(58)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLabelFontDescriptor();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(60)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetUserLevelFieldName([In] int nCookie);
		[DispId(61), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveFont();
		[DispId(62), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveLabelFont();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(63)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAPViewComponent GetChild([In] int nIndex);
		[DispId(66), MethodImpl(MethodImplOptions.InternalCall)]
		void DestroyYourself();
		[DispId(67), MethodImpl(MethodImplOptions.InternalCall)]
		bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(68)]
		void ChangeComponentDatabaseLink([In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int nCookie);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(69)]
		bool IsChildOf([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(72)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextMappingKey([In] int nIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(73)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextMappingValue([In] int nIndex);
		[DispId(78), MethodImpl(MethodImplOptions.InternalCall)]
		void SetFocusTargetName(int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
		/// <summary>
		/// Serialization comes in file, string and clipboard forms, each paired with a load method;
		/// the file and string variants pass their data as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(79)]
		void SerializeComponentToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(80)]
		void LoadComponentFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(81)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SerializeComponentToString();
		[DispId(82), MethodImpl(MethodImplOptions.InternalCall)]
		void LoadComponentFromString([In, MarshalAs(UnmanagedType.BStr)] string newVal);
		[DispId(83), MethodImpl(MethodImplOptions.InternalCall)]
		void SerializeComponentToClipboard();
		[DispId(84), MethodImpl(MethodImplOptions.InternalCall)]
		void LoadComponentFromClipboard();
		[DispId(88), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveComponent2([In] int nIndex, [In] bool vbKeepChildren);
		[DispId(89), MethodImpl(MethodImplOptions.InternalCall)]
		void ClearTextMapping();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(94)]
		bool OnDeleteComponent([In] bool bCheckDependency);
		/// <summary>
		/// A SAFEARRAY of BSTR arrives as System.Array rather than string[], so callers cast or
		/// enumerate it; its bounds come from the native array.
		/// </summary>
		[DispId(95), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
		Array GetDependentControlIds();
		/// <summary>
		/// CreateSingleColumn, InstallColumns and RemoveAllColumns act on column state kept inside
		/// the native object, and the two argument-less calls take everything they use from that
		/// state.
		/// </summary>
		[DispId(107), MethodImpl(MethodImplOptions.InternalCall)]
		void CreateSingleColumn([MarshalAs(UnmanagedType.BStr), In] string bstrName, [In] int nWidth);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(108)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetColumnName([In] int nIndex);
		[DispId(109), MethodImpl(MethodImplOptions.InternalCall)]
		void InstallColumns();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(116)]
		int FindColumnIndex([In, MarshalAs(UnmanagedType.BStr)] string bstrColumName);
		[DispId(117), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAllColumns();
		[DispId(118), MethodImpl(MethodImplOptions.InternalCall)]
		int GetColumnWidth([In] int nIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(119)]
		void SetColumnWidth([In] int nIndex, [In] int newVal);
		/// <summary>
		/// The header font uses the same shape as SetFont and SetLabelFont: name, style and size go
		/// in separately, a descriptor string comes back from GetHeaderFontDescriptor, and
		/// RemoveHeaderFont takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(120)]
		void SetHeaderFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [MarshalAs(UnmanagedType.BStr), In] string bstrStyle, [In] int nSize);
		[DispId(121), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetHeaderFontDescriptor();
		[DispId(122), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveHeaderFont();
		[DispId(126), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetColumnFormat([In] int nIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(127)]
		void SetColumnFormat([In] int nIndex, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
		/// <summary>
		/// HitTest takes the point as two plain ints and returns an int whose meaning is defined by
		/// the native control.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(128)]
		int HitTest([In] int x, [In] int y);
	}
}
