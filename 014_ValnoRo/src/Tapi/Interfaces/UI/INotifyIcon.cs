/*
 * Tray icon contract with visibility, expand and taskbar flags, a mouse Click event, and a ToolTip
 * shown for a given number of milliseconds with a ToolTipIcon.
 */
namespace ValnoRo.Tapi.Interfaces.UI
{
    using System.Windows.Forms;

    public interface INotifyIcon
    {
        bool IsVisible { get; set; }

        bool Expand { get; set; }

        bool ShowInTaskbar { get; set; }

        event MouseEventHandler Click;

        void RefreshState();

        void Close();

        void ToolTip(int milliseconds, string title, string msg, ToolTipIcon toolTipIcon);
    }
}
