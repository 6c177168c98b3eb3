/*
 * System telephony settings with every ILocalSettings member except DeactivateSafeSelfClean. It
 * adds subcall digits, a UseUserList switch, and the main, city, country and base numbers. The
 * shared members keep the same names and types, so values can be copied across one to one.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    public interface ISystemSettings
    {
        string DisplayFormat { get; set; }

        int UnhandledCallCount { get; set; }

        int RedailingCount { get; set; }

        int PhonesCount { get; set; }

        int Digits { get; set; }

        string Device { get; set; }

        string OutsideAccess { get; set; }

        int PrefixOutsideAccess { get; set; }

        bool UsePrefixOutsideAccess { get; set; }

        bool UsePrefixInsideAccess { get; set; }

        int PrefixInsideAccess { get; set; }

        bool IgnoreCallInfoChanged { get; set; }

        bool IgnoreCallReasonTransfer { get; set; }

        int SubCallDigits { get; set; }

        bool UseUserList { get; set; }

        string MainNumber { get; set; }

        string CityCode { get; set; }

        string CountryCode { get; set; }

        string BaseNumber { get; set; }

        bool UseRestrictedNumber { get; set; }

        int RestrictedNumberCount { get; set; }

        bool ReconnectOnCallEnd { get; set; }

        bool DropOnEndCall { get; set; }

        bool ReconnectOnStartUp { get; set; }

        bool UseOfferingWaitForm { get; set; }
    }       
}
