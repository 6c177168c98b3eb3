using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.Permissions.BusinessObjects;

namespace ValnoRo.Permissions.Interfaces
{
	/// <summary>
	/// User interface for editing system permissions.
	/// </summary>
	public interface IPermissionControllerUI
	{
		/// <summary>
		/// Shows the administration dialog to modify system permissions, if the permission assembly is located and can be loaded.
		/// </summary>
		/// <param name="owner">The parent window for the whole dialog.</param>
		DialogResult ShowSystemPermissionDialog(IWin32Window owner);


      	/// <summary>
      	/// Lists the menu commands; backstage commands are left out when includeBackstageView is
      	/// false.
      	/// </summary>
      	IEnumerable<MenuCommandItem> GetCommandos(bool includeBackstageView = true);
	}
}
