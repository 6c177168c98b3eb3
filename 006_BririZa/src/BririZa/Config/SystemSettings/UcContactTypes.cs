/*
 * Lets the user maintain the list of contact types in a grid and stores one database-scope flag
 * from a check box. Two small classes give the caption, image, logical name and position for the
 * page and tab of a configuration dialog. UcContactTypes opens a nested unit of work in
 * OnBeforeShow and binds an XPCollection of ContactType loaded through it. The grid, the
 * New/Edit/Delete handlers and Save all share that unit of work and collection, so OnBeforeShow
 * must run first. Save commits the nested unit of work and then the parent's transaction, and
 * Dispose releases both.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.ConfigurationDialog.Classes;
using ValnoRo.ConfigurationDialog.Interfaces;
using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.Settings.Interfaces;

using DevExpress.Data;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BririZa.Config.SystemSettings.Contacts;
using BririZa.Properties;

namespace BririZa.Config.SystemSettings
{
    /// <summary>
    /// Describes a configuration page only through fixed overrides: a resource caption and position
    /// 100.
    /// </summary>
    public class PageSystemContacts : PageControlBase
    {
        public override string Caption { get { return Resources.ContactTypes; } }

        public override int Position { get { return 100; } }
    }

    /// <summary>
    /// Describes a configuration tab with a resource caption and image, the fixed logical name
    /// "TabSystemContacts" and position 300.
    /// </summary>
    public class TabSystemContacts : TabControlBase
    {
        public override string Caption { get { return Resources.TabCaptionSelectionLists; } }

        public override string TabLogicalName { get { return "TabSystemContacts"; } }

        public override System.Drawing.Image Image
        {
            get { return Resources.drop_down_list; }
        }

        public override int Position { get { return 300; } }
    }

    public class UcContactTypes : XtraUserControl, IInputControl
    {
        #region Fields

        /// <summary>
        /// Bound to the grid and also indexed directly by the unbound-column handler through
        /// ListSourceRowIndex, so grid list indices must match this collection's indices.
        /// </summary>
        private XPCollection<ContactType> _dataSource;
        /// <summary>
        /// Every add, delete, edit and the setting write go into this nested unit of work and reach
        /// the database only when Save commits it and then the parent.
        /// </summary>
        private NestedUnitOfWork _uow;

        private readonly ISettings _settings;

        private IContainer components;
        private FolderBrowserDialog folderBrowserDialog1;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gridColumnEnabled;
        private GridColumn gridColumnBitmap;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn gridColumnLongname;
        private GridColumn gridColumnShortname;
        private GridColumn gridColumnSystem;
        private RepositoryItemTextEdit repositoryItemTextEditLongname;
        private RepositoryItemTextEdit repositoryItemTextEditShortname;
        private SimpleButton btnNew;
        private SimpleButton btnDel;
        private SimpleButton btnEdit;
        private LabelControl labelControl1;
        private CheckEdit allowShortType;

        #endregion

        #region Constructors

        public UcContactTypes()
        {
            InitializeComponent();
            // Resolved once at construction, so the container must already be set up when the
            // control is created.
            _settings = GardatraMain.Container.ResolveType<ISettings>();
        }

        #endregion

        #region IInputControl Members

        string IInputControl.Caption
        {
            get { return Resources.IInputControlCaptionContactType; }
        }

        string IControl.Name { get; set; }

        IPageControl IInputControl.PageControl { get; set; }

        int IControl.Position
        {
            get { return 200; }
        }

        UserControl IInputControl.UserControl
        {
            get { return this; }
        }

        void IInputControl.Init(Form @from) { }

        void IInputControl.OnBeforeShow()
        {
            // A new nested unit of work and collection are created on every call and replace the
            // field values.
            _uow =  GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.BeginNestedUnitOfWork();
            _dataSource = new XPCollection<ContactType>(_uow);
            gridControl1.DataSource = _dataSource;

            // Starts as false and is passed by ref so the settings read can replace it.
            bool allowShort = false;
            _settings.ReadValueApSettings(_uow, SettingsScope.Database, "ContactTypeAllowShortAll", ref allowShort);
            allowShortType.Checked = allowShort;
        }

        void IInputControl.Refresh() { }

        /// <summary>
        /// The flag is written into the nested unit of work before CommitChanges, so it is
        /// committed together with the grid changes; the parent transaction is committed last to
        /// persist everything.
        /// </summary>
        bool IInputControl.Save()
        {
            _settings.WriteValueApSettings(_uow, SettingsScope.Database, "ContactTypeAllowShortAll", allowShortType.Checked);
            _uow.CommitChanges();
            _uow.Parent.CommitTransaction();

            return true;
        }

        bool IInputControl.ValidateData() { return true; }

        #endregion

        #region Events

        public event EventHandler DataChanged
        {
            add { }
            remove { }
        }

        protected virtual void OnDataChanged() { }

        #endregion

        #region Exchange Methods

        /// <summary>
        /// Disposes the designer components, then the collection and unit of work from
        /// OnBeforeShow, nulling them so a repeated call skips them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_dataSource != null)
                {
                    _dataSource.Dispose();
                    _dataSource = null;
                }
                if (_uow != null)
                {
                    _uow.Dispose();
                    _uow = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region ControlEvents

        /// <summary>
        /// Ignores an empty focus and system types; after a Yes answer the row leaves the
        /// collection (and so the grid) and is marked deleted in _uow, which takes effect only on
        /// Save.
        /// </summary>
        private void OnBtnDelClick(object sender, EventArgs e)
        {
            var contactType = gridView1.GetRow(gridView1.FocusedRowHandle) as ContactType;
            if (contactType == null || contactType.IsSystem)
            {
                return;
            }

            if (XtraMessageBox.Show(Resources.SindSieSicherDassDieKontaktartGeöschtWerde,
                Resources.KontaktartLöschen, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            _dataSource.Remove(contactType);
            _uow.Delete(contactType);

        }

        private void OnBtnEditClick(object sender, EventArgs e)
        {
            var contactType = gridView1.GetRow(gridView1.FocusedRowHandle) as ContactType;

            if (contactType != null && !contactType.IsSystem)
            {
                using(var dialog = new DlgEditContact(Resources.editContactType)){
                    // The dialog gets the shared unit of work and a list copy of all current
                    // contact types together with the row to edit.
                    dialog.Init(_uow, _dataSource.ToList(), contactType);
                    dialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Passes null as the contact to create a new one; only on OK is dialog.Contact added to
        /// the collection, and RefreshData then shows it.
        /// </summary>
        private void OnBtnNewClick(object sender, EventArgs e)
        {
            using(var dialog = new DlgEditContact(Resources.createContactType)){
                dialog.Init(_uow, _dataSource.ToList(), null);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                _dataSource.Add(dialog.Contact);
            }
            gridView1.RefreshData();
        }

        /// <summary>
        /// Fills only the unbound System column, and only on get requests, choosing one of two
        /// resource texts from IsSystem of the matching collection item.
        /// </summary>
        private void OnGridView1CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column != gridColumnSystem)
            {
                return;
            }

            if (e.IsGetData)
            {
                e.Value = _dataSource[e.ListSourceRowIndex].IsSystem ? Resources.System : Resources.Benutzerdefiniert;
            }
        }

        /// <summary>
        /// Delete and Edit are enabled only for a focused non-system ContactType; with no
        /// ContactType row focused both are disabled.
        /// </summary>
        private void OnGridView1FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var contactType = gridView1.GetRow(gridView1.FocusedRowHandle) as ContactType;
            var enabled = contactType != null && !contactType.IsSystem;
            btnDel.Enabled = btnEdit.Enabled = enabled;

        }

        private void OnGridView1ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Checks in order: short name present, short name unique, display name present, display
        /// name unique; the first failure sets the error text and stops. Comparisons ignore case,
        /// so "ab" clashes with an existing "AB".
        /// </summary>
        private void OnGridView1ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            var createdContactType = e.Row as ContactType;
            if (createdContactType == null)
            {
                return;
            }

            //Test ShortName
            if (string.IsNullOrEmpty(createdContactType.ShortName))
            {
                e.Valid = false;
                e.ErrorText = Resources.BitteGebenSieEinKürzelAn + Environment.NewLine;
                return;
            }

            // ReferenceEquals excludes the row being validated, so it never counts as its own
            // duplicate.
            var contactTypeShortname = _dataSource
                                       .Where(contactType => string.Compare(contactType.ShortName, createdContactType.ShortName, StringComparison.OrdinalIgnoreCase) == 0
                                                        && !ReferenceEquals(contactType, createdContactType))
                                       .FirstOrDefault();

            if (contactTypeShortname != null)
            {
                e.ErrorText = Resources.DasKürzelIstBereitsVergeben;
                e.Valid = false;
                return;
            }

            // Test DisplayName/Long name
            if (string.IsNullOrEmpty(createdContactType.DisplayName))
            {
                e.Valid = false;
                e.ErrorText = Resources.BitteGebenSieEinNamenAn + Environment.NewLine;
                return;
            }

            var contactTypeDbName = _dataSource
                                    .Where(contactType => string.Compare(contactType.DisplayName, createdContactType.DisplayName, StringComparison.OrdinalIgnoreCase) == 0
                                                                                   && !ReferenceEquals(contactType, createdContactType))
                                    .FirstOrDefault();
            if (contactTypeDbName != null)
            {
                e.ErrorText = Resources.DasNameIstBereitsVergeben + Environment.NewLine;
                e.Valid = false;
                return;
            }

            e.Valid = true;

            return;
        }

        /// <summary>
        /// Edits only when the double-click hit a data row and a data row is focused; the edit
        /// handler itself still rejects system types.
        /// </summary>
        private void OnGridViewDoubleClick(object sender, EventArgs e)
        {
            var hitTest = gridView1.CalcHitInfo(gridControl1.PointToClient(Cursor.Position));
            if (gridView1.IsDataRow(hitTest.RowHandle) && gridView1.IsDataRow(gridView1.FocusedRowHandle))
            {
                this.OnBtnEditClick(sender, EventArgs.Empty);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds a grid with five columns: four bound by FieldName to ContactType properties and
        /// an unbound string column filled by the handler. The editors cap long names at 50 and
        /// short names at 5 characters. Both name columns are read-only in the grid, so changes are
        /// made through the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UcContactTypes));
            folderBrowserDialog1 = new FolderBrowserDialog();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gridColumnEnabled = new GridColumn();
            gridColumnBitmap = new GridColumn();
            repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            gridColumnLongname = new GridColumn();
            repositoryItemTextEditLongname = new RepositoryItemTextEdit();
            gridColumnShortname = new GridColumn();
            repositoryItemTextEditShortname = new RepositoryItemTextEdit();
            gridColumnSystem = new GridColumn();
            btnNew = new SimpleButton();
            btnDel = new SimpleButton();
            btnEdit = new SimpleButton();
            labelControl1 = new LabelControl();
            allowShortType = new CheckEdit();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)repositoryItemPictureEdit1).BeginInit();
            ((ISupportInitialize)repositoryItemTextEditLongname).BeginInit();
            ((ISupportInitialize)repositoryItemTextEditShortname).BeginInit();
            ((ISupportInitialize)allowShortType.Properties).BeginInit();
            SuspendLayout();
            // 
            // gridControl1
            // 
            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemPictureEdit1, repositoryItemTextEditShortname, repositoryItemTextEditLongname });
            gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { gridColumnEnabled, gridColumnBitmap, gridColumnLongname, gridColumnShortname, gridColumnSystem });
            gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsDetail.ShowDetailTabs = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsMenu.EnableFooterMenu = false;
            gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            gridView1.OptionsNavigation.AutoFocusNewRow = true;
            gridView1.OptionsNavigation.UseTabKey = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.EnableAppearanceOddRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.ShowingEditor += OnGridView1ShowingEditor;
            gridView1.FocusedRowChanged += OnGridView1FocusedRowChanged;
            gridView1.ValidateRow += OnGridView1ValidateRow;
            gridView1.CustomUnboundColumnData += OnGridView1CustomUnboundColumnData;
            gridView1.DoubleClick += OnGridViewDoubleClick;
            // 
            // gridColumnEnabled
            // 
            gridColumnEnabled.FieldName = "IsEnable";
            gridColumnEnabled.Name = "gridColumnEnabled";
            gridColumnEnabled.OptionsColumn.AllowSize = false;
            gridColumnEnabled.OptionsColumn.ShowCaption = false;
            gridColumnEnabled.OptionsFilter.AutoFilterCondition = AutoFilterCondition.BeginsWith;
            resources.ApplyResources(gridColumnEnabled, "gridColumnEnabled");
            // 
            // gridColumnBitmap
            // 
            gridColumnBitmap.ColumnEdit = repositoryItemPictureEdit1;
            gridColumnBitmap.FieldName = "TypeImage";
            gridColumnBitmap.Name = "gridColumnBitmap";
            gridColumnBitmap.OptionsColumn.AllowEdit = false;
            gridColumnBitmap.OptionsColumn.AllowSize = false;
            gridColumnBitmap.OptionsColumn.ShowCaption = false;
            gridColumnBitmap.OptionsFilter.AutoFilterCondition = AutoFilterCondition.BeginsWith;
            resources.ApplyResources(gridColumnBitmap, "gridColumnBitmap");
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumnLongname
            // 
            resources.ApplyResources(gridColumnLongname, "gridColumnLongname");
            gridColumnLongname.ColumnEdit = repositoryItemTextEditLongname;
            gridColumnLongname.FieldName = "DisplayName";
            gridColumnLongname.Name = "gridColumnLongname";
            gridColumnLongname.OptionsColumn.AllowEdit = false;
            gridColumnLongname.OptionsFilter.AutoFilterCondition = AutoFilterCondition.BeginsWith;
            // 
            // repositoryItemTextEditLongname
            // 
            resources.ApplyResources(repositoryItemTextEditLongname, "repositoryItemTextEditLongname");
            repositoryItemTextEditLongname.MaxLength = 50;
            repositoryItemTextEditLongname.Name = "repositoryItemTextEditLongname";
            // 
            // gridColumnShortname
            // 
            resources.ApplyResources(gridColumnShortname, "gridColumnShortname");
            gridColumnShortname.ColumnEdit = repositoryItemTextEditShortname;
            gridColumnShortname.FieldName = "ShortName";
            gridColumnShortname.Name = "gridColumnShortname";
            gridColumnShortname.OptionsColumn.AllowEdit = false;
            gridColumnShortname.OptionsFilter.AutoFilterCondition = AutoFilterCondition.BeginsWith;
            // 
            // repositoryItemTextEditShortname
            // 
            resources.ApplyResources(repositoryItemTextEditShortname, "repositoryItemTextEditShortname");
            repositoryItemTextEditShortname.MaxLength = 5;
            repositoryItemTextEditShortname.Name = "repositoryItemTextEditShortname";
            // 
            // gridColumnSystem
            // 
            resources.ApplyResources(gridColumnSystem, "gridColumnSystem");
            gridColumnSystem.FieldName = "gridColumnSystem";
            gridColumnSystem.Name = "gridColumnSystem";
            gridColumnSystem.OptionsColumn.AllowEdit = false;
            gridColumnSystem.OptionsFilter.AutoFilterCondition = AutoFilterCondition.BeginsWith;
            gridColumnSystem.UnboundType = UnboundColumnType.String;
            // 
            // btnNew
            // 
            resources.ApplyResources(btnNew, "btnNew");
            btnNew.Name = "btnNew";
            btnNew.Click += OnBtnNewClick;
            // 
            // btnDel
            // 
            resources.ApplyResources(btnDel, "btnDel");
            btnDel.Name = "btnDel";
            btnDel.Click += OnBtnDelClick;
            // 
            // btnEdit
            // 
            resources.ApplyResources(btnEdit, "btnEdit");
            btnEdit.Name = "btnEdit";
            btnEdit.Click += OnBtnEditClick;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // allowShortType
            // 
            resources.ApplyResources(allowShortType, "allowShortType");
            allowShortType.Name = "allowShortType";
            allowShortType.Properties.Caption = resources.GetString("allowShortType.Properties.Caption");
            // 
            // UcContactTypes
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(allowShortType);
            Controls.Add(labelControl1);
            Controls.Add(btnEdit);
            Controls.Add(btnDel);
            Controls.Add(btnNew);
            Controls.Add(gridControl1);
            Name = "UcContactTypes";
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)repositoryItemPictureEdit1).EndInit();
            ((ISupportInitialize)repositoryItemTextEditLongname).EndInit();
            ((ISupportInitialize)repositoryItemTextEditShortname).EndInit();
            ((ISupportInitialize)allowShortType.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
