/*
 * Holds the application's current status as properties that raise PropertyChanged: open database,
 * counts, current address and contact, sort order, user names, view mode and feature flags. Most
 * setters raise the event only when the value actually changes. The view data mode has two parts.
 * A base mode can be changed only through SetViewDataMode with a matching passport string. Dialog
 * flags are added on read from counters kept by DialogOpened and DialogClosed, so each open needs
 * a matching close before its flag clears. IsDuplicatesCheckActive is not stored; it is read from
 * the settings table on each access.
 */
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using ValnoRo.Utilities.Interfaces;
using System.ComponentModel;

namespace ValnoRo.Utilities.Classes
{
	public class GardatraStatusInfo : IGardatraStatusInfo, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public GardatraStatusInfo()
        {
        }

        /// <summary>
        /// String fields start as empty strings rather than null, so anything reading them before
        /// the first update gets empty text.
        /// </summary>
        private string _currentSortOrderLogicalName = string.Empty;
        private string _currentSortOrderDisplayName = string.Empty;
        private string _currentUserShortName = string.Empty;
        private string _currentUserLongName = string.Empty;
        private string _currentDatabaseName = string.Empty;
        private string _currentViewName = string.Empty;

        private bool _databaseOpen = false;
        private bool _queryTurnedOn = false;
        private int _adressesCount = 0;
        private int _queriedAddressesCount = 0;
        private int _currentAdresseId = 0;
        private int _currentContactId = 0;
        private bool _localRunning = false;
        private bool _keyboardNavigationMode = false;
        private bool _keyboardShortcutsNavigationModeDisabled = false;
        private bool _gridIndicatorVisible = false;
        /// <summary>
        /// Counts of dialogs currently open, kept by DialogOpened and DialogClosed; they never drop
        /// below zero.
        /// </summary>
        private int _modalDialogCount = 0;
        private int _nonModalDialogCount = 0;
        /// <summary>
        /// Holds the mode last set through SetViewDataMode, with the two dialog flags removed; the
        /// getter of ViewDataMode adds those flags back.
        /// </summary>
        private GardatraViewDataMode _viewDataMode;

        private bool _pbdActive;
        private bool _pbdDeletePlanActive;
        private bool _pbdBlacklistActive;
        private bool _webProActive;

        private bool _currentAddressIsForeign;
        private bool _directXDisabled;

        /// <summary>
        /// Every setter in this group compares, stores and then raises PropertyChanged with the
        /// property's name, so writing an equal value again fires nothing.
        /// </summary>
        public bool DatabaseOpen { get => _databaseOpen; set { if (_databaseOpen != value) { _databaseOpen = value; OnPropertyChanged("DatabaseOpen"); } } }
        public bool QueryTurnedOn { get => _queryTurnedOn; set { if (_queryTurnedOn != value) { _queryTurnedOn = value; OnPropertyChanged("QueryTurnedOn"); } } }
        public int AdressesCount { get => _adressesCount; set { if (_adressesCount != value) { _adressesCount = value; OnPropertyChanged("AdressesCount"); } } }
        public int QueriedAddressesCount { get => _queriedAddressesCount; set { if (_queriedAddressesCount != value) { _queriedAddressesCount = value; OnPropertyChanged("QueriedAddressesCount"); } } }
        public string CurrentSortOrderLogicalName { get => _currentSortOrderLogicalName; set { if (_currentSortOrderLogicalName != value) { _currentSortOrderLogicalName = value; OnPropertyChanged("CurrentSortOrderLogicalName"); } } }
        public string CurrentSortOrderDisplayName { get => _currentSortOrderDisplayName; set { if (_currentSortOrderDisplayName != value) { _currentSortOrderDisplayName = value; OnPropertyChanged("CurrentSortOrderDisplayName"); } } }
        public string CurrentUserShortName { get => _currentUserShortName; set { if (_currentUserShortName != value) { _currentUserShortName = value; OnPropertyChanged("CurrentUserShortName"); } } }
        public string CurrentUserLongName { get => _currentUserLongName; set { if (_currentUserLongName != value) { _currentUserLongName = value; OnPropertyChanged("CurrentUserLongName"); } } }

