// Stand-in for the CRM's format manager (IFormatManager and its IFormatController): the formats (letters, lists,
// labels ...) kept as files by area. An area is the system's ("System"), one of the logged-in user's groups, the
// macros' ("Makros") or the user's own (his short name); its folder is <area> in "Formate" of the system folder
// (beside the .adl while the CRM has no system folder), a format of a type is <area>/<type>/<name>.fmt; a format
// kept as a settings tree (XML) opens as the host's settings (IRootSettings).
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using ValnoRo;
    using ValnoRo.FormatManager.Interfaces;
    using ValnoRo.FormatManager.Types;

    /// <summary>IFormatManager and IFormatController: the format areas, the formats in them, their files and names.</summary>
    public class HostFormats
    {
        private const string SystemArea = "System";
        private const string MacroArea = "Makros";
        private const int MaxNameLength = 260;
        private readonly HostUsers _users;
        private readonly string _folder;

        public HostFormats(HostUsers users, string dataDirectory)
        {
            _users = users;
            _folder = Path.Combine(string.IsNullOrEmpty(GardatraMain.SystemPath) ? dataDirectory : GardatraMain.SystemPath.TrimEnd('\\'), "Formate");
        }

        public IFormatController GetFormatController(FormatManagerModes formatType) => HostService.Create<IFormatController>(this);

        /// <summary>The areas of the flags: system, the user's groups, macros, the user's own.</summary>
        public IEnumerable<string> GetFormatAreas(FormatAreaFlags flags)
        {
            var areas = new List<string>();
            if (flags.HasFlag(FormatAreaFlags.System))
            {
                areas.Add(SystemArea);
            }
            if (flags.HasFlag(FormatAreaFlags.Groups))
            {
                areas.AddRange(_users.CurrentUser.Groups.Select(g => g.Shortname));
            }
            if (flags.HasFlag(FormatAreaFlags.Macros))
            {
                areas.Add(MacroArea);
            }
            if (flags.HasFlag(FormatAreaFlags.Users))
            {
                areas.Add(GetUserArea());
            }
            return areas;
        }

        public IEnumerable<string> GetAreas() => GetFormatAreas(FormatAreaFlags.System | FormatAreaFlags.Groups | FormatAreaFlags.Users);

        public string GetUserArea() => _users.CurrentUser.Shortname;

        public string MacroAreaName() => MacroArea;

        public string GetFormatCaption(FormatType formatType) => formatType.ToString();

        /// <summary>The formats of the type in the area, by name.</summary>
        public IEnumerable<string> GetFormatNames(FormatType formatType, string areaName)
        {
            string folder = TypeFolder(formatType, areaName);
            return folder == null || !Directory.Exists(folder) ? Enumerable.Empty<string>()
                : Directory.GetFiles(folder, "*.fmt").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public IEnumerable<string> GetFormatNames(FormatType formatType, string areaName, FormatManagerModes mode) => GetFormatNames(formatType, areaName);

        public IEnumerable<string> GetFormatNames(FormatType formatType, FormatAreaFlags flag, string areaName) => GetFormatNames(formatType, areaName);

        public string GetFormatFileName(FormatType formatType, string areaName, string formatName) =>
            IsFormatNameValid(areaName, formatName) ? Path.Combine(TypeFolder(formatType, areaName), formatName + ".fmt") : "";

        public string GetFormatFileName(FormatType formatType, string areaName, FormatAreaFlags flag, string formatName) => GetFormatFileName(formatType, areaName, formatName);

        public bool FormatExists(FormatType formatType, string areaName, string formatName) => File.Exists(GetFormatFileName(formatType, areaName, formatName));

        public bool DeleteFormat(FormatType formatType, string areaName, string formatName)
        {
            string file = GetFormatFileName(formatType, areaName, formatName);
            if (!File.Exists(file))
            {
                return false;
            }
            File.Delete(file);
            return true;
        }

        /// <summary>With permissions not active every area the user has may be written.</summary>
        public bool GetAreaWritePermission(string areaName) => IsArea(areaName);

        public char[] GetInvalidChars() => Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).Distinct().ToArray();

        public bool IsFormatNameValid(string areaName, string formatName) => IsFormatNameValidCode(areaName, formatName) == FormatErrorFileName.NoError;

        public FormatErrorFileName IsFormatNameValidCode(string areaName, string formatName) =>
            string.IsNullOrEmpty(areaName) ? FormatErrorFileName.EmptyArea
            : !IsArea(areaName) ? FormatErrorFileName.InvalidArea
            : string.IsNullOrWhiteSpace(formatName) ? FormatErrorFileName.EmptyName
            : formatName.Length > MaxNameLength ? FormatErrorFileName.IvalidLength
            : formatName.IndexOfAny(GetInvalidChars()) >= 0 ? FormatErrorFileName.IvalidChar
            : FormatErrorFileName.NoError;

        /// <summary>
        /// The format as a settings tree, the host's IRootSettings over its file; null when there is no such format or its
        /// file holds no settings tree (a document, or encrypted). The host writes no encrypted formats, so none is decrypted.
        /// </summary>
        public object QueryFormatSmNodeOld(FormatType formatType, string areaName, string formatName, bool openEncrypted, string encryptionKey)
        {
            string file = GetFormatFileName(formatType, areaName, formatName);
            if (!File.Exists(file))
            {
                return null;
            }
            try
            {
                return HostService.Create<ValnoRo.Settings.Interfaces.IRootSettings>(new HostRootSettings(file));
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }

        public bool IsFileNameValid(string fileName) => !string.IsNullOrWhiteSpace(fileName) && fileName.IndexOfAny(GetInvalidChars()) < 0;

        /// <summary>A group's area is also named as 017 shows it, in brackets ("[VERTRIEB]").</summary>
        private bool IsArea(string areaName) =>
            GetFormatAreas(FormatAreaFlags.System | FormatAreaFlags.Groups | FormatAreaFlags.Macros | FormatAreaFlags.Users).Contains(areaName?.Trim('[', ']'), StringComparer.OrdinalIgnoreCase);

        private string TypeFolder(FormatType formatType, string areaName) => IsArea(areaName) ? Path.Combine(_folder, areaName.Trim('[', ']'), formatType.ToString()) : null;
    }
}
