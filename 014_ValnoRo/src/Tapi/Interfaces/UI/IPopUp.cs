/*
 * Popup window contract that exposes its handle, owner, search text and the selected data table,
 * phone entry and call. Show opens a chosen PopUpFolder tab, and other methods hide and close the
 * window and refresh its position, calls, call queue and data.
 */
namespace ValnoRo.Tapi.Interfaces.UI
{
    using ValnoRo.Tapi.Enums;
    using ValnoRo.Tapi.Interfaces.BL;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public interface IPopUp
    {
        IntPtr Handle { get; }

        string Search { get; set; }

        DataTable SelectedDataTable { get; }

        IPhoneInfo SelectedPhoneInfo { get; }

        ICall SelectedCall { get; }

        IWin32Window Owner { get; }

        void RefreshWindowPosition();

        void RefreshCallQueue();

        void Close();

        void Show(PopUpFolder folder);

        void Hide();

        void UpdateData();

        void UpdateCalls();

        void RefreshState();

        void ShowAddFavoriteDialog();
    }
}
