/*
 * COM contract with one call that opens a contact list, given a database manager from the
 * referenced COM library.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using APDatabaseManagerModuleLib;

namespace  Gardatra.BririZa
{
  /// <summary>
	/// COM Interface IAPContactsDialogs
	/// </summary>
	[Guid("C030C00C-5129-41e1-8FDE-B165740539EC")] 
		[ComVisible(true)]
  public interface IAPContactsDialogs
  {
       void   DisplayContactList(IAPDatabaseManager dbManager);
  }
}
