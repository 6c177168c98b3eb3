/*
 * Keeps the per-user set of GridOption flags for a grid controller within what the system-wide
 * GridControllerSettings allow. The constructor reads one user setting, whether the contact notes
 * filter is removed on record change. The options start at the enum's default value until
 * InitOptionsFromSysSettings fills them from the system flags. UpdateOptions then turns single
 * flags on or off, but it refuses to turn on any flag that OptionCanBeActivated rejects.
 */
using System;
using ValnoRo.Constants;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;

namespace ValnoRo.GridControls.Classes
{
    public sealed class GridControllerUserSettings
    {
        private readonly GridControllerSettings _systemSettings;
        private GridOption _currentGridOptions;
        private bool _removeContactNotesFilterOnRecordChange;

        public GridControllerUserSettings(GridControllerSettings systemSettings)
        {
            _systemSettings = systemSettings;

            // ReadValue writes into the field through ref, under the user scope and the
            // System:Settings section.
            GardatraMain.Container.ResolveType<ISettings>().ReadValue(SettingsScope.User, "System:Settings",
                                             ConstantStrings.CONTACT_REMOVE_NOTES_FILTER_RECORD_CHANGE,
                                             ref _removeContactNotesFilterOnRecordChange);
        }

        public GridOption CurrentGridOptions
        {
            get { return _currentGridOptions; }
            set { _currentGridOptions = value; }
        }

        public bool RemoveContactNotesFilterOnRecordChange
        {
            get { return _removeContactNotesFilterOnRecordChange; }
        }

        /// <summary>
        /// Replaces the current options with exactly the four flags that are enabled in the system
        /// settings, so earlier user changes are discarded.
        /// </summary>
        public void InitOptionsFromSysSettings()
        {
            _currentGridOptions = GridOption.None;
            if (_systemSettings.ShowAllAdditionalDataOnMainAddress)
            {
                _currentGridOptions |= GridOption.ShowAllAdditionalDataOnMainAddress;
            }
            if (_systemSettings.ShowAllContactsOnMainAddress)
            {
                _currentGridOptions |= GridOption.ShowAllContactsOnMainAddress;
            }
            if (_systemSettings.ShowAllHierarchyDataOnSubAdditional)
            {
                _currentGridOptions |= GridOption.ShowAllHierarchyDataOnSubAdditional;
            }
            if (_systemSettings.ShowAllHierarchyDataOnSubContacts)
            {
                _currentGridOptions |= GridOption.ShowAllHierarchyDataOnSubContacts;
            }
        }

        /// <summary>
        /// Example: activating ShowAllContactsOnMainAddress while the system setting is off clears
        /// that flag instead of setting it, so UpdateOptions never sets a flag the system
        /// disallows.
        /// </summary>
        public void UpdateOptions(GridOption option, bool isActive)
        {
            if (isActive)
            {
                if (OptionCanBeActivated(option))
                {
                    _currentGridOptions |= option;
                    return;
                }
                _currentGridOptions &= ~option;
                return;
            }
            _currentGridOptions &= ~option;
        }

        public bool OptionCanBeActivated(GridOption option)
        {
            Boolean result = false;

            switch (option)
            {
                case GridOption.ShowAllAdditionalDataOnMainAddress:
                    result = _systemSettings.ShowAllAdditionalDataOnMainAddress;
                    break;
                case GridOption.ShowAllContactsOnMainAddress:
                    result = _systemSettings.ShowAllContactsOnMainAddress;
                    break;
                case GridOption.ShowAllHierarchyDataOnSubContacts:
                    result = _systemSettings.ShowAllHierarchyDataOnSubContacts;
                    break;
                case GridOption.ShowAllHierarchyDataOnSubAdditional:
                    result = _systemSettings.ShowAllHierarchyDataOnSubAdditional;
                    break;
                // The combined value is listed explicitly but leaves result false, as does any
                // other value, so only the four single flags can be activated.
                case GridOption.ShowAllAdditionalDataOnMainAddress | GridOption.ShowAllContactsOnMainAddress:
                    break;
            }

            return result;
        }
    }
}
