using System;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;
using ValnoRo.ConfigManager;

namespace ValnoRo.SystemInfo
{
    /// <summary>
    /// Access to the system, local and feature configuration files and switches.
    /// </summary>
    public interface IConfigManager
    {
        void SetSystemCfgFileName(string fileName);
        void SetLocalCfgFileName(string fileName);
        void SetFeatureCfgFileName(string fileName);
        void SetSystemCfgValue(string val, string name);
        /// <summary>
        /// Returns defaultResult when the switch cannot be evaluated.
        /// </summary>
        bool GetCfgSwitchState(string cfgSwitchPath, bool defaultResult);

        /// <summary>
        /// Liefert ein config property
        /// </summary>
        /// <param name="cfgValuePath"></param>
        /// <returns></returns>
        string GetCfgValue(string cfgValuePath);

        /// <summary>
        /// Liefert ein config property aber cached. Also das config property wird gecached
        /// </summary>
        /// <param name="cfgValuePath"></param>
        /// <param name="defaultResult"></param>
        /// <returns></returns>
        string GetCfgValueCached(string cfgValuePath, string defaultResult);


        /// <summary>
        /// Returns defaultVal when stringVal does not convert.
        /// </summary>
        bool ConvertString2Bool(string stringVal, bool defaultVal);
        bool IsGardatraFeatureDisabled(ConfigFeature featureType);
        bool IsCustomFeatureDisabled(string featurePath);
        bool IsFeatureDisabled(string featurePath);
        IFormatConfigurationSettings GetFormatConfigurationSettings(FormatType formatType, bool isSerialLetter = false);
        bool LoginUser(string commandLine, Object param);
        bool LogoutUser();

        /// <summary>
        /// Activates Basic License, if not supported does nothing.
        /// </summary>
        void ActivateLicense();

        /// <summary>
        /// Gets BasicLicense-Data
        /// </summary>
        /// <returns></returns>
        BasicLicenseData GetBasicLicenseInformation();
    }
}