        public int CurrentAdresseId { get => _currentAdresseId; set { if (_currentAdresseId != value) { _currentAdresseId = value; OnPropertyChanged("CurrentAdresseId"); } } }
        public bool CurrentAddressIsForeign { get => _currentAddressIsForeign; set { if (_currentAddressIsForeign != value) { _currentAddressIsForeign = value; OnPropertyChanged("CurrentAddressIsForeign"); } } }
        public int CurrentContactId { get => _currentContactId; set { if (_currentContactId != value) { _currentContactId = value; OnPropertyChanged("CurrentContactId"); } } }
        public string CurrentDatabaseName { get => _currentDatabaseName; set { if (_currentDatabaseName != value) { _currentDatabaseName = value; OnPropertyChanged("CurrentDatabaseName"); } } }
        public string CurrentViewName { get => _currentViewName; set { if (_currentViewName != value) { _currentViewName = value; OnPropertyChanged("CurrentViewName"); } } }
        public bool LocalRunning { get => _localRunning; set { if (_localRunning != value) { _localRunning = value; OnPropertyChanged("LocalRunning"); } } }
        /// <summary>
        /// Read-only and computed. It returns the stored base mode, plus ModalDialogOpen when any
        /// modal dialog is counted and NoModalDialogOpen when any non-modal one is. For example,
        /// one modal and no non-modal dialogs gives base | ModalDialogOpen.
        /// </summary>
        public GardatraViewDataMode ViewDataMode
        {
            get
            {
                var theMode = _viewDataMode;
                if (_modalDialogCount > 0)
                {
                    theMode |= GardatraViewDataMode.ModalDialogOpen;
                }
                if (_nonModalDialogCount > 0)
                {
                    theMode |= GardatraViewDataMode.NoModalDialogOpen;
                }
                return theMode;
            }
        }
        public bool KeyboardNavigationMode { get => _keyboardNavigationMode; set { if (_keyboardNavigationMode != value) { _keyboardNavigationMode = value; OnPropertyChanged("KeyboardNavigationMode"); } } }
        public bool GridIndicatorVisible { get => _gridIndicatorVisible; set { if (_gridIndicatorVisible != value) { _gridIndicatorVisible = value; OnPropertyChanged("GridIndicatorVisible"); } } }
        public bool KeyboardShortcutsNavigationModeDisabled { get => _keyboardShortcutsNavigationModeDisabled; set { if (_keyboardShortcutsNavigationModeDisabled != value) { _keyboardShortcutsNavigationModeDisabled = value; OnPropertyChanged("KeyboardShortcutsNavigationModeDisabled"); } } }

        /// <summary>
        /// Not cached: each read resolves the settings service and queries DUPLICATES_CHECK_ACTIVE
        /// in database scope through the default unit of work.
        /// </summary>
        public bool IsDuplicatesCheckActive
        {
            get
            {
                var isActive = false;
                var settings = GardatraMain.Container.ResolveType<ISettingsInTable>();
                // isActive is passed by ref and is returned only when ReadValueApSettings reports
                // success; otherwise the result is false.
                if (settings.ReadValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, ValnoRo.Database.SettingsScope.Database, "DUPLICATES_CHECK_ACTIVE", ref isActive))
                {
                    return isActive;
                }
                return false;
            }
        }
        /// <summary>
        /// These call OnPropertyChanged without a name, so listeners receive a null PropertyName.
        /// </summary>
        public bool PbdActive { get => _pbdActive; set { if (_pbdActive != value) { _pbdActive = value; OnPropertyChanged(); } } }
        public bool PbdDeletePlanActive { get => _pbdDeletePlanActive; set { if (_pbdDeletePlanActive != value) { _pbdDeletePlanActive = value; OnPropertyChanged(); } } }
        public bool PbdBlacklistActive { get => _pbdBlacklistActive; set { if (_pbdBlacklistActive != value) { _pbdBlacklistActive = value; OnPropertyChanged(); } } }
        public bool WebProActive { get => _webProActive; set { _webProActive = value; OnPropertyChanged(); } }

        /// <summary>
        /// Changes the base mode only when passport equals the fixed string under an ordinal,
        /// case-sensitive comparison. Any other passport, null included, is ignored without error.
        /// </summary>
        public void SetViewDataMode(string passport, GardatraViewDataMode newMode)
        {
            if (string.CompareOrdinal(passport, "4F5EF181-C03F-4564-891E-888D7FD8FFEC") == 0)
            {
                // Dialog flags are cleared because ViewDataMode derives them from the counters;
                // passing a mode that includes ModalDialogOpen stores it without that flag.
                newMode &= ~(GardatraViewDataMode.ModalDialogOpen | GardatraViewDataMode.NoModalDialogOpen);
                if (_viewDataMode != newMode)
                {
                    _viewDataMode = newMode;
                    // Raised only when the stripped mode differs from the stored one.
                    OnPropertyChanged("ViewDataMode");
                }
            }
        }

        /// <summary>
        /// Returns how many dialogs of that kind were open before this one, then increments that
        /// count. For example, the first modal dialog returns 0 and leaves the modal count at 1.
        /// </summary>
        public int DialogOpened(bool modalDialog, object theDialog)
        {
            var result = (modalDialog) ? _modalDialogCount : _nonModalDialogCount;

            if (modalDialog)
            {
                _modalDialogCount++;
            }
            else
            {
                _nonModalDialogCount++;
            }
            return result;
        }

        /// <summary>
        /// Returns the count before closing and decrements it only if it is positive. A close
        /// without a matching open returns 0 and changes nothing; with two non-modal dialogs open,
        /// it returns 2 and leaves 1.
        /// </summary>
        public int DialogClosed(bool modalDialog, object theDialog)
        {
            var result = (modalDialog) ? _modalDialogCount : _nonModalDialogCount;
            if (result > 0)
            {
                if (modalDialog)
                {
                    _modalDialogCount--;
                }
                else
                {
                    _nonModalDialogCount--;
                }
            }
            return result;
        }

        /// <summary>
        /// The null-conditional call raises nothing when there are no subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
