/*
 * Holds the local, system and user settings objects and a UseSystemSettings switch. It also has
 * read-only copies of call options found on those objects, plus Load, Save and location lookup by
 * country code.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    public interface ISettingsManager
    {
        bool IgnoreCallInfoChanged { get; }

        bool IgnoreCallReasonTransfer { get; }

        bool LocalUserDirectory { get; set; }

        ILocalSettings Local { get; }

        ISystemSettings System { get; }

        IUserSettings User { get;  }

        bool UseSystemSettings { get; set; }

        object[] Locations { get; }

        bool UseRestrictedNumber { get; }

        int RestrictedNumberCount { get; }

        bool ReconnectOnCallEnd { get;  }

        bool DropOnEndCall { get; }

        bool ReconnectOnStartUp { get; }

        bool UseOfferingWaitForm { get; }

        ILocation GetLocationByCountryCode(string countryCode);

        bool Load();

        IDevice GetPrecursorDefaultDevice();

        void Save();

        void TryLoadLocationDefault();
    }       
}
