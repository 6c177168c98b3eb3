/*
 * COM contract with one bool-returning call that opens a relational record creation dialog for a
 * named table.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using APDatabaseManagerModuleLib;

namespace  Gardatra.BririZa
{
  /// <summary>
	///  Interface IAPRecordCreateDialogs
	/// </summary>
	[Guid("8C75C97C-66B8-4AB3-857E-2393309DA7E3")] 
	[ComVisible(true)]
  public interface IAPRecordCreateDialogs
  {
		bool    CreateRelationalRecordDialog(string tableName);
  }
}
