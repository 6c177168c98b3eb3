using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using APDatabaseManagerModuleLib;

namespace  Gardatra.BririZa
{

	/// <summary>
	/// The Guid fixes this interface's COM identity. Changing the signature requires a new Guid.
	/// </summary>
	[Guid("798DFF7F-DA32-4BDF-BAD5-A9BED7F7FA6A")] 
		[ComVisible(true)]
	public interface IAPSelectionListDialogs
	{
		/// <summary>
		/// processes selectionList corresponding to charCode
		///  charCode correspond to actual pressed function key F3 - F8 (F3 =291)
		/// returns text 
		/// </summary>
		/// <param name="selectionListName"></param>
		/// <param name="currentText"></param>
		/// <param name="tableName"></param>
		/// <param name="fieldName"></param>
		/// <param name="charCode"></param>
		/// <param name="dontShowSelListEntryWithFieldValues"></param>
		/// <returns></returns>
		string DoF3F8Action(string selectionListName, string currentText,
										string tableName,
										string fieldName,int charCode,
										bool dontShowSelListEntryWithFieldValues);
	}
}
