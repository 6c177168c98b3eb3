/*
 * Collects flags, URLs, text blocks and enum-typed behaviour choices for the double-opt-in feature
 * as plain serializable properties.
 */
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Database;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.General
{
    public class GeneralSettings
    {
        public bool AutoConnectAddress { get; set; }
        public BlockingBehaviour BlockingBehaviour { get; set; }
        public bool DeactivateFieldSymbolInInputMasks { get; set; }
        public string DoubleOptInConfirmationUrl { get; set; }
        public DoubletAddressFoundBehaviour DoubletAddressFoundBehaviour { get; set; }
        public string DownloadCenterUrl { get; set; }
        public bool IsActivated { get; set; }
        public bool IsDoiInitialized { get; set; }
        public string LegalInfo { get; set; }
        public bool ManualConfirmationLink { get; set; }
        public string NewsLetterServiceUrl { get; set; }
        public NoAddressFoundBehaviour NoAddressFoundBehaviour { get; set; }
        public bool PasswordRequired { get; set; }
        public string PrivacyPolicy { get; set; }
        public ReactivationOption ReactivationOption { get; set; }
        public bool SetBlockingFlagForLinkedAddress { get; set; }
        public UniqueAddressFoundBehaviour UniqueAddressFoundBehaviour { get; set; }
        public UnsubcribedBehaviour UnsubcribedBehaviour { get; set; }
        public bool UseLegalInfo { get; set; }

        /// <summary>
        /// Only PasswordRequired departs from the type defaults. Other bools start false, strings
        /// start null and enum properties start at their zero value. Because deserialization runs
        /// this constructor, XML lacking a PasswordRequired element yields true.
        /// </summary>
        public GeneralSettings()
        {
            PasswordRequired = true;
        }

    }
}
