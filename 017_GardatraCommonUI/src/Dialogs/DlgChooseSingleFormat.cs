/*
 * Lets the user pick one format area and one format within it for a given mode, such as quick
 * print, letters or e-mail, and remembers that choice per mode in the user settings. Both
 * constructors run Init, which resolves the format manager and restores the last saved names if
 * none were passed. On Load the area list is filled and SetSelection picks an area; its change
 * event fills the format list, and the format change event sets FormatName and FormatFileName. OK
 * validates both combos, saves the names and closes with DialogResult.OK, after which callers read
 * AreaName, FormatName and FormatFileName.
 */
using ValnoRo;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;
using ValnoRo.Help.Interfaces;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using ValnoRo.SingleLetter.Interfaces;
using Gardatra.CommonUI.Formats;
using Gardatra.CommonUI.Properties;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Gardatra.CommonUI.Dialogs
{
    public partial class DlgChooseSingleFormat : DevExpress.XtraEditors.XtraForm
    {
        private string _caption;
        private string _descrition;
        /// <summary>
        /// Set once by Init; it decides the icon, which formats are listed, whether FormatFileName
        /// is computed and under which settings keys the choice is stored.
        /// </summary>
        private DlgChooseFormatMode _dlgChooseFormatMode;
        private IFormatController _formatController;
        private IFormatManager _formatMananger;
        private string _helpId;

        /// <summary>
        /// Quick-print entry point: the names are set before Init runs, so the saved settings are
        /// read only if either of them is blank.
        /// </summary>
        public DlgChooseSingleFormat(string areaName, string formatName)
        {
            FormatName = formatName;
            AreaName = areaName;
            Init(DlgChooseFormatMode.QuickPrint, Properties.Resources.QuickPrintCaption,
                Properties.Resources.QuickPrintDescription);
        }

        /// <summary>
        /// AreaName and FormatName are still null here, so Init always falls back to the settings
        /// saved for this mode.
        /// </summary>
        public DlgChooseSingleFormat(DlgChooseFormatMode mode, string caption, string description, string helpId = "")
        {
            Init(mode, caption, description, helpId);
        }

        public string AreaName { get; private set; }

        public string FormatFileName { get; private set; }

        public string FormatName { get; private set; }

        private void Init(DlgChooseFormatMode mode, string caption, string description, string helpId = "")
        {
            InitializeComponent();
            _dlgChooseFormatMode = mode;
            _descrition = description;
            _helpId = helpId;
            _caption = caption;
            // Resolved once here and reused by LoadAreas and LoadFormats; the controller is what
            // supplies FormatFileName.
            _formatMananger = GardatraMain.Container.ResolveType<IFormatManager>();
            _formatController = _formatMananger.GetFormatController(FormatManagerModes.NormalSourceAreas);
            // If only one name is blank, any non-blank saved value replaces it and the other one
            // too, so a passed area can be overwritten by the area stored for this mode.
            if (string.IsNullOrWhiteSpace(AreaName) || string.IsNullOrWhiteSpace(FormatName))
            {
                RestoreSettings();
            }
            if (_dlgChooseFormatMode == DlgChooseFormatMode.SingleLetter || _dlgChooseFormatMode == DlgChooseFormatMode.SerialLetterTemplate)
            {
                // Letter modes need a preset: when no name was passed or saved, the dialog starts
                // on the System area and its Standard format, falling back to the first entries in
                // SetSelection if these do not exist.
                if (string.IsNullOrWhiteSpace(FormatName) && string.IsNullOrWhiteSpace(AreaName))
                {
                    AreaName = "System";
                    FormatName = "Standard";
                }
            }
            switch (_dlgChooseFormatMode)
            {
                case DlgChooseFormatMode.QuickPrint:
                    pictureDialog.Image = Resources.table_selection_row_print;
                    break;
                case DlgChooseFormatMode.EMail:
                case DlgChooseFormatMode.OutlookAddinMail:
                    pictureDialog.Image = Resources.mail_attachment;
                    break;
                case DlgChooseFormatMode.SingleLetter:
                    pictureDialog.Image = Resources.mail_open2;
                    break;
                case DlgChooseFormatMode.SerialLetterTemplate:
                    pictureDialog.Image = Resources.mails_64;
                    break;
                default:
                    pictureDialog.Image = Resources.table_selection_row_print;
                    break;
            }
            // A blank caption or description keeps the text from the form resources.
            if (!string.IsNullOrWhiteSpace(_caption))
            {
                Text = _caption;
            }
            if (!string.IsNullOrWhiteSpace(_descrition))
            {
                lcDescription.Text = _descrition;
            }
        }

        /// <summary>
        /// Lädt die Format-Areas und fügt sie der Combobox hinzu.
        /// </summary>
        private void LoadAreas()
        {
            // Three sources are combined: system areas, group areas wrapped in brackets such as
            // "[Sales]", and user areas.
            List<string> areaList = new List<string>();
            //Standard
            areaList.AddRange(_formatMananger.GetFormatAreas(FormatAreaFlags.System).ToList());
            //ELO Standard
            areaList.AddRange(
                _formatMananger
                .GetFormatAreas(FormatAreaFlags.Groups)
                .OrderBy(o => o)
                .Select(
                group => string.Format("[{0}]", group)));
            //Benutzerdefiniert
            areaList.AddRange(_formatMananger.GetFormatAreas(FormatAreaFlags.Users).OrderBy(u => u));
            // This sort orders all entries alphabetically across the three sources, so group,
            // system and user areas end up mixed together.
            areaList.Sort();
            cbArea.Properties.Items.AddRange(areaList);
        }

        private void LoadFormats(string area)
        {
            // Clearing the list and the file name first keeps a format from the previous area from
            // surviving when the new area has none; FormatName keeps its old value, but OK is then
            // blocked because the format combo is blank.
            cbFormat.Properties.Items.Clear();
            cbFormat.EditValue = "";
            FormatFileName = "";
            if (_formatMananger != null)
            {
                IEnumerable<string> formats;
                switch (_dlgChooseFormatMode)
                {
                    case DlgChooseFormatMode.QuickPrint:
                        // Group areas are listed with brackets, and the bare name is passed on, so
                        // "[Sales]" becomes "Sales".
                        area = area.Replace("[", string.Empty);
                        area = area.Replace("]", string.Empty);
                        formats = _formatMananger.GetFormatNames(FormatType.List, area);
                        break;
                    case DlgChooseFormatMode.SingleLetter:
                        area = area.Replace("[", string.Empty);
                        area = area.Replace("]", string.Empty);
                        formats = _formatMananger.GetFormatNames(FormatType.Letter, area);
                        break;
                    case DlgChooseFormatMode.SerialLetterTemplate:
                        area = area.Replace("[", string.Empty);
                        area = area.Replace("]", string.Empty);
                        // Only formats the letter controller reports as WYSIWYG are offered as
                        // serial-letter templates.
                        ISingleLetterController singleLetterController = GardatraMain.Container.ResolveType<ISingleLetterController>();
                        List<string> filterFormats = new List<string>();
                        foreach (string format in _formatMananger.GetFormatNames(FormatType.Letter, area))
                        {
                            if (singleLetterController.IsWysiwygFormat(area, format))
                            {
                                filterFormats.Add(format);
                            }
                        }
                        formats = filterFormats;
                        break;
                    case DlgChooseFormatMode.EMail:
                        // The e-mail modes pass the area text unchanged; the only difference
                        // between them is the flag for the Outlook add-in mode.
                        formats = SingleEmailFormatHelper.GetDisplayFormats(area, false);
                        break;
                    case DlgChooseFormatMode.OutlookAddinMail:
                        formats = SingleEmailFormatHelper.GetDisplayFormats(area, true);
                        break;
                    default:
                        formats = _formatMananger.GetFormatNames(FormatType.List, area);
                        break;
                }
                if (formats != null)
                {
                    List<string> list = formats.ToList();
                    list.Sort();
                    cbFormat.Properties.Items.AddRange(list);
                    // Selecting index 0 raises the format change event, so FormatName and
                    // FormatFileName follow the first entry until SetSelection or the user picks
                    // another one.
                    if (cbFormat.Properties.Items.Count > 0)
                    {
                        cbFormat.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The choice is saved and the dialog closed only when both combos pass their not-blank
        /// rules; otherwise the dialog stays open.
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            if (dxValidationProvider1.Validate())
            {
                SaveCurrentSelection();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Runs on every area change, including the one SetSelection makes during Load, and reloads
        /// the format list for the new area.
        /// </summary>
        private void OnCbAreaSelectedIndexChanged(object sender, EventArgs e)
        {
            AreaName = cbArea.SelectedItem.ToString();
            LoadFormats(AreaName);
        }

        /// <summary>
        /// Ausgewähltes Format
        /// </summary>
        private void OnCbChooseFormatSelectedIndexChanged(object sender, EventArgs e)
        {
            // FormatFileName is resolved only for the print and letter modes; in the e-mail modes
            // it stays the empty string that LoadFormats set.
            FormatName = cbFormat.SelectedItem.ToString();
            if (_formatController != null)
            {
                switch (_dlgChooseFormatMode)
                {
                    case DlgChooseFormatMode.QuickPrint:
                        FormatFileName = _formatController.GetFormatFileName(FormatType.List, cbArea.SelectedItem.ToString(), cbFormat.SelectedItem.ToString());
                        break;
                    case DlgChooseFormatMode.SingleLetter:
                    case DlgChooseFormatMode.SerialLetterTemplate:
                        FormatFileName = _formatController.GetFormatFileName(FormatType.Letter, cbArea.SelectedItem.ToString(), cbFormat.SelectedItem.ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// SetSelection receives the names as they are at this point, so the format restored in
        /// Init is still matched even though the area change event overwrites FormatName with the
        /// first format.
        /// </summary>
        private void OnChooseFormatDialogLoad(object sender, EventArgs e)
        {
            LoadAreas();
            SetSelection(AreaName, FormatName);
            ActiveControl = buttonOK;
        }

        private void OnGardatraHelpManager()
        {
            // Both help paths, the title-bar button and F1, end here; if no help manager is
            // registered, nothing happens.
            IGardatraHelpManager helpmanager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
            if (helpmanager != null)
            {
                helpmanager.CallHelp("$FormatCU", _helpId);
            }
        }

        private void OnDlgChooseFormatHelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling keeps Windows Forms from entering its question-mark cursor mode, so the
            // click opens help directly.
            e.Cancel = true;
            OnGardatraHelpManager();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OnGardatraHelpManager();
        }

        private void RestoreSettings()
        {
            ISettings settings = GardatraMain.Container.ResolveType<ISettings>();
            // The keys include the mode name; QuickPrint, for example, gives
            // "DlgChooseSingleFormatQuickPrintAreaName", so each mode remembers its own choice.
            string mode = _dlgChooseFormatMode.ToString();
            string areaName = string.Empty;
            string formatName = string.Empty;
            if (settings != null)
            {
                settings.ReadValue(SettingsScope.User, "DlgChooseSingleFormat" + mode + "AreaName", "AreaName", ref areaName);
                settings.ReadValue(SettingsScope.User, "DlgChooseSingleFormat" + mode + "FormatName", "FormatName", ref formatName);
            }
            // Blank saved values leave the current names unchanged.
            if (!string.IsNullOrWhiteSpace(areaName))
            {
                AreaName = areaName;
            }
            if (!string.IsNullOrWhiteSpace(formatName))
            {
                FormatName = formatName;
            }
        }

        private void SaveCurrentSelection()
        {
            ISettings settings = GardatraMain.Container.ResolveType<ISettings>();
            //Speichern der Settings
            string mode = _dlgChooseFormatMode.ToString();
            if (settings != null)
            {
                // Writes the same per-mode keys that RestoreSettings reads.
                settings.WriteValue(SettingsScope.User, "DlgChooseSingleFormat" + mode + "AreaName", "AreaName", AreaName);
                settings.WriteValue(SettingsScope.User, "DlgChooseSingleFormat" + mode + "FormatName", "FormatName", FormatName);
            }
        }

        private void SetSelection(string areaName, string formatName)
        {
            // A blank name or a name not found in its list falls back to the first entry; an empty
            // list leaves the combo unselected.
            if (cbArea.Properties.Items.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(areaName) && cbArea.Properties.Items.Contains(areaName))
                {
                    cbArea.SelectedItem = areaName;
                }
                else
                {
                    cbArea.SelectedIndex = 0;
                }
            }
            // By this point the area selection has already refilled cbFormat, so formatName is
            // matched against the formats of the chosen area.
            if (cbFormat.Properties.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(formatName) && cbFormat.Properties.Items.Contains(formatName))
                {
                    cbFormat.SelectedItem = formatName;
                }
                else
                {
                    cbFormat.SelectedIndex = 0;
                }
            }
        }
    }
}
