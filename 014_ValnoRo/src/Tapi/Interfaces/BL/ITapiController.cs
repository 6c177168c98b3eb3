/*
 * Central telephony controller contract. It exposes the settings and the call, device, substation,
 * redialing, phone, unhandled call, favorite and call queue lists, and it raises Message, Error
 * and Action events. Number helpers turn a raw number into dial, display and phone strings or
 * classify its PhoneType. Phone index lookups map numbers to address entries. Install, Deinstall
 * and CloseAllLines are separate calls, and the controller is disposable.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    using System;

    public delegate void MessageEventHandler(string msg);

    public delegate void ErrorEventHandler(string msg);

    public interface ITapiController : IDisposable
    {
        ISettingsManager SettingsManager { get; }
        
        string Info { get; }

        ISubstationList SubstationList { get; }

        ICallList CallList { get; }

        IRedialingList Redialings { get; }

        IPhoneList Phones { get; }

        IUnhandledCallList UnhandeldCalls { get; }

        IDeviceList DeviceList { get; }

        IFavoriteList Favorites { get; }

        ActionEventHandler Transmit { get; }

        bool DailingProcess { get; set; }

        event MessageEventHandler Message;

        event ErrorEventHandler Error;

        event ActionEventHandler Action;

	    string CurrentUserShortName { get; }

	    string CurrentUserLongName { get; }

	    ICallQueueList CallQueueList { get; }

        void CloseAllLines();
        
        void SendError(string error);

        void SendMessage(string msg);

        bool UpdatePhoneIndex(int adressId, int fieldId, string number);

        bool Install();

        void Deinstall();

	    bool ReorganizePhoneIndex();

        string GetInsideNumber(string number);

        string GetOutsideNumber(string number);

        string DailString(string number);

        string DisplayString(string number);

        string PhoneString(string number);

        Enums.PhoneType PhoneType(string number);

        /// <summary>
        /// The overload with digits returns an array of candidates, while the single-argument
        /// overload returns one entry.
        /// </summary>
        IPhoneInfo[] FindInPhoneIndex(string number, int digits);
        
        IPhoneInfo FindInPhoneIndex(string number);

        IPhoneInfo FindByPhoneIndex(string number, int adressId);

        string GetAdressString(int addressId);

        bool IsInsertInactiveAddressAllowed(int addressId);

        bool IsInsertAllowed(int addressId);

        bool IsTapiActive();
	}
}
