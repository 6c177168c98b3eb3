/*
 * Static entry point for license checks, update checks, logger options, client log upload and the
 * info dialog. Each public method builds new LicenseManager or UpdateManager objects from the same
 * product description and system folder, so nothing is cached between calls. Logger is read on
 * every call: it is passed to both managers and is also searched for a rolling log file directory.
 */
using DevExpress.XtraEditors;
using Renbetec.LicenseClient.Licensing;
using Renbetec.LicenseClient.Updates;
using Renbetec.Common.Log4Net;
using Renbetec.Common.Util;
using Renbetec.PhonePlus.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValnoRo;
using Renbetec.LicenseClient.LicenseService;

namespace Renbetec.PhonePlus.Licensing
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class PhonePlusLicenseManager
    {
        private static LicenseManager CreateLicenseManagerInstance()
        {
            ProductInformation productInformation = GetProductInformation();

            // A non-empty SpecificGardatraSystemPath wins over GardatraMain.SystemPath, so tests can
            // point the license files at their own folder.
            string gardatraSystemPath = !string.IsNullOrEmpty(SpecificGardatraSystemPath) ? SpecificGardatraSystemPath : GardatraMain.SystemPath;

            return new LicenseManager(productInformation, new DirectoryInfo(gardatraSystemPath), Logger);
        }

        /// <summary>
        /// Uses the same folder choice as the license manager, so license and update files are
        /// looked up in one directory.
        /// </summary>
        private static UpdateManager CreateUpdateManagerInstance()
        {
            ProductInformation productInformation = GetProductInformation();
            string gardatraSystemPath = !string.IsNullOrEmpty(SpecificGardatraSystemPath) ? SpecificGardatraSystemPath : GardatraMain.SystemPath;
            return new UpdateManager(productInformation, new DirectoryInfo(gardatraSystemPath), Logger);
        }

        /// <summary>
        /// Key text passed unchanged as ProductKey in GetProductInformation, its only use in this
        /// class.
        /// </summary>
        private const string _publicKey = "PFJTQUtleVZhbHVlPjxNb2R1bHVzPjZDSkZxR0hBNk1tVlF6R3l4V2hMenRyOVBZTXBSZ3MwUElmRVNTMUwyYWNxclN6NitKSkR3L0VqYlVoMkR1NXkxQ1JPMTFEaldmSmFiZG5kMlIwM3J0dXdxQXRvNE5vdld5OHg4UlVBSCtxZ3IvNHFPTS95ZXNBaVFZT25HZVNzZGZoQmhDSTBILzVaSjZMMjJMaVJJL1BQR2JGR2E1T2Q3eklvSVZOd2c0VkF1elAydHJORjRtdDJOMngvRmpSWlRWZXRSOGUxczFoT3ZmeUZNU01KTSs5cGNvSFVpOWhFcW5CNGJsQ21CTFN4ci9nL25NLzczM2VDakNQdXlTczU1WDJZWXVDNE83R1l0VVlBQXd2UHNqWmlqMnVLK3ZTQmR6Y1llSzdaYWJCWnRyV28rRytJU1JBQTJ3QXdSVlZkUmVuNUdrbndycTR5M0xwTGpZb0pRdz09PC9Nb2R1bHVzPjxFeHBvbmVudD5BUUFCPC9FeHBvbmVudD48L1JTQUtleVZhbHVlPg==";

        /// <summary>
        /// Caller can overwrite this in Tests
        /// </summary>
        public static string SpecificGardatraSystemPath { get; set; }

        /// <summary>
        /// May be null. GetProductInformation then leaves LogPath null, and the managers receive
        /// null as their logger.
        /// </summary>
        public static Logger Logger { get; set; }

        /// <summary>
        /// Checkt die Lizenz der aktuell eingestellten Datenbank-Instanz.
        /// </summary>
        /// <param name="context">Der Context</param>
        /// <param name="displayMessageBox">Gibt an, ob eine eventuelle Fehlermeldung direkt als MessageBox angezeigt werden soll</param>
        /// <returns>Wahr, wenn die Lizenz in Ordnung ist, sonst falsch</returns>
        public static bool IsLicensed(PhonePlusContext context, bool displayMessageBox)
        {
            // A new manager is created per call, so nothing from a previous check is reused here.
            LicenseManager licenseManager = CreateLicenseManagerInstance();

            LicenseStates state = licenseManager.CheckLicense(context.UserShortname );

            // Only these two states count as licensed; any other state returned by CheckLicense
            // means unlicensed.
            bool licensed = state == LicenseStates.ValidApiKey || state == LicenseStates.ValidVersionedOfflineLicense;

            // With displayMessageBox false the failure is silent, and only the return value
            // reports it.
            if (!licensed && displayMessageBox)
            {
                XtraMessageBox.Show("Lizenz ist ungültig.", "Lizenz");
            }

            return licensed;
        }

        /// <summary>
        /// Prüft, ob es Updates gibt.
        /// </summary>
        /// <returns>Der Update-Status.</returns>
        public static UpdateManager.UpdateStates CheckForUpdates()
        {
            UpdateManager updateManager = CreateUpdateManagerInstance();
            // With the auto updater off, NoUpdate is returned without asking the update manager,
            // so callers cannot tell a disabled updater from an up-to-date one.
            if (updateManager.UseAutoUpdater)
                return updateManager.CheckForUpdates(false);
            return UpdateManager.UpdateStates.NoUpdate;
        }

        private static ProductInformation GetProductInformation()
        {
            // Stays null unless the logger's first appender is a rolling file appender. In that
            // case it holds the folder of that appender's log file.
            string logPath = null;

            // Any exception while probing the logger is swallowed and logPath stays null, so a
            // logging setup problem cannot stop the product description from being built.
            try
            {
                //try to access the ProgramLogging path and read the log directory from it
                if (Logger?.Log4NetLogger.Logger is log4net.Repository.Hierarchy.Logger logger && logger.Appenders.Any())
                {
                    // Only the first appender is inspected; a file appender further down the list
                    // is ignored.
                    if (logger.Appenders[0] is log4net.Appender.RollingFileAppender rollingFileAppender)
                        logPath = Path.GetDirectoryName(rollingFileAppender.File);
                }
            }
            catch (Exception)
            {
                //do nothing, we can display the logging later on when its there
            }

            // Fixed product description used by both managers: single tenancy, demo mode off, auto
            // updater enabled, and only Germany and Austria as license countries.
            ProductInformation productInformation = new ProductInformation
            {
                ProductAssembly = typeof(PhonePlusLicenseManager).Assembly,
                ProductLicenseFileName = "PhonePlus 8.0.lic",
                LicenseProductName = "PHONE+PLUS 8.0",
                ProductName = "PHONE+PLUS",
                AvailableLicenseCountries = new List<LicenseCountry> { LicenseCountry.Germany, LicenseCountry.Austria },
                ProductKey = _publicKey,
                HandbuchUrl = "https://docs.example/",
                ProductTenancy = ProductTenancies.SingleTenancy,
                DemoModeEnabled = false,
                UpdateInformationFileName = "PhonePlus_UpdateInformation_8.0.lic",
                UpdaterFileName = "PhonePlus-Updater.exe",
                UpdaterSubFolderName = "PhonePlus-Updater",
                EnableAutoUpdater = true,
                LogPath = logPath
            };

            return productInformation;
        }

        /// <summary>
        /// Liefert Logger-Optionen für den aktuell eingestellten Verzeichnisbaum
        /// </summary>
        /// <returns>Logger-Optionen</returns>
        public static LoggerOptions LoadLoggerOptions()
        {
            // Delegates to a newly created license manager, so the options reflect the system
            // folder chosen at call time.
            return CreateLicenseManagerInstance().LoadLoggerOptions();
        }

        public static async Task UpdateClientLogAsync()
        {
            await CreateLicenseManagerInstance().UpdateClientLogAsync();
        }

        /// <summary>
        /// Öffnet den Info-Dialog.
        /// </summary>
        /// <param name="form">Das übergeordnete Fenster</param>
        /// <param name="logger">Der Logger</param>
        public static void OpenInfoDialog(Form form, ILogger logger)
        {
            LicenseManager licenseManager = CreateLicenseManagerInstance();
            UpdateManager updateManager = CreateUpdateManagerInstance();

            // The using block disposes the dialog after the modal ShowDialog returns. Both
            // managers are created only for this dialog.
            using (Renbetec.LicenseClient.Licensing.ProductInfoDialog productInfoDialog = new ProductInfoDialog(licenseManager, updateManager, true, logger))
                productInfoDialog.ShowDialog(form);
        }
    }
}
