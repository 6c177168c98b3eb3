using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ValnoRo;
using ValnoRo.Database.Schema;

namespace APClipboard.Vcard
{
    /// <summary>
    /// A database field of the address table that a vCard field can be mapped to.
    /// </summary>
    public class Field_Def_Gardatra
    {
        public Field_Def_Gardatra(string logicalName, string displayName)
        {
            LogicalName = logicalName;
            DisplayName = displayName;
        }

        public string LogicalName { get; }
        public string DisplayName { get; }

        public override string ToString() => DisplayName;
    }

    /// <summary>
    /// A vCard property line (name plus the type flags it must have and must not have).
    /// </summary>
    public class Field_Def_Vcard
    {
        public Field_Def_Vcard(string vcardRowName, string flagsString, string noFlagsString, string displayName)
        {
            VcardRowName = vcardRowName;
            FlagsString = flagsString;
            NoFlagsString = noFlagsString;
            DisplayName = displayName;
        }

        public string VcardRowName { get; }
        public string FlagsString { get; }
        public string NoFlagsString { get; }
        public string DisplayName { get; }

        /// <summary>
        /// The key of the field in the vCard dictionary: the row name and its flags.
        /// </summary>
        public string Key => string.IsNullOrEmpty(FlagsString) ? VcardRowName : VcardRowName + ";" + FlagsString;

        public override string ToString() => DisplayName;
    }

    /// <summary>
    /// One row of the mapping grid: a vCard field and the database field it is read into.
    /// </summary>
    public class VcardConfigDefinition
    {
        public Field_Def_Vcard VcardFieldInfo { get; set; }
        public Field_Def_Gardatra GardatraFieldInfo { get; set; }
    }

    /// <summary>
    /// The user's vCard field mapping, kept as an XML file in the user directory.
    /// </summary>
    public class Vcardsettings
    {
        private const string FileName = "VcardSettings.xml";

        private static readonly Field_Def_Vcard[] VcardFields =
        {
            new Field_Def_Vcard("N", "", "", "Name (N)"),
            new Field_Def_Vcard("FN", "", "", "Formatted name (FN)"),
            new Field_Def_Vcard("ORG", "", "", "Organization (ORG)"),
            new Field_Def_Vcard("TITLE", "", "", "Title (TITLE)"),
            new Field_Def_Vcard("TEL", "WORK", "FAX", "Phone work (TEL;WORK)"),
            new Field_Def_Vcard("TEL", "HOME", "FAX", "Phone home (TEL;HOME)"),
            new Field_Def_Vcard("TEL", "CELL", "", "Mobile (TEL;CELL)"),
            new Field_Def_Vcard("TEL", "FAX", "", "Fax (TEL;FAX)"),
            new Field_Def_Vcard("EMAIL", "", "", "E-mail (EMAIL)"),
            new Field_Def_Vcard("URL", "", "", "Web site (URL)"),
            new Field_Def_Vcard("ADR", "WORK", "", "Address work (ADR;WORK)"),
            new Field_Def_Vcard("ADR", "HOME", "", "Address home (ADR;HOME)"),
            new Field_Def_Vcard("BDAY", "", "", "Birthday (BDAY)"),
            new Field_Def_Vcard("NOTE", "", "", "Note (NOTE)")
        };

        private Dictionary<string, Field_Def_Gardatra> _gardatraDict;

        public Vcardsettings()
        {
            VcardConfigDefinitions = new BindingList<VcardConfigDefinition>();
        }

        /// <summary>
        /// With defaults, one unmapped row for every known vCard field.
        /// </summary>
        public Vcardsettings(bool defaults) : this()
        {
            if (!defaults) return;
            foreach (var field in VcardFields)
                VcardConfigDefinitions.Add(new VcardConfigDefinition { VcardFieldInfo = field });
        }

        public BindingList<VcardConfigDefinition> VcardConfigDefinitions { get; }

        /// <summary>
        /// The file the settings are kept in; the user directory of the running program by default.
        /// </summary>
        public static string SettingsFile { get; set; }

        private static string FilePath => SettingsFile ?? Path.Combine(GardatraMain.UserPath, FileName);

        /// <summary>
        /// Loads the stored mapping; the defaults when nothing is stored yet.
        /// </summary>
        public static Vcardsettings LoadSettings()
        {
            var path = FilePath;
            if (!File.Exists(path))
                return new Vcardsettings(true);

            var settings = new Vcardsettings();
            var gardatra = settings.getGardatraDict();
            var vcard = settings.getVcardDict();
            foreach (var row in XDocument.Load(path).Root.Elements("Mapping"))
            {
                vcard.TryGetValue((string)row.Attribute("Vcard") ?? "", out var vcardField);
                gardatra.TryGetValue((string)row.Attribute("Field") ?? "", out var gardatraField);
                if (gardatraField == null && row.Attribute("Field") != null)
                    gardatraField = new Field_Def_Gardatra((string)row.Attribute("Field"), (string)row.Attribute("Field"));
                settings.VcardConfigDefinitions.Add(new VcardConfigDefinition { VcardFieldInfo = vcardField, GardatraFieldInfo = gardatraField });
            }
            return settings;
        }

        public void SaveSettings()
        {
            var root = new XElement("VcardSettings");
            foreach (var def in VcardConfigDefinitions)
            {
                var row = new XElement("Mapping");
                if (def.VcardFieldInfo != null) row.SetAttributeValue("Vcard", def.VcardFieldInfo.Key);
                if (def.GardatraFieldInfo != null) row.SetAttributeValue("Field", def.GardatraFieldInfo.LogicalName);
                root.Add(row);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            new XDocument(root).Save(FilePath);
        }

        /// <summary>
        /// The fields of the address table by logical name; empty when no database is open.
        /// </summary>
        public Dictionary<string, Field_Def_Gardatra> getGardatraDict()
        {
            if (_gardatraDict != null) return _gardatraDict;
            _gardatraDict = new Dictionary<string, Field_Def_Gardatra>();
            try
            {
                var fields = new XPCollection<FieldInfo>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse("Table.LogicalName = 'ADDRESSES'"));
                foreach (FieldInfo fi in fields)
                    _gardatraDict[fi.LogicalName] = new Field_Def_Gardatra(fi.LogicalName, fi.DisplayName);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger?.Error("Vcardsettings: address fields not read", ex);
            }
            return _gardatraDict;
        }

        public Dictionary<string, Field_Def_Vcard> getVcardDict()
        {
            var dict = new Dictionary<string, Field_Def_Vcard>();
            foreach (var field in VcardFields)
                dict[field.Key] = field;
            return dict;
        }
    }
}
