/*
 * Local telephony settings: display format, list sizes, digits, device, outside and inside access
 * prefixes, and flags for call info, transfer, restricted numbers, reconnecting, dropping and the
 * offering wait form.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    public interface ILocalSettings
    {
        string DisplayFormat { get; set; }

        int UnhandledCallCount { get; set; }

        int RedailingCount { get; set; }

        int PhonesCount { get; set; }

        int Digits { get; set; }

        string Device { get; set; }

        bool DeactivateSafeSelfClean { get; set; }

        string OutsideAccess { get; set; }

        /// <summary>
        /// Each prefix is an int, paired with a Use flag such as UsePrefixOutsideAccess.
        /// </summary>
        int PrefixOutsideAccess { get; set; }

        bool UsePrefixOutsideAccess { get; set; }

        bool UsePrefixInsideAccess { get; set; }

        int PrefixInsideAccess { get; set; }

        bool IgnoreCallInfoChanged { get; set; }

        bool IgnoreCallReasonTransfer { get; set; }

        bool UseRestrictedNumber { get; set; }

        int RestrictedNumberCount { get; set; }

        bool ReconnectOnCallEnd { get; set; }

        bool DropOnEndCall { get; set; }

        bool ReconnectOnStartUp { get; set; }

        bool UseOfferingWaitForm { get; set; }
    }
}
