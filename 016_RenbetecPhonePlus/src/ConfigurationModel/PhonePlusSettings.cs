/*
 * Settings object saved as JSON through the JsonSettings base and stored next to the current
 * address database. It holds the chosen number and remark fields, the formatting options and the
 * keyword option.
 */
using Newtonsoft.Json;
using Renbetec.Common.Settings;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using ValnoRo;
using Renbetec.Common.Util;


namespace Renbetec.PhonePlus.ConfigurationModel
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PhonePlusSettings : JsonSettings<PhonePlusSettings>
    {
        private static readonly string _settingsFileNameSuffix = "_PhonePlusSettings.json";

        private static ILogger _logger;

        public override string DefaultFileName
        {
            get
            {
                var adrPath = GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase;
                // For Data\Adr.adl this yields Data\Adr_PhonePlusSettings.json. The path is
                // recomputed on every read, so it follows a switch of address database.
                return Path.Combine(Path.GetDirectoryName(adrPath), Path.GetFileNameWithoutExtension(adrPath) + _settingsFileNameSuffix);
            }
        }

        protected override ILogger ILogger
        {
            // Reads and writes the same static field as SetLogger, so setting it on one instance
            // changes it for every instance.
            get => _logger;
            set => _logger = value;
        }

        public static void SetLogger(ILogger logger)
        {
            _logger = logger;
        }

        public string SelectedRemarkFieldName { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until it is assigned or filled from JSON.
        /// </summary>
        public FormattingOptions FormattingOptions { get; set; }

        public List<string> SelectedNumberFieldNames { get; set; } = new List<string>();

        /// <summary>
        /// When the JSON lacks this property, Json.NET fills in Chronologisch during
        /// deserialization instead of leaving the type's default.
        /// </summary>
        [DefaultValue(StichwortOptions.Chronologisch)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public StichwortOptions StichwortOption { get; set; }
    }
}
