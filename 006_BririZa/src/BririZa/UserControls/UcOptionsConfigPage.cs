/*
 * Backs an options page: an OptionsViewModel holds every value, and the controls are bound to it,
 * so edits flow straight into the view model and its properties decide which controls are enabled
 * or visible. Through IControlConfigPage it supplies a name, title and image. LoadSettings has the
 * view model load and then fills the group-filter combo; SaveSettings has the view model save.
 * Either failure only shows a warning box with the page title. The row holding the group-count
 * editor shrinks to zero height while that panel is hidden and gets its original height back when
 * it reappears.
 */
using System;
using System.Windows.Forms;
using BririZa.Properties;
using APDatabase2.ViewModels;
using ValnoRo;
using ValnoRo.Settings.UserControlConfig.Interfaces;
using ValnoRo.WebSearch.Interfaces.Intern;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
namespace BririZa.UserControls
{
    public partial class UcOptionsConfigPage : DevExpress.XtraEditors.XtraUserControl, ValnoRo.Settings.UserControlConfig.Interfaces.IControlConfigPage
    {
        /// <summary>
        /// Owned by this page and created in the constructor; every binding in SetDataBindings
        /// points at this instance.
        /// </summary>
        private readonly APDatabase2.ViewModels.OptionsViewModel _optionsViewModel;
        /// <summary>
        /// Designer height of the table's row 4 (26 px), kept so the row can be restored after it
        /// has been collapsed to 0.
        /// </summary>
        private readonly float _tablePanelLayoutGroupCountHeight;
        public UcOptionsConfigPage()
        {
            this.InitializeComponent();

            _optionsViewModel = new APDatabase2.ViewModels.OptionsViewModel();
            // Read before SetDataBindings. The Visible binding on the group-count panel can run
            // the handler that sets this row to 0, so reading afterwards could store 0 and the row
            // could never grow back.
            this._tablePanelLayoutGroupCountHeight = this.tableLayoutPanel1.RowStyles[4].Height; ;
            // Needs _optionsViewModel to exist already, since every binding names it as its data
            // source.
            this.SetDataBindings();
        }
        /// <summary>
        /// Adds all bindings with formatting off and DataSourceUpdateMode.OnPropertyChanged, so
        /// each change in a control is written to the view model immediately rather than on
        /// validation.
        /// </summary>
        private void SetDataBindings()
        {
            // Enabled follows IsMandProActive, the same property that checkEditMandPro's Checked
            // binding writes to below, so this box depends on that one.
            this.checkEditTeleAuto.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.IsMandProActive), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditTeleContacts.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.CanModifyTeleSubSettings), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditDefaultProject.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.CanModifyTeleSubSettings), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditVisible.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.CanModifyTeleSubSettings), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditPrivate.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.HasPermissons), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditGroup.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.HasPermissons), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditAllContacts.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.IsGroupSubSettingsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditReadOnly.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.IsGroupSubSettingsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.spinEditCountGroups.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.IsGroupSubSettingsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboEditFilter.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.IsGroupSubSettingsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.labelCountGroups.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.IsGroupSubSettingsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.labelFilter.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.IsGroupSubSettingsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditCreateContactsForOthers.DataBindings.Add("Enabled", this._optionsViewModel, nameof(OptionsViewModel.IsGroupSubSettingsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditMulti.DataBindings.Add("Visible", this._optionsViewModel, nameof(OptionsViewModel.ShowMultiSelction), false, DataSourceUpdateMode.OnPropertyChanged);
            this.tableLayoutFilter.DataBindings.Add("Visible", this._optionsViewModel, nameof(OptionsViewModel.ShowGroupFilter), false, DataSourceUpdateMode.OnPropertyChanged);

            // These bindings carry values in both directions: Checked for the check boxes, Value
            // for the spin edit (held to 1 to 20 by the designer) and SelectedItem for the combo.
            this.checkEditMandPro.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsMandProActive), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditTeleAuto.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsTeleActive), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditTeleContacts.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsTeleContacts), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditDefaultProject.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsTeleDefaultPro), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditVisible.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsTeleOnVisible), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditCreateContactsForOthers.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsContactsForOthers), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditMulti.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsMultiSelection), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditPrivate.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsPrivateAdr), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditGroup.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.IsGroupAdr), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditReadOnly.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.ShowForeignGroupAdr), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditAllContacts.DataBindings.Add("Checked", this._optionsViewModel, nameof(OptionsViewModel.ShowAllContacts), false, DataSourceUpdateMode.OnPropertyChanged);
            this.spinEditCountGroups.DataBindings.Add("Value", this._optionsViewModel, nameof(OptionsViewModel.UserGroupCount), false, DataSourceUpdateMode.OnPropertyChanged);
            // The combo's items are filled only in LoadSettings, so until then this selection has
            // no list entries to match.
            comboEditFilter.DataBindings.Add(nameof(comboEditFilter.SelectedItem), _optionsViewModel, nameof(OptionsViewModel.SelectedGroupFilter), false, DataSourceUpdateMode.OnPropertyChanged);
            this.tableLayoutBlockingInfo.DataBindings.Add("Visible", this._optionsViewModel, nameof(OptionsViewModel.MissingPermissons), false, DataSourceUpdateMode.OnPropertyChanged);
            // Changing this panel's visibility raises VisibleChanged, which resizes row 4 in
            // OnTableLayoutPanelGroupCount_VisibleChanged.
            this.tableLayoutPanelGroupCount.DataBindings.Add("Visible", this._optionsViewModel, nameof(OptionsViewModel.CanModifyUserGroupCount), false, DataSourceUpdateMode.OnPropertyChanged);
        }
        private void OnButtonConfig_Click(object sender, EventArgs e)
        {
            // Resolves IWebSearchUI from the container on every click and opens its configuration
            // dialog.
            GardatraMain.Container.ResolveType<IWebSearchUI>().ShowConfigDialog();
        }
        /// <summary>
        /// Explicit implementation that returns the control's own Name.
        /// </summary>
        string ValnoRo.Settings.UserControlConfig.Interfaces.IControlConfigPage.Name
        {
            get { return this.Name; }
        }
        public string Title
        {
            get { return BririZa.Properties.Resources.OptionsConfigPage_Title; }
        }
        public System.Drawing.Image Image
        {
            get { return BririZa.Properties.Resources.gearwheel; }
        }
        public System.Windows.Forms.UserControl UserControl { get { return this; } }
        /// <summary>
        /// Even when loading fails, the combo is still refilled from whatever the view model holds.
        /// </summary>
        public void LoadSettings()
        {
            if (!this._optionsViewModel.LoadSettings())
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(Resources.RES_SettingsLoadingFailed, this.Title), GardatraMain.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

            // Clearing first keeps the list from doubling when LoadSettings runs more than once;
            // the selection is set after AddRange so it can match one of the new items.
            comboEditFilter.Properties.Items.Clear();
            comboEditFilter.Properties.Items.AddRange(_optionsViewModel.GroupFilters);
            comboEditFilter.SelectedItem = _optionsViewModel.SelectedGroupFilter;
            
        }

        /// <summary>
        /// Ignores the settings it is given; this page loads through the parameterless overload.
        /// </summary>
        public void LoadSettings(IUserControlSettings settings)
        {

        }

        /// <summary>
        /// Saves only what the bindings have already pushed into the view model; a false result
        /// gives a warning and no retry.
        /// </summary>
        public void SaveSettings()
        {

            if (!this._optionsViewModel.SaveSettings())
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(Resources.RES_SettingsSavingFailed, this.Title), GardatraMain.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Ignores the settings it is given; this page saves through the parameterless overload.
        /// </summary>
        public void SaveSettings(IUserControlSettings settings)
        {

        }

        /// <summary>
        /// Returns true in every case; the controls themselves limit input, such as the spin edit's
        /// range of 1 to 20.
        /// </summary>
        public bool ValidatePage()
        {
            return true;
        }

        /// <summary>
        /// Row 4 has an absolute height, so hiding the panel alone would leave an empty 26 px gap.
        /// Hidden sets the height to 0 and the rows below move up; visible restores the stored
        /// value, for example 26.
        /// </summary>
        private void OnTableLayoutPanelGroupCount_VisibleChanged(object sender, EventArgs e)
        {
            if (this.tableLayoutPanelGroupCount.Visible)
            {
                this.tableLayoutPanel1.RowStyles[4].Height = this._tablePanelLayoutGroupCountHeight;
            }
            else
            {
                this.tableLayoutPanel1.RowStyles[4].Height = 0;
            }
        }
    }
}
