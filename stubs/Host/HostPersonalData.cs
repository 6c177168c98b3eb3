// Stand-in for the CRM's data protection controller (IPersonalDataController): whether data protection (PBD) is
// active, as the CRM's status info says (off unless the CRM turned it on), and its settings, kept as XML in the
// database's AP_SETTINGS ("PersonalDataSettings"; the defaults while none are saved).
namespace GardatraHost
{
    using ValnoRo;
    using ValnoRo.Database;
    using ValnoRo.PersonalData.Classes;

    /// <summary>IPersonalDataController: the data protection switch and settings.</summary>
    public class HostPersonalData
    {
        private const string SettingName = "PersonalDataSettings";
        private readonly HostSettings _settings;
        private PersonalDataSettings _current;

        public HostPersonalData(HostSettings settings)
        {
            _settings = settings;
        }

        public PersonalDataSettings CurrentPersonalDataSettings => _current ??= LoadSettings();

        /// <summary>The audit context the caller sets before it changes personal data.</summary>
        public AuditContext Context { get; set; }

        public bool PbdActive() => GardatraMain.GardatraStatusInfo.PbdActive;

        public PersonalDataSettings LoadSettings()
        {
            string xml = null;
            _current = _settings.ReadValueApSettings(SettingsScope.Database, SettingName, ref xml) && !string.IsNullOrEmpty(xml)
                ? PersonalDataSettings.LoadFromString(xml) : new PersonalDataSettings();
            return _current;
        }

        public bool SaveSettings() => _settings.WriteValueApSettings(SettingsScope.Database, SettingName, CurrentPersonalDataSettings.SaveToString());
    }
}
