using System;
using System.Windows.Forms;
using ValnoRo.UserManagement;


namespace ValnoRo.NotificationService.Interfaces
{
    /// <summary>
    /// Provides userinterface methods to the notification service controller.
    /// </summary>
    public interface INotificationServiceControllerUI
    {
        /// <summary>
        /// Opens the database notification service event wizard to edit the given event. 
        /// </summary>
        Guid ShowEventWizard(GardatraNotificationEvent evt, IWin32Window parent);

        /// <summary>
        /// Shows the database notification service event list.
        /// </summary>
        void ShowEventList();
    }
}
