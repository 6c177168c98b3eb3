using System;
using System.Windows.Forms;

namespace ValnoRo.UserManagement
{
    /// <summary>
    /// Dialogs for user management.
    /// </summary>
    public interface IUserManagementUI
    {
        /// <summary> DialogSelectAdGroup show </summary>
        /// <param name="parent">The parent window. Null, if no parent exists..</param>
        /// <returns>These are the currently selected groups in the format "\"sTestgruppe1\";\"sTestgruppe2\";\"sTestgruppe3\""</returns>
        string ShowDlgAdGroupSelection(IWin32Window parent);

        /// <summary> DialogChangeUserPassword </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="newPassword">[out] </param>
        /// <returns></returns>
        Boolean ChangeUserPasswordDialog(IWin32Window owner, out String newPassword);
    }
}
