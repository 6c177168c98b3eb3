// Stand-in for the maker's library (Renbetec.Common.Settings): settings classes kept as JSON files
// through Newtonsoft.Json.
namespace Renbetec.Common.Settings
{
    using System.IO;
    using Newtonsoft.Json;
    using Renbetec.Common.Util;

    public abstract class JsonSettings<T> where T : JsonSettings<T>, new()
    {
        /// <summary>The file used when Load or Save is given no path.</summary>
        [JsonIgnore]
        public abstract string DefaultFileName { get; }

        [JsonIgnore]
        protected abstract ILogger ILogger { get; set; }

        [JsonIgnore]
        public virtual JsonSerializerSettings SerializerSettings { get; set; } = new JsonSerializerSettings();

        /// <summary>Reads the file; a missing file throws FileNotFoundException.</summary>
        public static T Load(string filePath = null)
        {
            T settings = new T();
            filePath = string.IsNullOrWhiteSpace(filePath) ? settings.DefaultFileName : filePath;
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("Die Einstellungsdatei wurde nicht gefunden.", filePath);
            }

            JsonConvert.PopulateObject(File.ReadAllText(filePath), settings, settings.SerializerSettings);
            settings.ILogger?.Debug("Einstellungen geladen: " + filePath);
            return settings;
        }

        /// <summary>
        /// Reads the file, or gives a default instance when it is missing; with saveDefault the
        /// default is written to the file.
        /// </summary>
        public static T LoadOrDefault(string filePath, bool saveDefault)
        {
            T settings = new T();
            filePath = string.IsNullOrWhiteSpace(filePath) ? settings.DefaultFileName : filePath;
            if (File.Exists(filePath))
            {
                return Load(filePath);
            }

            settings.ILogger?.Info("Einstellungsdatei nicht gefunden, Standardwerte werden verwendet: " + filePath);
            if (saveDefault)
            {
                Save(settings, filePath);
            }

            return settings;
        }

        public static void Save(T settings, string filePath)
        {
            filePath = string.IsNullOrWhiteSpace(filePath) ? settings.DefaultFileName : filePath;
            string directory = Path.GetDirectoryName(Path.GetFullPath(filePath));
            Directory.CreateDirectory(directory);
            File.WriteAllText(filePath, JsonConvert.SerializeObject(settings, Formatting.Indented, settings.SerializerSettings));
            settings.ILogger?.Debug("Einstellungen gespeichert: " + filePath);
        }

        public void Save(string filePath = null)
        {
            Save((T)this, filePath);
        }
    }
}
