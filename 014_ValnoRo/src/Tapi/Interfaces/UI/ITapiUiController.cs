/*
 * UI-side controller that exposes the telephony controller, the popup and the tray icon, and
 * raises Action, Message and Error events. It installs, optionally ignoring configuration, and
 * places calls or shows the call dialog for an address.
 */
namespace ValnoRo.Tapi.Interfaces.UI
{
	using ValnoRo.Tapi.Interfaces.BL;
	using System;
	using System.Windows.Forms;

	public interface ITapiUiController : IDisposable
	{
		#region Properties

		bool HasDialogs { get; }

		event ActionEventHandler Action;

		ActionEventHandler Transmit { get; }

		ITapiController TAPI { get; }

		IPopUp PopUp { get; }

		INotifyIcon Notify { get; }

		#endregion

		#region Methods

		bool SendInfoToolMsg(string msg);

		bool SendErrorToolMsg(string error);

		event MessageEventHandler Message;

		event ErrorEventHandler Error;

		void Deinstall();

		void Install(bool ignoreConfig = false);

		bool MakeCall(int addressId, string phoneNumber);

		bool ShowCallDialog(int adressId, Guid adressActivityId);

		void HandleFindNumber(string text);

		#endregion
	}
}
