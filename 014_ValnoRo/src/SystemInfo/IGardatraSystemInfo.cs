/*
 * Read-only view of product, application, feature, version and license state, where each value has
 * its own setter method that also takes a passport string. Reads go through the properties and
 * changes through the Set methods, since the properties declare no setters. CheckMalusActiveState
 * can show a message, optionally with a way to suppress it, over an optional parent window, and
 * GetProductString returns the product text.
 */
using System;
using ValnoRo.Types;

namespace ValnoRo.SystemInfo
{
    public interface IGardatraSystemInfo
    {
        ProdType ProdType { get; }
        AppType AppType { get; }
        AppType RealAppType { get; }
        AppSubType AppSubType { get; }
        GardatraApplicationCode ApplicationCode { get; }
        Features DisabledFeatures { get; }
        int VersionMajor { get; }
        int VersionMinor { get; }
        int VersionRelease { get; } 
        int VersionBuild { get; }
        bool DemoVersion { get; }
        int LicenseCount { get; }
        int TrialDays { get; }
        string VersionName { get; }
        bool IsMalusContract { get; }

        void SetProdType(string passport, ProdType prodType);
        void SetAppType(string passport, bool realAppType, AppType appType);
        void SetAppSubType(string passport, AppSubType appSubType);
        void SetApplicationCode(string passport, GardatraApplicationCode scope);
        void SetDisabledFeatures(string passport, Features disabledFeatures);
        void SetVersionInfo(string passport, int major, int minor, int release, int build);
        void SetDemoVersion(string passport, bool demoVersion);
        void SetLicenseCount(string passport, int licenseCount);
        void SetTrailDays(string passport, int trailDays);
        void SetVersionName(string passport, string versionName);
        void SetIsMalusContract(string passport, bool isMalusContract);
        /// <summary>
        /// ContractEndDate is nullable, and SetContractEndDate accepts null as well.
        /// </summary>
        DateTime? ContractEndDate { get; }
        void SetContractEndDate(string passport, DateTime? endDate);
        bool CheckMalusActiveState(bool showMessage, bool enableSuppressMessage, System.Windows.Forms.IWin32Window parent = null);

        string GetProductString();
    }


}
