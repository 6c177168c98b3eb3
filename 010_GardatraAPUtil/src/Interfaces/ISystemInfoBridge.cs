/*
 * Declares the COM contract for process-wide system information. Setters record product type,
 * application type and subtype, disabled features, version, license and trial data, configuration
 * file names and directories. Getters read these values back. The contract also covers
 * configuration and feature checks, patch installation, malus-state checks, login and logging.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("7C2D3E62-1F13-487C-BFEA-D26189EBDE50")]
    public interface ISystemInfoBridge
    {
        /// <summary>
        /// The passport string is the first argument of every setter for product, application,
        /// feature, version, license and trial data; the configuration file, directory and
        /// local-running setters take no passport.
        /// </summary>
        void SetProdType(string passport, int prodType);

        /// <summary>
        /// This is the only setter with a realAppType flag; the getters below include both
        /// GetAppType and GetRealAppType.
        /// </summary>
        void SetAppType(string passport, bool realAppType, int appType);

        void SetAppSubType(string passport, int appSubType);

        void SetApplicationCode(string passport, BridgeGardatraApplicationCode bridgeGardatraApplicationCode);

        void SetDisabledFeatures(string passport, int disabledFeatures);

        void SetProgramAssembliesScope();

        void SetVersionInfo(string passport, int major, int minor, int release, int build);

        void SetDemoVersion(string passport, bool demoVersion);

        void SetLicenseCount(string passport, int licenseCount);

        void SetTrailDays(string passport, int trailDays);

        void SetVersionName(string passport, string versionName);

        void SetSystemCfgFileName(string fileName);

        void SetLocalCfgFileName(string fileName);

        void SetFeatureCfgFileName(string fileName);

        string GetCfgValue(string cfgValuePath);

        bool IsGardatraFeatureDisabled(int featureType);

        bool IsFeatureDisabled(string featurePath);

        bool IsCustomFeatureDisabled(string featurePath);

        bool AddUserLogger(string logFilePath);

        void SetSystemDirectory(string systemDir);

        void SetLocalRunning(bool localRunning);

        string GetRecentPatch(int version, int release, int build, string patchPath);

        bool UIQuestInstallPatch();

        bool Install(string gardatraPath, string patch);

        int GetDaysToContractEnd();

        bool CheckMalusState();

        /// <summary>
        /// Anzeigen der Meldungen zu einem Malus Zustand.
        /// </summary>
        /// <returns>Irgendein Malus Zustand liegt an.</returns>
        bool ShowInfosIfMalusState();

        /// <summary>
        /// Takes showMessage and enableSuppressMessage flags, which neither CheckMalusState nor
        /// ShowInfosIfMalusState takes.
        /// </summary>
        bool CheckMalusStateEx(bool showMessage, bool enableSuppressMessage);

        string GetActiveSkinName();

        bool GetLocalRunning();

        BridgeAPCustomApplication GetCustomType();

        BridgeAPProdType GetProdType();

        BridgeAPAppType GetAppType();

        BridgeAPAppType GetRealAppType();

        BridgeAPAppSubType GetAppSubType();

        BridgeGardatraApplicationCode GetApplicationCode();

        BridgeAPVersionCode GetVersionCode();

        string GetVersionName();

        int GetLicenceCount();

        /// <summary>
        /// Returns all four version parts at once through out parameters, while GetVersionMajor,
        /// GetVersionMinor, GetVersionRelease and GetVersionBuild return them one at a time.
        /// </summary>
        void GetVersionInfo(out int major, out int minor, out int release, out int build);

        int GetDisabledFeatures();

        BridgeAPApplicationType GetApplicationType();

        BridgeAPApplicationType GetRealApplicationType();

        int GetVersionBuild();

        int GetVersionMajor();

        int GetVersionMinor();

        int GetVersionRelease();

        int GetLicenseCount();

        int GetExternUserCount();

        /// <summary>
        /// Nur für Gardatra-Systemdienste
        /// </summary>
        /// <param name="commandLine">Hier darf nur der durss-Parameter übergeben werden.</param>
        /// <param name="windowToHide">Dieser Parameter wird momentan nicht unterstützt da die alte aPUtil.lib die 
        /// Anmeldung zunächst mit dem alten Dialog gemacht hat und jetzt im VCL .net werden wir derzeit das
        /// alt Form noch nicht angezeigt.</param>
        /// <returns>Ist immer true.</returns>
        bool Login(string commandLine, IntPtr windowToHide);
        /// <summary>
        /// LogInfo, LogDebug and LogError each take one message; IXpoBridge declares the same three
        /// methods.
        /// </summary>
        void LogInfo(string infoMessage);

        void LogDebug(string debugMessage);

        void LogError(string errorMessage);
    }
}
