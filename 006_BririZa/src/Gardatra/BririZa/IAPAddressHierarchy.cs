/*
 * COM contract for address hierarchy dialogs. Read-only properties expose selected groups, user
 * name, main-record and privacy flags, and a table template. The remaining methods build or show
 * hierarchies for a data source id or table handle and return bool results, with new or current
 * ids handed back through out parameters.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace  Gardatra.BririZa
{
	/// <summary>
	/// COM Interface IAPAddressHierarchy
	/// </summary>
	/// 
	[Guid("1657EDCB-D6EA-415f-B083-78CBAF877E18")] 
		[ComVisible(true)]
	public interface IAPAddressHierarchy
	{
		bool		ShowDialog(int mode);
		string		GetSelectedGroups { get; }
		string		GetSelectedUserName { get; }
		bool		IsMainRecord { get; }
		bool		IsPrivate { get; }
		bool		IsPublic { get; }
		string		TableTemplate { get; }

		bool		CreateHierarchyFamily (int dataSourceId, bool buildHMode, out int newId);  
		bool		ConfigCreateHierarchyFamily(string configString, out string newConfigString);
		int		    DisplayMainAndSubAddresses(int mainId); 
		bool		ShowBuildHierarchyDialog(int tableHandle, out int currentID, out bool useExitingAddress);
		void		SetSelectedGroups(string userGroups);
		bool		HandleSingleAddresses(int tableHandle, int adrId, out int newAdrId);

	}
}
