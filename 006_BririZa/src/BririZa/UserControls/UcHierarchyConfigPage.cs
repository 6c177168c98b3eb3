/*
 * A settings page that edits the address hierarchy configuration held in one HierarchyViewModel.
 * The constructor builds the controls and then binds the check boxes, both field grids and the
 * enabled states of the controls to that view model. Changes of focus in either grid push the
 * focused rows into the view model. The add and remove buttons, and double clicks, move the
 * selected field to the other grid and focus it there. Loading and saving go through the view
 * model and show a warning when it reports failure, while the config button stores a new
 * ConfigString only when the external dialog succeeds.
 */
using APDatabase2.ViewModels;
using ValnoRo;
using ValnoRo.Settings.UserControlConfig.Interfaces;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.Windows.Forms;
using FieldInfo = ValnoRo.Database.Schema.FieldInfo;
using UserControl = System.Windows.Forms.UserControl;

namespace BririZa.UserControls
{
    public partial class UcHierarchyConfigPage : DevExpress.XtraEditors.XtraUserControl, IControlConfigPage
    {
        /// <summary>
        /// The only view model instance; every binding made in SetDataBindings points to it, so
        /// replacing it later would leave the controls bound to the old object.
        /// </summary>
        HierarchyViewModel _hierarchyViewModel;
        public UcHierarchyConfigPage()
        {
            // Must run before SetDataBindings, because the bindings target controls that
            // InitializeComponent creates.
            InitializeComponent();
            _hierarchyViewModel = new HierarchyViewModel();
            SetDataBindings();
        }
        void SetDataBindings()
        {
            // OnPropertyChanged writes each toggle to the view model at once, rather than waiting
            // for validation when focus leaves the box.
            checkEditUseHierarchy.DataBindings.Add("Checked", _hierarchyViewModel, "IsHierarchyActive", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            checkEditOverride.DataBindings.Add("Checked", _hierarchyViewModel, "IsAutoOverride", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            checkEditContacts.DataBindings.Add("Checked", _hierarchyViewModel, "ShowContacts", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            checkEditExtra.DataBindings.Add("Checked", _hierarchyViewModel, "ShowAdditional", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            checkEditSecondary.DataBindings.Add("Checked", _hierarchyViewModel, "ShowOnSecondary", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            gridControlAvaliableFields.DataSource = _hierarchyViewModel.AvaliableFields;
            gridControlHierarchyFields.DataSource = _hierarchyViewModel.HierarchyFields;

            // Clearing IsHierarchyActive disables this group of controls. checkEditSecondary is
            // not in the group; its Enabled follows CanSetOnSecondary instead.
            checkEditOverride.DataBindings.Add("Enabled", _hierarchyViewModel, "IsHierarchyActive", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            checkEditContacts.DataBindings.Add("Enabled", _hierarchyViewModel, "IsHierarchyActive", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            checkEditExtra.DataBindings.Add("Enabled", _hierarchyViewModel, "IsHierarchyActive", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            gridControlAvaliableFields.DataBindings.Add("Enabled", _hierarchyViewModel, "IsHierarchyActive", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            gridControlHierarchyFields.DataBindings.Add("Enabled", _hierarchyViewModel, "IsHierarchyActive", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            buttonConfig.DataBindings.Add("Enabled", _hierarchyViewModel, "IsHierarchyActive", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            checkEditSecondary.DataBindings.Add("Enabled", _hierarchyViewModel, "CanSetOnSecondary", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // The buttons follow CanAdd and CanRemove, which are computed from the selections that
            // CheckSelected writes into the view model.
            buttonAddHierarchy.DataBindings.Add("Enabled", _hierarchyViewModel, "CanAdd", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            buttonRemoveHierarchy.DataBindings.Add("Enabled", _hierarchyViewModel, "CanRemove", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        #region Local methods

        void CheckSelected()
        {
            // GetRow yields no FieldInfo when nothing is focused or the focused row holds
            // something else, so `as` leaves the selection null.
            _hierarchyViewModel.SelectedField = gridViewAvaliableFields.GetRow(gridViewAvaliableFields.FocusedRowHandle) as FieldInfo;
            _hierarchyViewModel.SelectedHierarchyField = gridViewHierarchyFields.GetRow(gridViewHierarchyFields.FocusedRowHandle) as FieldInfo;
        }

        void OnButtonAdd_Click(object sender, EventArgs e)
        {
            // The guard repeats the button's enabled check because the double click handler calls
            // this method directly, whatever state the button is in.
            if (!_hierarchyViewModel.CanAdd)
            {
                return;
            }
            // The field is read before MoveNext, because moving focus fires FocusedRowChanged, and
            // CheckSelected would then replace SelectedField with the next row.
            FieldInfo field = _hierarchyViewModel.SelectedField;
            gridViewAvaliableFields.MoveNext();
            _hierarchyViewModel.AddSelected(field);
            // Focuses the moved field in the hierarchy grid. CheckSelected then copies the new
            // focus of both grids into the view model.
            gridViewHierarchyFields.FocusedRowHandle = gridViewHierarchyFields.FindRow(field);
            CheckSelected();
        }

        void OnButtonRemove_Click(object sender, EventArgs e)
        {
            if (!_hierarchyViewModel.CanRemove)
            {
                return;
            }
            // Same order as in add: capture the field first, then advance focus, then move the
            // field back to the available list.
            FieldInfo field = _hierarchyViewModel.SelectedHierarchyField;
            gridViewHierarchyFields.MoveNext();
            _hierarchyViewModel.RemoveSelected(field);
            gridViewAvaliableFields.FocusedRowHandle = gridViewAvaliableFields.FindRow(field);
            CheckSelected();
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Double clicking a row acts like the matching arrow button, including its guard.
        /// </summary>
        private void OnGridViewAvaliableFields_DoubleClick(object sender, EventArgs e)
        {
            OnButtonAdd_Click(sender, e);
        }

        private void OnGridViewHierarchyFields_DoubleClick(object sender, EventArgs e)
        {
            OnButtonRemove_Click(sender, e);
        }

        private void OnButtonConfig_Click(object sender, EventArgs e)
        {
            Gardatra.BririZa.IAPAddressHierarchy addressHierarchy = new BririZa.AdressProperties.APAddressHierarchy();
            // The dialog receives the current ConfigString. On a false result the out value is
            // discarded and ConfigString stays unchanged.
            if(addressHierarchy.ConfigCreateHierarchyFamily(_hierarchyViewModel.ConfigString, out string cofigString))
            {
                _hierarchyViewModel.ConfigString = cofigString;
            }
        }

        private void OnGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            CheckSelected();
        }

        private void OnGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (sender is GridView view)
            {
                // Only the focused row is restyled. Its back color is set to Empty, and when the
                // grid lacks focus its fore color is too. UseBackColor makes the grid apply the
                // back color.
                Color color = Color.Empty;
                if (e.RowHandle == view.FocusedRowHandle)
                {
                    if (view.GridControl.IsFocused)
                    {
                        e.Appearance.BackColor = color;
                    }
                    else
                    {
                        e.Appearance.BackColor = color;
                        e.Appearance.ForeColor = color;
                    }
                    e.Appearance.Options.UseBackColor = true;
                }
            }
        }
        #endregion
        #region IControlConfigPage

        /// <summary>
        /// Explicit implementation that returns the control's own Name, so the interface member
        /// does not clash with the inherited property.
        /// </summary>
        string IControlConfigPage.Name => base.Name;

        public string Title => Properties.Resources.HierarchyConfigPage_Title;

        public Image Image => Properties.Resources.users_relation;

        public UserControl UserControl => this;

        public void LoadSettings()
        {
            // A failed load only shows a warning that names the page Title. The page stays usable
            // with whatever values the view model holds.
            if (!_hierarchyViewModel.LoadSettings())
            {
                XtraMessageBox.Show(string.Format(Properties.Resources.RES_SettingsLoadingFailed, Title), GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void LoadSettings(IUserControlSettings settings)
        {
            
        }

        public void SaveSettings()
        {
            if (!_hierarchyViewModel.SaveSettings())
            {
                XtraMessageBox.Show(string.Format(Properties.Resources.RES_SettingsSavingFailed, Title), GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void SaveSettings(IUserControlSettings settings)
        {
            
        }

        /// <summary>
        /// No input on this page blocks validation; it always reports valid.
        /// </summary>
        public bool ValidatePage()
        {
            return true;
        }
        #endregion
    }
}
