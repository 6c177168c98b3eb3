/*
 * Exposes Gardatra system information to COM clients, which can read and set version, license,
 * application-type, demo and feature data, query configuration, write to the shared log, and find
 * and launch patches. Most members forward to an IGardatraSystemInfo and an IConfigManager. Both
 * are resolved lazily from GardatraMain.Container and held in static fields, so every instance in
 * the process shares them. Bridge enums and internal enums are converted by casting their numeric
 * values, in both directions. Patch handling runs in three steps: GetRecentPatch picks the newest
 * installed patch executable, UIQuestInstallPatch reads whether to ask first, and Install starts
 * the update service.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using Gardatra.APUtil.FormatManager;
using Gardatra.APUtil.Interfaces;
using ValnoRo;
using ValnoRo.Logging;
using ValnoRo.SessionManagement.Interfaces;
using ValnoRo.SystemInfo;
using ValnoRo.Types;
using ValnoRo.UserManagement;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using ValnoRo.Styles.Interfaces;
using Logger = log4net.Repository.Hierarchy.Logger;
using System.Diagnostics;

namespace Gardatra.APUtil
{
    [Guid("6A40D9D1-610C-4768-813D-6977C8A3090D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [ProgId("Gardatra.APUtil.SystemInfoBridge")]
    public class SystemInfoBridge : ISystemInfoBridge
    {
        /// <summary>
        /// Read by UIQuestInstallPatch from the directory that holds this assembly.
        /// </summary>
        private const string CONFIG_FILENAME = "APUpdateInterop.dll.config";
        /// <summary>
        /// Started by Install from the same directory as this assembly.
        /// </summary>
        private const string UPDATE_EXENAME = "APUpdateService.exe";
        /// <summary>
        /// This fixed passport is passed to the GardatraMain setters, while the SetXxx methods below
        /// forward the passport supplied by the caller.
        /// </summary>
        private static readonly string myPassport = "{8DF3AB60-DA9F-465d-842C-BB90F0487E89}";


        /// <summary>
        /// Static, so it is filled once by the GardatraSystemInfo property and then reused by every
        /// instance.
        /// </summary>
        private static IGardatraSystemInfo gardatraSystemInfo;

        /// <summary>
        /// Static and filled by whichever of the ConfigManager or GardatraSystemInfo properties
        /// runs first; that property also registers it with GardatraMain.
        /// </summary>
        private static IConfigManager configManager;

        /// <summary>
        /// Attaches a new rolling file appender named "UserLogger" to the shared GardatraLogger and
        /// raises that logger to Debug. It creates a new appender on every call and always returns
        /// true.
        /// </summary>
        public bool AddUserLogger(string logFilePath)
        {
            AddAppender(CreateFileAppender("UserLogger", logFilePath));
            return true;
        }

        public bool CheckMalusState()
        {
            return CheckMalusStateEx(false, false);
        }

        public bool CheckMalusStateEx(bool showMessage, bool enableSuppressMessage)
        {
            // Passes null as the third argument; CheckMalusState is this call with no message and
            // no suppression option.
            return GardatraSystemInfo.CheckMalusActiveState(showMessage, enableSuppressMessage, null);
        }

        public string GetActiveSkinName()
        {
            // The style controller is resolved on every call. The method returns an empty string
            // when resolution yields null.
            var styleController = ValnoRo.GardatraMain.Container.ResolveType<IStyleController>();
            if (styleController == null)
            {
                return "";
            }
            return styleController.SkinName;
        }

        public BridgeAPApplicationType GetApplicationType()
        {
            // Reads GardatraMain.ApplicationType directly instead of going through the lazily
            // resolved system info.
            return (BridgeAPApplicationType)GardatraMain.ApplicationType;
        }

        public BridgeAPAppSubType GetAppSubType()
        {
            return (BridgeAPAppSubType)GardatraSystemInfo.AppSubType;
        }

        public BridgeGardatraApplicationCode GetApplicationCode()
        {
            return (BridgeGardatraApplicationCode)GardatraSystemInfo.ApplicationCode;
        }

        public BridgeAPAppType GetAppType()
        {
            return (BridgeAPAppType)GardatraSystemInfo.AppType;
        }

        public string GetCfgValue(string cfgValuePath)
        {
            return ConfigManager.GetCfgValue(cfgValuePath);
        }

        public BridgeAPCustomApplication GetCustomType()
        {
            // A fixed value; nothing is looked up.
            return BridgeAPCustomApplication.eCustomNone;
        }

        public int GetDaysToContractEnd()
        {
            // A fixed value that does not depend on system info or configuration.
            return 36500;
        }

        public int GetDisabledFeatures()
        {
            return (int)GardatraSystemInfo.DisabledFeatures;
        }

        public int GetLicenceCount()
        {
            // GetLicenceCount and GetLicenseCount return the same LicenseCount.
            return GardatraSystemInfo.LicenseCount;
        }

        public int GetLicenseCount()
        {
            return GardatraSystemInfo.LicenseCount;
        }

        public bool GetLocalRunning()
        {
            return ValnoRo.GardatraMain.GardatraStatusInfo.LocalRunning;
        }

        public BridgeAPProdType GetProdType()
        {
            return (BridgeAPProdType)GardatraSystemInfo.ProdType;
        }

        public BridgeAPApplicationType GetRealApplicationType()
        {
            // Casts the same RealAppType value that GetRealAppType returns, but into
            // BridgeAPApplicationType instead of BridgeAPAppType.
            return (BridgeAPApplicationType)GardatraSystemInfo.RealAppType;
        }

        public BridgeAPAppType GetRealAppType()
        {
            return (BridgeAPAppType)GardatraSystemInfo.RealAppType;
        }

        /// <summary>
        /// Scans only the top-level *.exe files in patchPath and takes the text after the last '-'
        /// as major_minor_build. It returns the full path of the newest qualifying patch that is
        /// strictly newer than the given version, or an empty string when there is none or the
        /// directory is missing. For example, "Setup-16_2_40.exe" gives 16020040.
        /// </summary>
        public string GetRecentPatch(int currentVersion, int currentRelease, int currentBuild, string patchPath)
        {
            // Packs the three numbers into one comparable long. For 16, 1, 1130:
            // ((16*100)+1)*10000+1130 = 16011130. The bounds checked below keep the minor to two
            // digits and the build to four, so the fields never overlap.
            var currentPatchVersion = ConvertToVersion(currentVersion, currentRelease, currentBuild);
            var result = string.Empty;
            if (!Directory.Exists(patchPath))
            {
                return string.Empty;
            }
            foreach (var file in Directory.GetFiles(patchPath, "*.exe"))
            {
                var fileName = Path.GetFileNameWithoutExtension(file);
                // Uses the last '-', so earlier hyphens in the name are ignored. A name with no
                // hyphen is skipped.
                var index = fileName.LastIndexOf('-');
                if (index == -1)
                {
                    continue;
                }
                // For example, "Patch-16_1_1130" yields "16", "1" and "1130". Any other number of
                // parts skips the file.
                var versionParts = fileName.Substring(index + 1).Split('_');
                if (versionParts.Length != 3)
                {
                    continue;
                }
                long patchMajor, patchMinor, patchBuild;
                // A part that does not parse leaves its value at 0, so the file is still
                // considered with that field as zero.
                long.TryParse(versionParts[0], out patchMajor);
                long.TryParse(versionParts[1], out patchMinor);
                long.TryParse(versionParts[2], out patchBuild);
                // Only upper bounds are checked; these are the limits that keep the packed value
                // unambiguous.
                if (patchMajor > 99 || patchMinor > 99 || patchBuild > 9999)
                {
                    continue;
                }
                var patchVersion = ConvertToVersion(patchMajor, patchMinor, patchBuild);

                // 16011130 is ConvertToVersion(16, 1, 1130), so patches older than 16.1.1130 are
                // ignored.
                if (patchVersion < 16011130)
                {
                    continue;
                }

                // Both marker files are resolved against the parent of patchPath.
                var rootPath = Path.GetFullPath(patchPath);
                // A patch counts only if both the matching capNN file and its marker under
                // System\InstalledPatches exist. For 16.1.1130 these are gardatra16.cap and
                // Patch_16_1_1130.txt; the minor is not zero-padded.
                var gardatraFile = Path.Combine(rootPath, string.Format(@"..\System\gardatra{0:D2}.cap", patchMajor));
                // The major is padded to two digits and the build to four. So 9, 1, 40 looks for
                // Patch_09_1_0040.txt next to gardatra09.cap.
                var installationInfoXml =
                    Path.Combine(rootPath,
                                 string.Format(@"..\System\InstalledPatches\Patch_{0:D2}_{1:D1}_{2:D4}.txt", patchMajor,
                                               patchMinor, patchBuild));

                // The comparison is strict, so a patch equal to the current version is not
                // returned. Raising currentPatchVersion makes the loop end with the highest
                // version; when two files share a version, the first one enumerated wins.
                if (File.Exists(gardatraFile) && File.Exists(installationInfoXml) && patchVersion > currentPatchVersion)
                {
                    currentPatchVersion = patchVersion;
                    result = file;
                }
            }
            return result;
        }

        public int GetVersionBuild()
        {
            return GardatraSystemInfo.VersionBuild;
        }

        public BridgeAPVersionCode GetVersionCode()
        {
            // Local running takes precedence over the demo flag.
            if (!ValnoRo.GardatraMain.IsLocalRunning)
            {
                return GardatraSystemInfo.DemoVersion ? BridgeAPVersionCode.eVersionDemo : BridgeAPVersionCode.eVersionFull;
            }
            return BridgeAPVersionCode.eVersionLocal;
        }

        public void GetVersionInfo(out int major, out int minor, out int release, out int build)
        {
            major = GardatraSystemInfo.VersionMajor;
            minor = GardatraSystemInfo.VersionMinor;
            release = GardatraSystemInfo.VersionRelease;
            build = GardatraSystemInfo.VersionBuild;
        }

        public int GetVersionMajor()
        {
            return GardatraSystemInfo.VersionMajor;
        }

        public int GetVersionMinor()
        {
            return GardatraSystemInfo.VersionMinor;
        }

        public string GetVersionName()
        {
            return GardatraSystemInfo.VersionName;
        }

        public int GetVersionRelease()
        {
            return GardatraSystemInfo.VersionRelease;
        }

        /// <summary>
        /// Starts APUpdateService.exe with "-progressUI", the quoted installation path and the
        /// patch, and returns true without waiting for it. It returns false when the executable is
        /// absent. Trailing backslashes are trimmed so that "C:\G\" does not end as \" and escape
        /// the closing quote when the command line is parsed.
        /// </summary>
        public bool Install(string gardatraPath, string patch)
        {
            GardatraMain.Logger.Debug("Install called");
            var result = false;
            var executable = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (executable != null && File.Exists(Path.Combine(executable, UPDATE_EXENAME)))
            {
                var info = new ProcessStartInfo(Path.Combine(executable, UPDATE_EXENAME))
                {
                    Arguments =
                        string.Format("-progressUI \"{0}\" \"{1}\"", gardatraPath.TrimEnd(new[] { '\\' }), patch)
                };
                Process.Start(info);
                result = true;
            }
            return result;
        }

        public bool IsGardatraFeatureDisabled(int featureType)
        {
            // The int is cast to ConfigFeature by numeric value; it is not range-checked.
            return ConfigManager.IsGardatraFeatureDisabled((ConfigFeature)featureType);
        }

        public bool IsCustomFeatureDisabled(string featurePath)
        {
            return ConfigManager.IsCustomFeatureDisabled(featurePath);
        }

        public bool IsFeatureDisabled(string featurePath)
        {
            return ConfigManager.IsFeatureDisabled(featurePath);
        }

        public void SetAppSubType(string passport, int appSubType)
        {
            GardatraSystemInfo.SetAppSubType(passport, (AppSubType)appSubType);
        }

        public void SetApplicationCode(string passport, BridgeGardatraApplicationCode bridgeGardatraApplicationCode)
        {
            GardatraSystemInfo.SetApplicationCode(passport, (GardatraApplicationCode)bridgeGardatraApplicationCode);
        }

        public void SetAppType(string passport, bool realAppType, int appType)
        {
            GardatraSystemInfo.SetAppType(passport, realAppType, (AppType)appType);
        }

        public void SetDemoVersion(string passport, bool demoVersion)
        {
            GardatraSystemInfo.SetDemoVersion(passport, demoVersion);
        }

        public void SetDisabledFeatures(string passport, int disabledFeatures)
        {
            GardatraSystemInfo.SetDisabledFeatures(passport, (ValnoRo.SystemInfo.Features) disabledFeatures);
        }

        public void SetProgramAssembliesScope()
        {
            // ORs the flag in, so scopes that are already set are kept and repeated calls change
            // nothing.
            ValnoRo.GardatraMain.GardatraUnityScope |= UnityScope.ProgramAssemblies;
        }

        public void SetFeatureCfgFileName(string fileName)
        {
            ConfigManager.SetFeatureCfgFileName(fileName);
        }

        public void SetLicenseCount(string passport, int licenseCount)
        {
            GardatraSystemInfo.SetLicenseCount(passport, licenseCount);
        }

        public void SetLocalCfgFileName(string fileName)
        {
            ConfigManager.SetLocalCfgFileName(fileName);
        }

        /// <summary>
        /// Both stores are set because GetVersionCode reads GardatraMain.IsLocalRunning while
        /// GetLocalRunning reads GardatraStatusInfo. Setting only one would make them disagree.
        /// </summary>
        public void SetLocalRunning(bool localRunning)
        {
            ValnoRo.GardatraMain.SetLocalRunning(myPassport, localRunning);
            ValnoRo.GardatraMain.GardatraStatusInfo.LocalRunning = localRunning;
        }

        public void SetProdType(string passport, int prodType)
        {
            GardatraSystemInfo.SetProdType(passport, (ProdType)prodType);
        }

        public void SetSystemCfgFileName(string fileName)
        {
            ConfigManager.SetSystemCfgFileName(fileName);
        }

        public void SetSystemDirectory(string systemDir)
        {
            // Uses the fixed passport rather than one from the caller.
            ValnoRo.GardatraMain.SetSystemPath(myPassport, systemDir);
        }

        public void SetTrailDays(string passport, int trailDays)
        {
            GardatraSystemInfo.SetTrailDays(passport, trailDays);
        }

        public void SetVersionInfo(string passport, int major, int minor, int release, int build)
        {
            GardatraSystemInfo.SetVersionInfo(passport, major, minor, release, build);
        }

        public void SetVersionName(string passport, string versionName)
        {
            GardatraSystemInfo.SetVersionName(passport, versionName);
        }

        public bool ShowInfosIfMalusState()
        {
            // The first check runs silently. Only when the malus state is active is it checked
            // again with showMessage set, so the message appears only in that state.
            return CheckMalusState() && GardatraSystemInfo.CheckMalusActiveState(true, false, null);
        }

        /// <summary>
        /// Returns the inverse of configuration/InstallImmediately, so "true" gives false. It
        /// returns true when the file or node is missing or when loading or parsing throws; for
        /// example, "yes" makes Convert.ToBoolean throw.
        /// </summary>
        public bool UIQuestInstallPatch()
        {
            try
            {
                var executingConfig = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (executingConfig != null && File.Exists(Path.Combine(executingConfig, CONFIG_FILENAME)))
                {
                    var configDoc = new XmlDocument();
                    configDoc.Load(Path.Combine(executingConfig, CONFIG_FILENAME));
                    var node = configDoc.SelectSingleNode("configuration/InstallImmediately");
                    if (node != null)
                    {
                        return (!Convert.ToBoolean(node.InnerText));
                    }
                }
            }
            catch
            {
                // Logs only the type name; the exception itself is not recorded.
                ValnoRo.GardatraMain.Logger.Debug(string.Format("{0}.UIQuestInstallPatch: ", GetType().FullName));
            }
            return true;
        }

        public int GetExternUserCount()
        {
            // IUserManagement is resolved on every call.
            return GardatraMain.Container.ResolveType<IUserManagement>().GetMobileUserCount();
        }

        public bool Login(string commandLine, IntPtr windowToHide)
        {
            // Reads GardatraMain.GardatraSystemInfo directly rather than the cached property.
            var appType = AppType2ApplicationType(GardatraMain.GardatraSystemInfo.AppType);

            // The session manager is initialised before LoginUser runs, with the mapped type
            // passed as both of the first two arguments.
            GardatraMain.Container.ResolveType<ISessionManagement>().InitSessionManager(appType, appType, GardatraMain.ApplicationCode,
                      GardatraMain.SystemPath);

            return ConfigManager.LoginUser(commandLine, windowToHide);
        }

        public void LogInfo(string infoMessage)
        {
                // The level check skips the call when Info is disabled; LogDebug does the same for
                // Debug.
                if (ValnoRo.GardatraMain.Logger.IsInfoEnabled)
                {
                    ValnoRo.GardatraMain.Logger.Info(infoMessage);
                }
        }

        public void LogDebug(string debugMessage)
        {
                if (ValnoRo.GardatraMain.Logger.IsDebugEnabled)
                {
                    ValnoRo.GardatraMain.Logger.Debug(debugMessage);
                }
        }

        public void LogError(string errorMessage)
        {
                // Errors are written without a level check.
                ValnoRo.GardatraMain.Logger.Error(errorMessage);
        }

        private GardatraApplicationType AppType2ApplicationType(AppType appType)
        {
            // Any AppType without a case here maps to Undefined.
            switch (appType)
            {
                case AppType.Mobile:
                    return GardatraApplicationType.Mobile;
                case AppType.FrontEnd:
                    return GardatraApplicationType.FrontEnd;
                case AppType.BackEnd:
                    return GardatraApplicationType.BackEnd;
                case AppType.Offline:
                    return GardatraApplicationType.Offline;
                default:
                    return GardatraApplicationType.Undefined;
            }
        }

        private void AddAppender(IAppender appender)
        {
            // Casts to the hierarchy Logger so the level can be set and the appender attached.
            // Each call sets the level to Debug again.
            var logger = (Logger)log4net.LogManager.GetLogger("ValnoRo.Logging.GardatraLogger").Logger;
            logger.Level = logger.Hierarchy.LevelMap["Debug"];
            logger.AddAppender(appender);
        }

        private long ConvertToVersion(long currentVersion, long currentRelease, long currentBuild)
        {
            // Uses long arithmetic, so the int inputs from GetRecentPatch are widened before
            // multiplying.
            return ((currentVersion * 100) + currentRelease) * 10000 + currentBuild;
        }

        private IAppender CreateFileAppender(string name, string fileName)
        {
            // Rolls by size: at 500KB the file is rolled and at most two backups are kept, while
            // StaticLogFileName keeps writing under the same name. MinimalLock holds the file open
            // only while writing. Header and footer mark where a logging session starts and ends.
            var appender = new RollingFileAppender
                {
                    Name = name,
                    File = fileName,
                    RollingStyle = RollingFileAppender.RollingMode.Size,
                    AppendToFile = true,
                    MaxSizeRollBackups = 2,
                    MaximumFileSize = "500KB",
                    StaticLogFileName = true,
                    LockingModel = new FileAppender.MinimalLock(),
                    Layout = new PatternLayout("%d{dd.MMM.yyyy HH:mm:ss,fff} [%t] %c{2} %-5p - %m%n")
                        {
                            Header = "\r\n[Start]\r\n",
                            Footer = "[End]\r\n"
                        }
                };
            ((PatternLayout)appender.Layout).ActivateOptions();
            // The layout and then the appender must be activated before use; otherwise the options
            // set above do not take effect.
            appender.ActivateOptions();
            return appender;
        }

        /// <summary>
        /// The config manager is resolved and registered with GardatraMain before system info is first
        /// resolved.
        /// </summary>
        private IGardatraSystemInfo GardatraSystemInfo
        {
            get
            {
                if (null == gardatraSystemInfo)
                {
                    // Skipped when the ConfigManager property has already resolved and registered
                    // it.
                    if (configManager == null)
                    {
                        // Falls back to GardatraMain.ConfigManager when the container yields null.
                        configManager = ValnoRo.GardatraMain.Container.ResolveType<IConfigManager>() ?? ValnoRo.GardatraMain.ConfigManager;
                        ValnoRo.GardatraMain.SetConfigManager(myPassport, configManager);
                    }
                    // A null result is cached as null, so the next access resolves again.
                    gardatraSystemInfo = ValnoRo.GardatraMain.Container.ResolveType<IGardatraSystemInfo>();
                }
                return gardatraSystemInfo;
            }
        }

        /// <summary>
        /// Performs the same resolve-and-register step as GardatraSystemInfo, so whichever property
        /// runs first does the registration.
        /// </summary>
        private IConfigManager ConfigManager
        {
            get
            {
                if (null == configManager)
                {
                    configManager = ValnoRo.GardatraMain.Container.ResolveType<IConfigManager>() ?? ValnoRo.GardatraMain.ConfigManager;
                    ValnoRo.GardatraMain.SetConfigManager(myPassport, configManager);
                }
                return configManager;
            }
        }
    }
}
