/*
 * Reads and writes one GardatraPlacetelSettings object per address database as JSON, using the
 * JsonSettings base for the actual file access. Both static methods build the same default path
 * beside the current database when no path is given. Each stores the settings inside an
 * AppSettings wrapper. Any failure is logged through the caller's logger and then rethrown.
 */
using ValnoRo;
using Newtonsoft.Json;
using Renbetec.GardatraPlacetel.Model.Settings;
using Renbetec.Common.Util;
using System;
using System.IO;
using Renbetec.Common.Settings;

namespace Renbetec.GardatraPlacetel.Views.AppSettings
{
    public class AppSettings : JsonSettings<AppSettings>
    {
        /// <summary>
        /// One static field backs both the protected override and the public static Logger, so
        /// setting either one changes the logger for every instance.
        /// </summary>
        private static ILogger _logger;

        public override string DefaultFileName => null;

        protected override ILogger ILogger
        {
            get => _logger;
            set => _logger = value;
        }
        public static ILogger Logger
        {
            get => _logger;
            set => _logger = value;
        }

        /// <summary>
        /// Replace makes loaded objects and collections overwrite the default-initialized ones
        /// instead of merging into them. Unknown JSON members are skipped on load, and default and
        /// null values are still written on save.
        /// </summary>
        public override JsonSerializerSettings SerializerSettings { get; set; } = new JsonSerializerSettings
        {
            ObjectCreationHandling           = ObjectCreationHandling.Replace,
            MissingMemberHandling            = MissingMemberHandling.Ignore,
            DefaultValueHandling             = DefaultValueHandling.Include,
            NullValueHandling                = NullValueHandling.Include
        };

        /// <summary>
        /// Initialized so that a newly created wrapper already holds settings.
        /// </summary>
        public GardatraPlacetelSettings GardatraPlacetelSettings { get; set; } = new GardatraPlacetelSettings();

        public static GardatraPlacetelSettings GetGardatraPlacetelSettings(ILogger logger, string filePath = null)
        {
            try
            {
                // A null, empty or whitespace path selects the per-database file, e.g.
                // C:\Data\Main.db gives C:\Data\Main_GardatraPlacetelSettings.json; this must match
                // the path built in SaveGardatraPlacetelSettings.
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    string directory = Path.GetDirectoryName(GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase);
                    string name      = Path.GetFileNameWithoutExtension(GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase);

                    filePath = Path.Combine(directory, $"{name}_GardatraPlacetelSettings.json");
                }

                // Only the nested settings are handed back; the wrapper object itself is
                // discarded.
                return LoadOrDefault(filePath, true).GardatraPlacetelSettings;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"202008031348 Fehler beim Laden der Settings.");
                // A bare throw keeps the original stack trace, so callers still receive the
                // failure after it has been logged.
                throw;
            }
        }

        public static void SaveGardatraPlacetelSettings(ILogger logger, GardatraPlacetelSettings gardatraPlacetelSettings, string filePath = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    string directory = Path.GetDirectoryName(GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase);
                    string name      = Path.GetFileNameWithoutExtension(GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase);

                    filePath = Path.Combine(directory, $"{name}_GardatraPlacetelSettings.json");
                }

                // A fresh wrapper gives the saved file the same shape that LoadOrDefault reads
                // back, with the settings under the GardatraPlacetelSettings property.
                Save(new AppSettings { GardatraPlacetelSettings = gardatraPlacetelSettings }, filePath);
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"202008031458 Fehler beim Speichern der Settings.");
                throw;
            }
        }
    }
}
