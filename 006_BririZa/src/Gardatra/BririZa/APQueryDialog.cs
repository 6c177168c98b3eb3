using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

using log4net;
using log4net.Config;
using ValnoRo;

using APDatabaseManagerModuleLib;

namespace Gardatra.BririZa
{
	/// <summary>
	/// eQueryDeleteExisting == 0 .. delete existing records in destination table then fill with new addresses
	/// eQueryAddToExisting == 1 .. add new addresses to existing records within destination table
	/// eQueryRemoveFromExisting == 2 .. remove addresses from existing records within destination table
	/// eQueryInQuery == 3 ..execute query within query resultset
	/// eQueryDeleteExistingQBE == 4 ..delete existing records in destination table then fill with new addresses, work on query by example destination table
	/// eQueryModeUndefined == 5 .. query mode not defined, will be set with first active-x event call
	/// </summary>
	[Guid("DDAB4BE0-F1B1-47D1-83F1-0DA2E88A5436")] 
		[ComVisible(true)]
	public enum APQueryBridgeMode  : int
	{
		/// <summary>
		/// The values are fixed explicitly because COM clients pass them as plain ints. Renumbering
		/// a member would change its meaning for those clients.
		/// </summary>
		eQueryDeleteExisting               = 0,
		eQueryAddToExisting                = 1,
		eQueryRemoveFromExisting           = 2,
		eQueryInQuery                      = 3,
		eQueryDeleteExistingQBE            = 4,
		/// <summary>
		/// This member is the initial state until the first ActiveX event sets a real mode. It is
		/// not an action of its own.
		/// </summary>
		eQueryModeUndefined                = 5
	}


	/// <summary>
	///  eQuerymodeStandard             = 0, normal mode as default
	///  eQuerymodeRecord               = 1, record mode - without execution of query
	///  eQuerymodePlay                 = 2, replay mode - without any user actions
	///  eQuerymodePlaySingleStep       = 3  replay mode - ask user for any step to execute, display each step before execution
	/// </summary>
	[Guid("A9ABF874-7B94-4224-8F29-F7F0A477E1C7")] 
		[ComVisible(true)]
	public enum APQueryManagerBridgeMode : int
	{
		/// <summary>
		/// These values cross the COM boundary as int, and IAPQueryModeDialog.ShowModeDialog
		/// receives them. Keep the numbers unchanged.
		/// </summary>
		eQuerymodeStandard             = 0, 
		eQuerymodeRecord               = 1,
		eQuerymodePlay                 = 2,
		eQuerymodePlaySingleStep       = 3
	}
}
