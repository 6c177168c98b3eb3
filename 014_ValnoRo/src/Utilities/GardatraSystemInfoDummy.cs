using System;
using System.Windows.Forms;
using ValnoRo.SystemInfo;
using ValnoRo.Types;

namespace ValnoRo.Utilities
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly.
    /// </summary>
    class GardatraSystemInfoDummy : IGardatraSystemInfo
    {
        #region Private Backing Fields

        private AppSubType                   _appSubType;
        private AppType                      _appType;
        private GardatraApplicationCode         _applicationCode;
        private DateTime?                    _contractEndDate = null;
        /// <summary>
        /// Starts true, so DemoVersion reports a demo until SetDemoVersion passes false.
        /// </summary>
        private bool                         _demoVersion = true;
        private Features                     _disabledFeatures;
        private bool                         _isMalusContract = false;
        private int                          _licenseCount = -1;
        private ProdType                     _prodType;
        private AppType                      _realAppType;
        private int                          _trailDays = -1;
        private int                          _versionBuild = 0;
        private int                          _versionMajor = 0;
        private int                          _versionMinor = 0;
        private string                       _versionName = null;
        private int                          _versionRelease = 0;

        #endregion

        #region Public Properties

        public AppSubType                    AppSubType { get { return _appSubType; } }
        public AppType                       AppType { get { return _appType; } }
        public DateTime?                     ContractEndDate { get { return _contractEndDate; } }
        public bool                          DemoVersion { get { return _demoVersion; } }
        public Features                      DisabledFeatures { get { return _disabledFeatures; } }
        public bool                          IsMalusContract { get { return _isMalusContract; } }
        public int                           LicenseCount { get { return _licenseCount; } }
        public ProdType                      ProdType { get { return _prodType; } }
        public AppType                       RealAppType { get { return _realAppType; } }
        /// <summary>
        /// TrialDays reads _trailDays, which only SetTrailDays writes.
        /// </summary>
        public int                           TrialDays { get { return _trailDays; } }
        public int                           VersionBuild { get { return _versionBuild; } }
        public int                           VersionMajor { get { return _versionMajor; } }
        public int                           VersionMinor { get { return _versionMinor; } }
        public string                        VersionName { get { return _versionName; } }
        public int                           VersionRelease { get { return _versionRelease; } }
        public GardatraApplicationCode          ApplicationCode { get { return _applicationCode; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Ignores all arguments, shows nothing and always reports false.
        /// </summary>
        public bool CheckMalusActiveState(bool showMessage, bool enableSuppressMessage, IWin32Window parent = null)
        {
            return false;
        }

        public string GetProductString()
        {
            // Returns fixed text regardless of app type, version or any other value that was set.
            return "DUMMY";
        }

        #endregion

        #region Configuration Methods

        public void SetAppSubType(string passport, AppSubType appSubType)
        {
            _appSubType = appSubType;
        }

        /// <summary>
        /// realAppType selects the target: true writes RealAppType and false writes AppType, so
        /// each call changes only one of the two.
        /// </summary>
        public void SetAppType(string passport, bool realAppType, AppType appType)
        {
            if (realAppType)
                _realAppType = appType;
            else
                _appType = appType;
        }

        public void SetApplicationCode(string passport, GardatraApplicationCode appCode)
        {
            _applicationCode = appCode;
        }

        public void SetContractEndDate(string passport, DateTime? endDate)
        {
            _contractEndDate = endDate;
        }

        public void SetDemoVersion(string passport, bool demoVersion)
        {
            _demoVersion = demoVersion;
        }

        public void SetDisabledFeatures(string passport, Features disabledFeatures)
        {
            _disabledFeatures = disabledFeatures;
        }

        public void SetIsMalusContract(string passport, bool isMalusContract)
        {
            _isMalusContract = isMalusContract;
        }

        public void SetLicenseCount(string passport, int licenseCount)
        {
            _licenseCount = licenseCount;
        }

        public void SetProdType(string passport, ProdType prodType)
        {
            _prodType = prodType;
        }

        public void SetTrailDays(string passport, int trailDays)
        {
            _trailDays = trailDays;
        }

        /// <summary>
        /// Sets all four version parts at once; VersionName is separate and keeps the value from
        /// SetVersionName.
        /// </summary>
        public void SetVersionInfo(string passport, int major, int minor, int release, int build)
        {
            _versionMajor = major;
            _versionMinor = minor;
            _versionRelease = release;
            _versionBuild = build;
        }

        public void SetVersionName(string passport, string versionName)
        {
            _versionName = versionName;
        }

        #endregion
    }
}
