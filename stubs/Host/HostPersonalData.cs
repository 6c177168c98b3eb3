// Stand-in for the CRM's data protection controller (IPersonalDataController) and its user interface
// (IPersonalDataControllerUI with its presenter): whether data protection (PBD) is active, as the CRM's status info
// says (off unless the CRM turned it on), and its settings, kept as XML in the database's AP_SETTINGS
// ("PersonalDataSettings"; the defaults while none are saved). The host keeps no personal data locks.
namespace GardatraHost
{
    using ValnoRo;
    using ValnoRo.Database;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.PersonalData.Classes;
    using ValnoRo.PersonalData.Interfaces;

    /// <summary>IPersonalDataController and IPersonalDataControllerUI: the data protection switch and settings.</summary>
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

        /// <summary>The presenter of the data protection prompts: this object.</summary>
        public IPersonalDataPresenter Presenter => HostService.Create<IPersonalDataPresenter>(this);

        /// <summary>No address is blocked for a field: the host keeps no personal data locks, so nothing needs asking.</summary>
        public bool AskIfAddressIsBlocked(FieldInfo field, int recordId, int addressId, ICurrentViewData curView) => true;

        /// <summary>A personal data field is changed without a dialog: the host keeps no personal data locks to ask about.</summary>
        public AskChageResult AskPbdChangeFieldOption(FieldInfo fieldToChange, ValnoRo.ExportManager.Interfaces.Scope adrScope) => AskChageResult.Background;

        public bool SaveSettings() => _settings.WriteValueApSettings(SettingsScope.Database, SettingName, CurrentPersonalDataSettings.SaveToString());
    }
}
