using System.Windows.Forms;

namespace ValnoRo.OutlookSecurity.Interfaces
{
    /// <summary>
    /// With IOutlookSecurity you can access the OutlookSecurityManager. The OutlookSecurityManager can modify Outlook security settings.
    /// </summary>
    public interface IOutlookSecurity
    {
        /// <summary>
        /// Returns true if Outlook is available.
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        /// The default value is false. True means that OutlookSecurityManager is disabled.
        /// </summary>
        bool DisableOutlookSecurity { get; set; }

        /// <summary>
        /// Returns true if an instance of Outlook is running.
        /// </summary>
        bool IsOutlookRunning { get; }

        /// <summary>
        /// If there is an existing instance of Outlook this method returns true. When there is no existing Outlook instance
        /// OpenOutlook will be executed.
        /// </summary>
        bool IsOutlookConfigured(IWin32Window parent = null, bool showWarningDialog = true);
    }
}
