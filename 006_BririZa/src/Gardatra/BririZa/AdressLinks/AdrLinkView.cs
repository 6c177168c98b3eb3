/*
 * Shows the links of one address as a grid list and a diagram side by side, in a split container
 * whose visible panels follow the "ViewOption" setting. The host sets AdressID, or a record change
 * in the master grid's data source does. That loads the address through a private unit of work,
 * refills the bound link list and redraws the diagram from the rows that are left after the grid
 * filter. CreateComponent must run first, because it reads the settings and hooks the grid
 * controller events; the binding to a data source happens once the controller reports its view as
 * created. Edit, delete, goto and query actions run on the selected grid rows. Column widths and
 * order are kept per user in the app settings and written back in WillUnload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Runtime.InteropServices;
using ValnoRo;
using ValnoRo.Styles.Interfaces;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Database.Interfaces;
using ValnoRo.Settings.UserControlConfig.Interfaces;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Schema;
using static Gardatra.APUtil.APModules;
using Gardatra.APServiceManager12;
using Gardatra.BririZa.AdressLinks;
using BririZa.AdressLinks;
using ValnoRo.Database.Data;
using System.ComponentModel;
using DevExpress.Xpo;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Settings.Interfaces;
using ValnoRo.Queries.Interfaces;
using DevExpress.XtraDiagram;
using System.Drawing;
using DevExpress.Diagram.Core;
using DevExpress.XtraBars.ToastNotifications;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using BririZa.Properties;
using ValnoRo.GridControls;
using ValnoRo.GridControls.Events;
using ValnoRo.UnitOfWorkManagement;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using ValnoRo.Database;
using ValnoRo.APServices.Interfaces;
using ValnoRo.APServices.Types;
using IAPParameters = ValnoRo.APServices.Interfaces.IAPParameters;
using IStyleController = ValnoRo.Styles.Interfaces.IStyleController;

namespace Gardatra.BririZa.AdressLinks {
    /// <summary>
    /// The fixed Guid and ProgId plus ComVisible let COM hosts create this control by name through
    /// the PubIFLib interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E6836E5F-6CC5-45DB-B75D-036848002DF9")]
    [System.Runtime.InteropServices.ProgId("Gardatra.AdrLinkView")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AdrLinkView : System.Windows.Forms.UserControl, PubIFLib.IVcUserControl, PubIFLib.IVcAppearance, PubIFLib.IVcEditMode, PubIFLib.IVcSettings, PubIFLib.IVcUserControlEx {
        private readonly IStyleController _styleController;
        /// <summary>
        /// Setting this marks the view as created and the timer as done, and forces ListAndDiagram.
        /// Requery and resizing then update the diagram at once, without waiting for the grid
        /// controller's ViewCreated event or the first timer tick.
        /// </summary>
        public bool StartFromDlg {
            get { return _startFromDlg; }
            set {
                _startFromDlg = value;
                _viewCreated = true;
                _tickDone = true;
                _currentViewOption = ViewOption.ListAndDiagram;
            }
        }
        /// <summary>
        /// uint.MaxValue means no colour is set; the setters map it to Transparent, which
        /// SetBackColor and SetForeColor swap for the style controller's grid colours.
        /// </summary>
        private uint _backColor = uint.MaxValue;
        private uint _foreColor = uint.MaxValue;
        private uint _labelForeColor = uint.MaxValue;
        /// <summary>
        /// Set once the stored column layout has been applied, so Requery reads the settings only
        /// on the first call.
        /// </summary>
        private bool _columLayoutLoaded;
        /// <summary>
        /// This one list instance is the grid's DataSource and is passed to FillLinksFromAddress,
        /// so it is refilled in place; it is never replaced.
        /// </summary>
        readonly List<LinkDisplayItem> _DisplayItems = new List<LinkDisplayItem>();
        private Address _Address;
        private DiagramControl _diagram;
        private string _fontDescriptor;
        private string _labelFontDescriptor;
        /// <summary>
        /// Used both as the fixed width of the symbol column and as the control's reported
        /// MinimumWidth.
        /// </summary>
        const int _MinWidth = 30;
        private readonly EventListener _EventListener;
        private GardatraUnitOfWork _cuow;
        /// <summary>
        /// Last address ID taken by OnNewAdressId. Despite the name it is the current ID, and it is
        /// reused to reload that address when -1 arrives.
        /// </summary>
        private int _oldAddressID;
        private IUserControlSettings _settings;
        private bool _controlModified;
        /// <summary>
        /// The first diagram is embedded in Panel2. The second is built fresh for the enlarged
        /// modal view opened from the magnifier icon.
        /// </summary>
        UcAddressDiagram UcDiagram = new UcAddressDiagram();
        UcAddressDiagram UcExpandDiagram = new UcAddressDiagram();
        private bool _viewCreated;
        /// <summary>
        /// 0 means not yet resolved; ChangeBinding then asks GetDataSourceId, and
        /// OnGridDataSourceChanged overwrites it when the master grid switches source.
        /// </summary>
        private int _dataSourceId;
        private Guid _controlGuid;
        private readonly IGridController _gridController;
        private readonly IDatabaseController _databaseController;
        private Timer _timer;
        /// <summary>
        /// Becomes true after the one-shot timer fires, or is forced true, and gates the diagram
        /// line-up in OnSplitContainer_SizeChanged.
        /// </summary>
        private bool _tickDone;
        /// <summary>
        /// Set when the grid view already existed at CreateComponent time, so OnViewCreated skips
        /// the delayed timer refresh.
        /// </summary>
        private bool _dontStartTimer;
        private bool _startFromDlg;
        private ViewOption _currentViewOption;
        /// <summary>
        /// Grid rows in display order after filtering, rebuilt by Requery and handed to both
        /// diagrams.
        /// </summary>
        private List<LinkDisplayItem> _filteredDisplayItems;
        private System.Windows.Forms.ImageList imageList1;
        private GridControl LinksGrid;
        private GridView LinksList;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GridColumn colSymbolIndex;
        private GridColumn colLink;
        private GridColumn colAddress;
        private GridColumn colIndex;
        private System.Windows.Forms.ContextMenuStrip AdrLinkViewmenu;
        private System.Windows.Forms.ToolStripMenuItem menuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuItem4;
        private GridColumn colDateCreate;
        private GridColumn colCreatedBy;
        private GridColumn colDateModified;
        private GridColumn colModifiedBy;
        private System.Windows.Forms.ToolStripMenuItem menuItem5;
        private GridColumn colNotes;
        private ToastNotificationsManager toastNotificationsManager1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private SplitContainerControl splitContainerControl;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private PictureEdit pictureEdit1;

        /// <summary>
        /// Creates the unit of work, resolves the style, grid and database controllers plus
        /// settings, and adds the diagram to Panel2. The diagram starts empty here; real data
        /// arrives later through Requery.
        /// </summary>
        public AdrLinkView() {

            //Diese Funktion ist für die Unterstützung des Windows Forms-Designers erforderlich.
            InitializeComponent();

            // A new Guid per instance, exposed as ControlID and used to identify this control in
            // On_BeforeGridRemove.
            _controlGuid = Guid.NewGuid();

            if (!DesignMode) {
                _cuow = GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses);
                // The identity map is dropped right after creation, as OnNewAdressId does again
                // before each address lookup.
                _cuow.DropIdentityMap();

                // Binding the plain list means the grid only sees changes when Requery calls
                // RefreshData.
                LinksGrid.DataSource = _DisplayItems;
                LinksGrid.ContextMenuStrip = AdrLinkViewmenu;
                _EventListener = new EventListener(this);

                _styleController = GardatraMain.Container.ResolveType<IStyleController>();

                _gridController = GardatraMain.Container.ResolveType<IGridController>();
                _databaseController = GardatraMain.Container.ResolveType<IDatabaseController>();

                _settings = GardatraMain.Container.ResolveType<IUserControlSettings>();

                // Needs _styleController, so it must stay after the resolve calls above.
                ApplyGardatraSettings(LinksList);

                if (StartFromDlg) {
                    UcDiagram.InitDiagram(_Address, _DisplayItems, this, false);
                } else {
                    UcDiagram.InitDiagram(null, new List<LinkDisplayItem>(), this, false);
                }
                // The diagram control is taken from the helper and hosted next to the icons that
                // InitializeComponent already placed in Panel2.
                _diagram = UcDiagram.GetDiagram();
                splitContainerControl.Panel2.Controls.Add(_diagram);

                // A 3000 ms timer that OnViewCreated starts; OnTimerTick stops it at once, so it
                // fires a single time.
                _timer = new Timer();
                _timer.Interval = 3000;
                _timer.Tick += OnTimerTick;
            }
        }

        /// <summary>
        /// A one-shot delayed diagram refresh. It stops the timer first and marks the tick as done,
        /// then redraws only when the diagram panel is part of the current view option.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e) {
            _timer.Stop();
            _tickDone = true;
            if (_currentViewOption == ViewOption.Diagram || _currentViewOption == ViewOption.ListAndDiagram) {
                // Diagram kurz wieder verstecken um Flickering beim Refresh zu unterdrücken
                _diagram.Visible = false;
                // Uses the full _DisplayItems rather than the filtered list, so a grid filter is
                // not applied to this refresh.
                UcDiagram.RefreshDiagram(_Address, _DisplayItems);
                _diagram.Visible = true;
            }
        }

        private void GridViewRowStyle(object sender, RowStyleEventArgs e) {
            // Only the focused auto-filter row and focused group rows get special colours; other
            // focused rows use the focused-row appearance from ApplyGardatraSettings.
            if (LinksList.FocusedRowHandle == e.RowHandle) {
                if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) {
                    e.Appearance.BackColor = _styleController.Grid.AutoFilterRowFocusedRowBackColor;
                    e.Appearance.ForeColor = _styleController.Grid.AutoFilterRowFocusedRowFontColor;
                    // HighPriority makes these colours win over the odd, even and focused-row
                    // appearances set in ApplyGardatraSettings.
                    e.HighPriority = true;
                } else if (LinksList.IsGroupRow(e.RowHandle)) {
                    e.Appearance.BackColor = _styleController.Grid.GroupSelectionBackColor;
                    e.Appearance.ForeColor = _styleController.Grid.GroupSelectionFontColor;
                    e.HighPriority = true;
                }
            } else {
                if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) {
                    e.Appearance.BackColor = _styleController.Grid.AutoFilterRowDefaultBackColor;
                    e.Appearance.ForeColor = _styleController.Grid.AutoFilterRowDefaultFontColor;
                    e.HighPriority = true;
                }
            }
        }

        /// <summary>
        /// Colours the in-place editor of the auto-filter row while it is focused, matching the row
        /// colours from GridViewRowStyle.
        /// </summary>
        private void GridView1ShownEditor(object sender, EventArgs e) {
            if (LinksList.FocusedRowHandle == GridControl.AutoFilterRowHandle) {
                LinksList.ActiveEditor.Properties.Appearance.BackColor = _styleController.Grid.AutoFilterRowFocusedCellBackColor;
                LinksList.ActiveEditor.Properties.Appearance.ForeColor = _styleController.Grid.AutoFilterRowFocusedCellFontColor;
            }
        }

        /// <summary>
        /// The getter returns the last stored ID, not the loaded address; the setter goes through
        /// OnNewAdressId, where 0 clears and -1 reloads.
        /// </summary>
        public int AdressID {
            get { return _oldAddressID; }
            set { OnNewAdressId(value); }
        }

        /// <summary>
        /// Reads the stored settings, applies the view option and hooks the grid controller events.
        /// If the controller's view already exists, it runs OnViewCreated directly with the timer
        /// suppressed; otherwise it waits for ViewCreated. Loading settings does not count as a
        /// modification, so _controlModified ends up false.
        /// </summary>
        public void CreateComponent(Object node) {
            _settings.Helper.ReadSettings(node);

            ReComposeView();

            _gridController.GridDataSourceChanged += OnGridDataSourceChanged;
            _gridController.BeforeGridRemove += On_BeforeGridRemove;

            if (_gridController.IsViewCreated) {
                _viewCreated = true;
                _tickDone = true;
                _dontStartTimer = true;
                OnViewCreated(this, null);
            } else {
                _gridController.ViewCreated += OnViewCreated;
            }

            _controlModified = false;
        }

        /// <summary>
        /// Maps the stored ViewOption to panel visibility: List shows only the grid, Diagram only
        /// Panel2, ListAndDiagram both. Any other value leaves the split state unchanged. The
        /// control repaints only when a config change marked it modified.
        /// </summary>
        private void ReComposeView() {
            if (_settings != null) {
                _currentViewOption = (ViewOption)_settings.GetAttributeAsInt("ViewOption", "ViewOption");
            }
            switch (_currentViewOption) {
                case ViewOption.List:
                    splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;
                    break;
                case ViewOption.Diagram:
                    splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel2;
                    break;
                case ViewOption.ListAndDiagram:
                    splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
                    break;
                default:
                    break;
            }
            if (_controlModified) {
                Invalidate();
            }
        }

        /// <summary>
        /// Writing the settings clears the modified flag, so ControlModified reports false until
        /// the next config dialog OK.
        /// </summary>
        public void SerializeComponent(Object node) {
            _settings.Helper.WriteSettings(node);
            _controlModified = false;
        }

        private void LinksList_DoubleClick(object sender, EventArgs e) {
            GotoLink();
        }

        private void LinksDoEdit_Click(object sender, EventArgs e) {
            EditLink();
        }

        private void LinksDoRemove_Click(object sender, EventArgs e) {
            DeleteLinks();
        }

        private void LinksDoQuery_Click(object sender, EventArgs e) {
            ShowQueryDialog();
        }

        /// <summary>
        /// Refills the bound list from _Address and enables menu items 1 to 4 only when links
        /// exist; the column menu item stays enabled. It applies the stored column layout once and
        /// refreshes the grid. After the view exists, it rebuilds the diagram from the rows the
        /// grid still shows.
        /// </summary>
        private void Requery() {

            LinkDisplayItem.FillLinksFromAddress(_Address, _DisplayItems);

            bool enableZoom = _DisplayItems.Count != 0;
            menuItem1.Enabled = enableZoom;
            menuItem2.Enabled = enableZoom;
            menuItem3.Enabled = enableZoom;
            menuItem4.Enabled = enableZoom;

            if (!_columLayoutLoaded) {
                LoadColumnWidth();
            }

            this.LinksList.RefreshData();

            if (_viewCreated) {
                var index = 0;
                _filteredDisplayItems = new List<LinkDisplayItem>();
                // Row handles 0, 1, 2 … are walked until one is invalid, which gives the rows left
                // after the grid's filter in display order. With 5 links and a filter matching 2,
                // the diagram receives exactly those 2.
                while (LinksList.IsValidRowHandle(index)) {
                    var element = LinksList.GetRow(index) as LinkDisplayItem;
                    _filteredDisplayItems.Add(element);
                    index++;
                }
                UcDiagram.RefreshDiagram(_Address, _filteredDisplayItems);
            }
        }

        /// <summary>
        /// The stored string is a comma list, one entry per column in a fixed order: Link, Address,
        /// CreatedBy, DateCreate, ModifiedBy, DateModified, Notes. Missing trailing entries leave
        /// those columns as designed. For example, "120/1/1,200/2/0" sets Link to width 120 at
        /// index 1 visible, and Address to width 200 at index 2 hidden.
        /// </summary>
        private void LoadColumnWidth() {

            var displayProperties = LoadUcSettingsFromDatabase();
            // The flag is set before parsing, so a malformed string that throws in SetSingleColumn
            // is not parsed again on later requeries.
            _columLayoutLoaded = true;
            var arrProperties = displayProperties.Split(new char[] { ',' });

            // An empty stored value still splits into one empty entry, which makes SetSingleColumn
            // best-fit the Link column.
            SetSingleColumn(colLink, arrProperties[0]);

            if (arrProperties.Length > 1)
                SetSingleColumn(colAddress, arrProperties[1]);

            if (arrProperties.Length > 2)
                SetSingleColumn(colCreatedBy, arrProperties[2]);

            if (arrProperties.Length > 3)
                SetSingleColumn(colDateCreate, arrProperties[3]);

            if (arrProperties.Length > 4)
                SetSingleColumn(colModifiedBy, arrProperties[4]);

            if (arrProperties.Length > 5)
                SetSingleColumn(colDateModified, arrProperties[5]);

            if (arrProperties.Length > 6)
                SetSingleColumn(colNotes, arrProperties[6]);
        }

        /// <summary>
        /// Returns an empty string when no ISettings service resolves or nothing is stored;
        /// LoadColumnWidth then best-fits only the Link column.
        /// </summary>
        private string LoadUcSettingsFromDatabase() {

            var ucSettings = "";

            var settings = GardatraMain.Container.ResolveType<ISettings>();
            var configIdentifier = GetUcSettingsPropertyName();
            if (settings == null) {
                return ucSettings;
            }
            settings.ReadValueApSettings(SettingsScope.User, configIdentifier, ref ucSettings);
            return ucSettings;
        }

        /// <summary>
        /// Writes every column in the same order LoadColumnWidth reads, so the saved string
        /// round-trips entry by entry.
        /// </summary>
        private void SaveColumnWidth() {

            string columns = string.Empty;
            SaveSingleColumn(colLink, ref columns);
            SaveSingleColumn(colAddress, ref columns);
            SaveSingleColumn(colCreatedBy, ref columns);
            SaveSingleColumn(colDateCreate, ref columns);
            SaveSingleColumn(colModifiedBy, ref columns);
            SaveSingleColumn(colDateModified, ref columns);
            SaveSingleColumn(colNotes, ref columns);

            SaveUcSettingsToDatabase(columns);
        }

        /// <summary>
        /// An entry is "width[/visibleIndex[/visible]]", where a visible value of 0 hides the
        /// column and any other number shows it. An empty entry best-fits the column instead.
        /// Convert.ToInt32 throws on non-numeric parts.
        /// </summary>
        private void SetSingleColumn(GridColumn column, string colSettings) {
            if (string.IsNullOrEmpty(colSettings)) {
                column.BestFit();
            } else {
                var singleSettingProperties = colSettings.Split(new char[] { '/' });
                column.Width = Convert.ToInt32(singleSettingProperties[0]);
                if (singleSettingProperties.Length > 1) column.VisibleIndex = Convert.ToInt32(singleSettingProperties[1]);
                if (singleSettingProperties.Length > 2) column.Visible = Convert.ToInt32(singleSettingProperties[2]) != 0;
            }
        }

        private void SaveSingleColumn(GridColumn column, ref string colSettings) {
            // Adds a comma only when the string already has content. Three columns of widths 120,
            // 200 and 80, all visible at indexes 1 to 3, give "120/1/1,200/2/1,80/3/1".
            colSettings += $"{(string.IsNullOrEmpty(colSettings) ? "" : ",")}{column.Width}/{column.VisibleIndex}/{(column.Visible ? 1 : 0)}";
        }

        private void SaveUcSettingsToDatabase(string ucSettings) {

            var settings = GardatraMain.Container.ResolveType<ISettings>();
            var configIdentifier = GetUcSettingsPropertyName();
            if (settings == null) {
                return;
            }
            settings.WriteValueApSettings(SettingsScope.User, configIdentifier, ucSettings);
        }

        /// <summary>
        /// The key carries the current user's short name, so each user keeps a separate column
        /// layout.
        /// </summary>
        private string GetUcSettingsPropertyName() {
            return string.Format("ADR_LINK_VIEW_SETTINGS_USER_{0}", GardatraMain.GardatraStatusInfo.CurrentUserShortName);
        }

        /// <summary>
        /// Opens the address-link query dialog for the focused row and runs the linked query on OK.
        /// It does nothing in edit mode or without a focused link row, and errors are logged and
        /// swallowed.
        /// </summary>
        internal void ShowQueryDialog() {

            if (EditMode) {
                return;
            }

            try {
                var selectedLink = LinksList.GetRow(LinksList.FocusedRowHandle) as LinkDisplayItem;
                if (selectedLink == null) {
                    return;
                }
                using (DlgQueryAdressLink dlg = new DlgQueryAdressLink()) {
                    // Passes the end of the link chosen by IsSource, the opposite end to the one
                    // GotoLink opens, together with the flag itself.
                    dlg.SetCurrentAddress(selectedLink.IsSource ? selectedLink.LinkObject.SourceAddress : selectedLink.LinkObject.DestinationAddress, selectedLink.IsSource);
                    ISavedQueryDialog dialog = dlg;
                    if (dialog.DisplayDialog(QueryManagerExecutionMode.UpdateWithFixedRestrictions)) {
                        var info = GardatraMain.Container.ResolveType<IQueryInfo>();
                        dialog.Execute(info.QueryManager, QueryMode.Linked);
                    }
                }

            } catch (Exception ex) {
                GardatraMain.Logger.Error(@"AdrLinkView: Error query AdrLink", ex);
            }

        }

        /// <summary>
        /// Fixes odd, even, focused, group and hidden-selection colours from the style controller.
        /// GridViewRowStyle overrides only the auto-filter and focused group rows.
        /// </summary>
        private void ApplyGardatraSettings(GridView gridView) {

            // color row texts ...
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = true;
            gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridView.Appearance.FocusedRow.ForeColor = this._styleController.Grid.SelectedRowFontColor;
            gridView.Appearance.FocusedRow.BackColor = this._styleController.Grid.SelectedRowBackColor;
            gridView.Appearance.EvenRow.ForeColor = this._styleController.Grid.RowFontColor;
            gridView.Appearance.EvenRow.BackColor = this._styleController.Grid.RowBackColor;
            gridView.Appearance.OddRow.BackColor = this._styleController.Grid.RowOddBackColor;
            gridView.Appearance.OddRow.ForeColor = this._styleController.Grid.RowFontColor;
            gridView.Appearance.GroupRow.ForeColor = this._styleController.Grid.GroupStandardFontColor;
            gridView.Appearance.GroupRow.BackColor = this._styleController.Grid.GroupStandardBackColor;
            gridView.Appearance.HideSelectionRow.BackColor = this._styleController.Grid.RowHideSelectionBackColor;
            gridView.Appearance.HideSelectionRow.ForeColor = this._styleController.Grid.RowHideSelectionFontColor;
        }

        /// <summary>
        /// Asks for confirmation first, then deletes every selected row's link object. MultiSelect
        /// is on, so several rows can go at once. It commits once, clears the ADDRESSLINKS
        /// data-layer cache and requeries. With no rows selected, nothing changes after the
        /// question.
        /// </summary>
        internal void DeleteLinks() {

            if (EditMode) {
                return;
            }
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this, Resources.AskRemoveAdrLink, Resources.MSG_BOX_CAP, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }
            try {
                var selectedLinks = LinksList.GetSelectedRows();
                if (selectedLinks.Length != 0) {
                    foreach (int selectedLink in selectedLinks) {
                        var element = LinksList.GetRow(selectedLink) as LinkDisplayItem;
                        if (element != null) {
                            _cuow.Delete(element.LinkObject);
                        }
                    }
                    // A single commit covers all deletions, and the cache reset follows it so that
                    // later reads see the removed links.
                    _cuow.CommitChanges();
                    (GardatraMain.Container.ResolveType<IDatabaseController>() as IDatabaseControllerIntern).ResetDataLayerCache("ADDRESSLINKS");
                    this.Requery();
                }
            } catch (Exception ex) {
                GardatraMain.Logger.Error(@"AdrLinkView: Error Edit AdrLink", ex);
            }

        }

        /// <summary>
        /// Opens the edit dialog on the focused link. Only on OK does it commit this control's unit
        /// of work, reset the ADDRESSLINKS cache and requery; Cancel commits nothing.
        /// </summary>
        internal void EditLink() {

            if (EditMode) {
                return;
            }
            try {
                var selectedLink = LinksList.GetRow(LinksList.FocusedRowHandle) as LinkDisplayItem;
                if (selectedLink == null) {
                    return;
                }
                using (DlgEditAdressLink dlg = new DlgEditAdressLink()) {
                    dlg.Init(selectedLink.LinkObject);
                    if (dlg.ShowDialog(this) == DialogResult.OK) {
                        _cuow.CommitChanges();
                        (GardatraMain.Container.ResolveType<IDatabaseController>() as IDatabaseControllerIntern).ResetDataLayerCache("ADDRESSLINKS");
                        this.Requery();
                    }
                }
            } catch (Exception ex) {
                GardatraMain.Logger.Error(@"AdrLinkView: Error Edit AdrLink", ex);
            }
        }

        /// <summary>
        /// Navigates to the other end of the focused link: the destination when the row is the
        /// source side, otherwise the source. The move is sent as a GOTOADDRESS message to the
        /// database manager module.
        /// </summary>
        internal void GotoLink() {

            if (EditMode) {
                return;
            }
            int adrId = 0;
            try {
                var selectedLink = LinksList.GetRow(LinksList.FocusedRowHandle) as LinkDisplayItem;
                if (selectedLink == null) {
                    return;
                }
                adrId = selectedLink.IsSource ? selectedLink.LinkObject.DestinationAddress.ID : selectedLink.LinkObject.SourceAddress.ID;
                ModuleManager.SendModuleMessage(ModTypeString(ModTYPE.DatabaseManager), "$SYS_MODMSG_GOTOADDRESS", adrId);

            } catch (Exception ex) {
                GardatraMain.Logger.Error(@"AdrLinkView: Error Goto AdrLin", ex);
            }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The unit of work is disposed and nulled only on explicit disposal; components holds
            // the image list, the context menu and the toast manager.
            if (disposing) {
                if (_cuow != null) {
                    _cuow.Dispose();
                    _cuow = null;
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reports true only for the six listed capabilities: extended config dialog, colour, label
        /// font, label colour and top-only or left-only anchoring.
        /// </summary>
        public bool IsSupported(PubIFLib.APVCUserControlSupports eQuestion) {
            return eQuestion == PubIFLib.APVCUserControlSupports.APUC_CONFIGDIALOGEX || eQuestion == PubIFLib.APVCUserControlSupports.APUC_ALLOW_COLOR || eQuestion == PubIFLib.APVCUserControlSupports.APUC_ANCHOR_TOP_ONLY || eQuestion == PubIFLib.APVCUserControlSupports.APUC_ALLOW_LABELFONT || eQuestion == PubIFLib.APVCUserControlSupports.APUC_ALLOW_LABELCOLOR || eQuestion == PubIFLib.APVCUserControlSupports.APUC_ANCHOR_LEFT_ONLY;
        }

        /// <summary>
        /// Saves the column layout, removes every handler this control added to the grid and
        /// database controllers, then disposes the control.
        /// </summary>
        public void WillUnload() {
            SaveColumnWidth();

            if (_gridController != null) {
                _gridController.GridDataSourceChanged -= OnGridDataSourceChanged;
                _gridController.ViewCreated -= OnViewCreated;
                _gridController.BeforeGridRemove -= On_BeforeGridRemove;
            }
            if (_databaseController != null) {
                _databaseController.RecordChanged -= DatabaseController_RecordChanged;
            }
            base.Dispose();
        }

        /// <summary>
        /// Reacts to any event the same way by requerying the current address, whatever its type or
        /// parameters, and always reports it as handled.
        /// </summary>
        private class EventListener : IAPEvent {
            private readonly AdrLinkView owner;

            public EventListener(AdrLinkView parent) {
                owner = parent;
            }

            public bool OnEvent(APEventType eType, APEventSource eventSource, IAPParameters inputParameters) {
                owner.Requery();
                return true;
            }
        }

        private enum ResizeMode {
            Column = 0,
            Dialog = 1
        }

        public bool EditMode { get; set; }

        public int MinimumWidth => _MinWidth;


        public int MinimumHeight => 10;


        public int MaximumWidth => 10000;


        public int MaximumHeight => 10000;


        /// <summary>
        /// GridView 
        /// </summary>
        public GridView LinksGridView => LinksList;


        /// <summary>
        /// Getter und Setter für BackColor
        /// </summary>
        public uint BackgroundColor {
            // Stores the raw value and applies it to the grid cells; uint.MaxValue falls back to
            // the style controller's row background.
            get => _backColor;
            set {
                _backColor = value;
                if (_backColor == uint.MaxValue) {
                    SetBackColor(System.Drawing.Color.Transparent);
                } else {
                    var colBack = Gardatra.UserControlLib.UserControls.Helper.ColorFromValue(value);
                    SetBackColor(colBack);
                }
            }
        }

        /// <summary>
        /// Getter und Setter für ForeColor
        /// </summary>
        public uint ForegroundColor {
            get => _foreColor;
            set {
                _foreColor = value;
                if (_foreColor == uint.MaxValue) {
                    SetForeColor(System.Drawing.Color.Transparent);
                } else {
                    var colFore = Gardatra.UserControlLib.UserControls.Helper.ColorFromValue(value);
                    SetForeColor(colFore);
                }
            }
        }
        public bool VerticalExpanding => true;


        /// <summary>
        /// Getter und Setter für Font
        /// </summary>
        public string FontDescriptor {
            // A null or empty descriptor is stored but leaves the current row font unchanged.
            get => _fontDescriptor;
            set {
                _fontDescriptor = value;
                if (!string.IsNullOrEmpty(_fontDescriptor)) {
                    var font = Gardatra.UserControlLib.UserControls.Helper.ConvertFontDescriptor(_fontDescriptor);
                    SetFont(font);
                }
            }
        }

        /// <summary>
        /// Getter und Setter für LabelFont
        /// </summary>
        public string LabelFontDescriptor {
            get => _labelFontDescriptor;
            set {
                _labelFontDescriptor = value;
                if (!string.IsNullOrEmpty(_labelFontDescriptor)) {
                    var font = Gardatra.UserControlLib.UserControls.Helper.ConvertFontDescriptor(_labelFontDescriptor);
                    SetLabelFont(font);
                }
            }
        }

        /// <summary>
        /// Getter und Setter für LabelForeColor
        /// </summary>
        public uint LabelForegroundColor {
            get => _labelForeColor;
            set {
                _labelForeColor = value;
                if (_labelForeColor == uint.MaxValue) {
                    SetBackColor(System.Drawing.Color.Transparent);
                } else {
                    // The lowest byte becomes red and bits 16 to 23 become blue in FromArgb. For
                    // example, 0x000000FF yields pure red and 0x00FF0000 pure blue.
                    var r = (byte)(_labelForeColor >> 16);
                    var g = (byte)(_labelForeColor >> 8);
                    var b = (byte)(_labelForeColor);
                    var color = System.Drawing.Color.FromArgb(0xff, b, g, r);

                    SetLabelForeColor(color);
                }
            }
        }

        /// <summary>
        /// Wrapper für ForeColor-Anpassungen
        /// </summary>
        /// <param name="foreColor"></param>
        private void SetForeColor(System.Drawing.Color foreColor) {
            // Setting UseForeColor on each column's cell appearance lets these colours override
            // the row appearances from ApplyGardatraSettings. The empty-area appearance is
            // included, so the blank grid space matches as well.
            if (foreColor == System.Drawing.Color.Transparent) {
                // Wenn als Vordergundfarbe "Transparent" eingestellt ist, wir die Vordergundfarbe aus den Autoseinstellungen genommen.
                foreColor = _styleController.Grid.RowFontColor;
            }
            this.LinksList.Appearance.Empty.ForeColor = foreColor;
            colAddress.AppearanceCell.ForeColor = foreColor;
            colSymbolIndex.AppearanceCell.ForeColor = foreColor;
            colLink.AppearanceCell.ForeColor = foreColor;
            colCreatedBy.AppearanceCell.ForeColor = foreColor;
            colDateCreate.AppearanceCell.ForeColor = foreColor;
            colModifiedBy.AppearanceCell.ForeColor = foreColor;
            colDateModified.AppearanceCell.ForeColor = foreColor;
            colNotes.AppearanceCell.ForeColor = foreColor;

            this.LinksList.Appearance.Empty.Options.UseForeColor = true;
            colAddress.AppearanceCell.Options.UseForeColor = true;
            colSymbolIndex.AppearanceCell.Options.UseForeColor = true;
            colLink.AppearanceCell.Options.UseForeColor = true;
            colCreatedBy.AppearanceCell.Options.UseForeColor = true;
            colDateCreate.AppearanceCell.Options.UseForeColor = true;
            colModifiedBy.AppearanceCell.Options.UseForeColor = true;
            colDateModified.AppearanceCell.Options.UseForeColor = true;
            colNotes.AppearanceCell.Options.UseForeColor = true;
        }

        /// <summary>
        /// Wrapper für BackColor-Anpassungen
        /// </summary>
        /// <param name="backColor"></param>
        private void SetBackColor(System.Drawing.Color backColor) {
            // The same override pattern as SetForeColor, applied to the background of the empty
            // area and every cell.
            if (backColor == System.Drawing.Color.Transparent) {
                // Wenn als Hintergundfarbe "Transparent" eingestellt ist, wir die Hintergundfarbe aus den Autoseinstellungen genommen.
                backColor = _styleController.Grid.RowBackColor;
            }
            this.LinksList.Appearance.Empty.BackColor = backColor;
            colAddress.AppearanceCell.BackColor = backColor;
            colSymbolIndex.AppearanceCell.BackColor = backColor;
            colLink.AppearanceCell.BackColor = backColor;
            colCreatedBy.AppearanceCell.BackColor = backColor;
            colDateCreate.AppearanceCell.BackColor = backColor;
            colModifiedBy.AppearanceCell.BackColor = backColor;
            colDateModified.AppearanceCell.BackColor = backColor;
            colNotes.AppearanceCell.BackColor = backColor;

            this.LinksList.Appearance.Empty.Options.UseBackColor = true;
            colAddress.AppearanceCell.Options.UseBackColor = true;
            colSymbolIndex.AppearanceCell.Options.UseBackColor = true;
            colLink.AppearanceCell.Options.UseBackColor = true;
            colCreatedBy.AppearanceCell.Options.UseBackColor = true;
            colDateCreate.AppearanceCell.Options.UseBackColor = true;
            colModifiedBy.AppearanceCell.Options.UseBackColor = true;
            colDateModified.AppearanceCell.Options.UseBackColor = true;
            colNotes.AppearanceCell.Options.UseBackColor = true;
        }

        /// <summary>
        /// Wrapper für LabelForeColor-Anpassungen
        /// </summary>
        /// <param name="labelForeColor"></param>
        private void SetLabelForeColor(System.Drawing.Color labelForeColor) {
            this.LinksList.Appearance.HeaderPanel.ForeColor = labelForeColor;
        }

        /// <summary>
        /// Wrapper für Font-Anpassungen
        /// </summary>
        /// <param name="font"></param>
        private void SetFont(System.Drawing.Font font) {
            this.LinksList.Appearance.Row.Font = font;
        }

        /// <summary>
        /// Wrapper für LabelFont-Anpassungen
        /// </summary>
        /// <param name="font"></param>
        private void SetLabelFont(System.Drawing.Font font) {
            this.LinksList.Appearance.HeaderPanel.Font = font;
        }

        /// <summary>
        /// Shows the table, table query and link-view pages, and hides every non-address table
        /// through On_AddTable. On OK it adopts the edited settings, marks the control modified and
        /// reapplies the view option. It returns false on cancel.
        /// </summary>
        public bool ConfigDialog(bool var) {
            var cfgDialog = GardatraMain.Container.ResolveType<IControlConfig>();
            cfgDialog.AddTable += On_AddTable;

            cfgDialog.AddPage(ValnoRo.Settings.UserControlConfig.BusinessObjects.ConfigPage.Table);
            cfgDialog.AddPage(ValnoRo.Settings.UserControlConfig.BusinessObjects.ConfigPage.TableQuery);
            cfgDialog.AddPage(new ControlConfigPageAdrLinkView());

            cfgDialog.Settings = _settings;

            var dialogResult = false;

            if (cfgDialog.Show(this) == DialogResult.OK) {
                _settings = cfgDialog.Settings;
                _controlModified = true;
                dialogResult = true;
                ReComposeView();
            }

            return dialogResult;
        }

        /// <summary>
        /// Both field and table requests are refused, so the config dialog cannot add any table or
        /// field to this control.
        /// </summary>
        public bool AllowTable(string TableName) {
            return false;
        }

        public bool AllowField(string TableName, Object pFieldDefinition) {
            return false;
        }

        public string ControlID => _controlGuid.ToString();


        public bool ControlModified => _controlModified;


        /// <summary>
        /// Acts only when the ID differs from the stored one. -1 keeps the stored ID and reloads
        /// that address, 0 clears the address, and any other value is stored and loaded. Example:
        /// with 42 stored, 42 is ignored, -1 reloads 42, and 17 loads 17. After loading, the first
        /// row is selected when links exist.
        /// </summary>
        private void OnNewAdressId(int newAdressId) {

            if (_oldAddressID != newAdressId) {
                if (newAdressId == -1) {
                    // Context-Aktualisierung 
                    _cuow.DropIdentityMap();
                    _Address = _cuow.GetObjectByKey<Address>(_oldAddressID);
                } else {
                    _oldAddressID = newAdressId;
                    if (newAdressId == 0) {
                        _Address = null;
                    } else {
                        _cuow.DropIdentityMap();
                        _Address = _cuow.GetObjectByKey<Address>(newAdressId);
                    }
                }
                Requery();
                if (_DisplayItems.Count > 0) {
                    LinksList.SelectRow(LinksList.GetRowHandle(0));
                }
            }
        }

        private void On_AddTable(object sender, ValnoRo.Settings.UserControlConfig.BusinessObjects.AddTableEventArgs e) {
            // Suppresses every table whose type is not Address, so the config dialog lists only
            // address tables.
            e.Supress = e.Table.GetTableType != TableType.Address;
        }

        /// <summary>
        /// Uses the data source of the configured master grid when it is registered. Otherwise it
        /// falls back to the default ADDRESSES data source, registering a new one when none exists,
        /// so an ID is always returned.
        /// </summary>
        private int GetDataSourceId() {
            bool masterControlFound = false;
            int id = -1;
            if (!string.IsNullOrEmpty(_settings.Helper.MasterControl)) {
                var masterControlInfo = _gridController.GetRegisteredGridControls().FirstOrDefault(g => g.Name.Equals(_settings.Helper.MasterControl));
                if (masterControlInfo != null) {
                    masterControlFound = true;
                    id = masterControlInfo.DataSourceInfo.ID;
                }
            }

            if (!masterControlFound) {

                var dataSourceInfo = _gridController.GetDefaultDataSourceInfo("ADDRESSES");
                if (dataSourceInfo != null) {
                    id = dataSourceInfo.ID;
                } else {

                    id = _gridController.RegisterDataSource(new ValnoRo.GridControls.Classes.DataSourceInfo("ADDRESSES"), null)
                            .ID;
                }
            }

            return id;
        }

        /// <summary>
        /// Grid wurde erstellt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnViewCreated(object sender, EventArgs e) {
            // When the view existed before CreateComponent, _dontStartTimer is set and the delayed
            // diagram refresh is skipped.
            _viewCreated = true;
            if (!_dontStartTimer) {
                _timer.Start();
            }
            ChangeBinding();
        }

        /// <summary>
        /// Änderung der DataSource registriert.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridDataSourceChanged(object sender, DataSourceChangedEventArgs e) {
            // Only changes on the configured master grid matter, and only once the view exists;
            // before that, ChangeBinding resolves the ID itself.
            if (e.GridControl.Name.Equals(_settings.Helper.MasterControl)) {
                if (!_viewCreated)
                    return;
                _dataSourceId = e.NewDataSourceInfo.ID;
                ChangeBinding();
            }
        }

        /// <summary>
        /// Grid wird gerade entfernt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_BeforeGridRemove(object sender, ValnoRo.GridControls.Events.ControlRemoveEventArgs e) {
            // When the master grid is about to be removed, this control adds itself to the list of
            // dependent controls. The caption names the configured table, and the entry is added
            // only if the schema knows that table.
            if (e.GridControl.Name.Equals(_settings.Helper.MasterControl)) {
                var databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();

                var tableInfo = databaseSchema.GetTableByName(_settings.Helper.TableName);
                if (tableInfo != null) {
                    e.RegisteredControls.Add(new ValnoRo.GridControls.Events.ControlInfo { Caption = String.Format("Adressverknüpfungen ({0})", tableInfo.DisplayName), ControlID = _controlGuid.ToString() });
                }
            }

        }

        /// <summary>
        /// Resolves the data source ID lazily. It always unhooks RecordChanged before hooking
        /// again, so repeated calls never stack duplicate handlers, and it hooks only for a
        /// positive ID.
        /// </summary>
        private void ChangeBinding() {
            if (_dataSourceId == 0) {
                _dataSourceId = GetDataSourceId();
            }

            _databaseController.RecordChanged -= DatabaseController_RecordChanged;

            // An DataSource binden
            if (_dataSourceId > 0) {
                _databaseController.RecordChanged += DatabaseController_RecordChanged;
            }
        }

        private void DatabaseController_RecordChanged(object sender, ValnoRo.Database.Events.DataSource.RecordChangedEventArgs e) {

            // Ignores changes from other data sources; for the bound one, the new record ID is
            // taken as the address ID. If the master grid moves to record 17, the control shows
            // address 17.
            if (e.DataSource != null && e.DataSource.DataSourceId == _dataSourceId) {

                var id = Convert.ToInt32(e.NewRecordId);
                OnNewAdressId(id);
            }
        }

        private void SpaltenKonfigurieren_Click(object sender, EventArgs e) {
            LinksList.ShowCustomization();
        }
        private void OnShowCustomizationForm(object sender, EventArgs e) {
            // Keeps the column customization form above other windows while it is open.
            LinksList.CustomizationForm.TopMost = true;
        }

        /// <summary>
        /// Builds the enlarged diagram from the currently filtered rows and shows it modally.
        /// </summary>
        private void OnSvgImage_Click(object sender, EventArgs e) {
            UcExpandDiagram.InitDiagram(_Address, _filteredDisplayItems, this, true);
            UcExpandDiagram.RefreshDiagram(_Address, _filteredDisplayItems);
            var diag = new DlgAdrDiagram(UcExpandDiagram);
            diag.ShowDialog();
        }

        /// <summary>
        /// The splitter is centred only in ListAndDiagram mode, and only when the view already
        /// exists, as with StartFromDlg or an early CreateComponent.
        /// </summary>
        private void OnAdrLinkView_Load(object sender, EventArgs e) {
            if (_viewCreated) {
                UcDiagram.LineUpDiagram();
                if (_currentViewOption == ViewOption.ListAndDiagram) {
                    splitContainerControl.SplitterPosition = splitContainerControl.Width / 2;
                }
            }
        }
        /// <summary>
        /// Requerying on each filter change keeps the diagram limited to the rows the grid still
        /// shows.
        /// </summary>
        private void OnLinksList_ColumnFilterChanged(object sender, EventArgs e) {
            Requery();
        }

        private void OnSplitContainer_SplitterMoved(object sender, EventArgs e) {
            if (_viewCreated) {
                UcDiagram.LineUpDiagram();
            }
        }

        public void ShowFilterDialog() {
            // Opens the filter editor on the first column, which is the hidden colIndex column.
            LinksList.ShowFilterEditor(LinksList.Columns.First());
        }

        private void OnSplitContainer_SizeChanged(object sender, EventArgs e) {
            // Lining up during resize waits until the first delayed refresh has run, or until the
            // flags were forced by StartFromDlg or CreateComponent.
            if (_viewCreated && _tickDone) {
                UcDiagram.LineUpDiagram();
            }
        }

        private void OnPictureEdit_Click(object sender, EventArgs e) {
            ShowFilterDialog();
        }

        /// <summary>
        /// Builds the split container with the link grid in Panel1, and the funnel and magnifier
        /// icons in Panel2, where the constructor later adds the diagram. It configures a
        /// read-only, multi-select grid without grouping or column menus. The context menu entries
        /// run goto, edit, delete, query and column customization, in that order.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdrLinkView));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            LinksGrid = new DevExpress.XtraGrid.GridControl();
            LinksList = new DevExpress.XtraGrid.Views.Grid.GridView();
            colIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            colSymbolIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            imageList1 = new System.Windows.Forms.ImageList(components);
            colLink = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            colDateCreate = new DevExpress.XtraGrid.Columns.GridColumn();
            colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            colDateModified = new DevExpress.XtraGrid.Columns.GridColumn();
            colModifiedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            AdrLinkViewmenu = new System.Windows.Forms.ContextMenuStrip(components);
            menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            menuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            menuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            toastNotificationsManager1 = new DevExpress.XtraBars.ToastNotifications.ToastNotificationsManager(components);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl.Panel1).BeginInit();
            splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl.Panel2).BeginInit();
            splitContainerControl.Panel2.SuspendLayout();
            splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LinksGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LinksList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).BeginInit();
            AdrLinkViewmenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)toastNotificationsManager1).BeginInit();
            SuspendLayout();
            // 
            // splitContainerControl
            // 
            splitContainerControl.Appearance.BackColor = System.Drawing.Color.White;
            splitContainerControl.Appearance.BorderColor = System.Drawing.Color.White;
            splitContainerControl.Appearance.Options.UseBackColor = true;
            splitContainerControl.Appearance.Options.UseBorderColor = true;
            splitContainerControl.CollapsePanel = SplitCollapsePanel.Panel2;
            splitContainerControl.Cursor = System.Windows.Forms.Cursors.SizeWE;
            resources.ApplyResources(splitContainerControl, "splitContainerControl");
            splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            splitContainerControl.Panel1.Controls.Add(LinksGrid);
            resources.ApplyResources(splitContainerControl.Panel1, "splitContainerControl.Panel1");
            // 
            // splitContainerControl.Panel2
            // 
            splitContainerControl.Panel2.Appearance.BackColor = System.Drawing.Color.White;
            splitContainerControl.Panel2.Appearance.Options.UseBackColor = true;
            splitContainerControl.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            splitContainerControl.Panel2.Controls.Add(pictureEdit1);
            splitContainerControl.Panel2.Controls.Add(svgImageBox1);
            resources.ApplyResources(splitContainerControl.Panel2, "splitContainerControl.Panel2");
            splitContainerControl.SplitterPosition = 478;
            splitContainerControl.SplitterMoved += OnSplitContainer_SplitterMoved;
            splitContainerControl.SizeChanged += OnSplitContainer_SizeChanged;
            // 
            // LinksGrid
            // 
            LinksGrid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(LinksGrid, "LinksGrid");
            gridLevelNode2.RelationName = "Level1";
            LinksGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode2 });
            LinksGrid.MainView = LinksList;
            LinksGrid.Name = "LinksGrid";
            LinksGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { LinksList });
            // 
            // LinksList
            // 
            LinksList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colIndex, colSymbolIndex, colLink, colAddress, colDateCreate, colCreatedBy, colDateModified, colModifiedBy, colNotes });
            LinksList.GridControl = LinksGrid;
            LinksList.Images = imageList1;
            LinksList.Name = "LinksList";
            LinksList.OptionsBehavior.AllowIncrementalSearch = true;
            LinksList.OptionsBehavior.Editable = false;
            LinksList.OptionsCustomization.AllowGroup = false;
            LinksList.OptionsCustomization.CustomizationFormSnapMode = DevExpress.Utils.Controls.SnapMode.OuterEdges;
            LinksList.OptionsCustomization.UseAdvancedCustomizationForm = DevExpress.Utils.DefaultBoolean.False;
            LinksList.OptionsMenu.EnableColumnMenu = false;
            LinksList.OptionsMenu.EnableFooterMenu = false;
            LinksList.OptionsMenu.EnableGroupPanelMenu = false;
            LinksList.OptionsSelection.MultiSelect = true;
            LinksList.OptionsView.ShowDetailButtons = false;
            LinksList.OptionsView.ShowGroupPanel = false;
            LinksList.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            LinksList.OptionsView.ShowIndicator = false;
            LinksList.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            LinksList.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            LinksList.RowStyle += GridViewRowStyle;
            LinksList.ShowCustomizationForm += OnShowCustomizationForm;
            LinksList.ShownEditor += GridView1ShownEditor;
            LinksList.ColumnFilterChanged += OnLinksList_ColumnFilterChanged;
            LinksList.DoubleClick += LinksList_DoubleClick;
            // 
            // colIndex
            // 
            resources.ApplyResources(colIndex, "colIndex");
            colIndex.FieldName = "LinkIndex";
            colIndex.Name = "colIndex";
            colIndex.OptionsColumn.AllowEdit = false;
            colIndex.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            colIndex.OptionsColumn.AllowIncrementalSearch = false;
            colIndex.OptionsColumn.AllowMove = false;
            colIndex.OptionsColumn.AllowSize = false;
            colIndex.OptionsColumn.ReadOnly = true;
            colIndex.OptionsColumn.ShowCaption = false;
            colIndex.OptionsColumn.ShowInCustomizationForm = false;
            colIndex.OptionsFilter.AllowAutoFilter = false;
            colIndex.OptionsFilter.AllowFilter = false;
            colIndex.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // colSymbolIndex
            // 
            resources.ApplyResources(colSymbolIndex, "colSymbolIndex");
            colSymbolIndex.ColumnEdit = repositoryItemImageComboBox1;
            colSymbolIndex.FieldName = "SymbolIndex";
            colSymbolIndex.MaxWidth = _MinWidth;
            colSymbolIndex.MinWidth = _MinWidth;
            colSymbolIndex.Name = "colSymbolIndex";
            colSymbolIndex.OptionsColumn.AllowEdit = false;
            colSymbolIndex.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colSymbolIndex.OptionsColumn.AllowIncrementalSearch = false;
            colSymbolIndex.OptionsColumn.AllowMove = false;
            colSymbolIndex.OptionsColumn.AllowSize = false;
            colSymbolIndex.OptionsColumn.FixedWidth = true;
            colSymbolIndex.OptionsColumn.ReadOnly = true;
            colSymbolIndex.OptionsColumn.ShowCaption = false;
            colSymbolIndex.OptionsColumn.ShowInCustomizationForm = false;
            colSymbolIndex.OptionsFilter.AllowAutoFilter = false;
            colSymbolIndex.OptionsFilter.AllowFilter = false;
            colSymbolIndex.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemImageComboBox1.Buttons"))) });
            repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] { new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))), new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))) });
            repositoryItemImageComboBox1.LargeImages = imageList1;
            repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            repositoryItemImageComboBox1.ReadOnly = true;
            repositoryItemImageComboBox1.SmallImages = imageList1;
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "");
            imageList1.Images.SetKeyName(1, "");
            // 
            // colLink
            // 
            resources.ApplyResources(colLink, "colLink");
            colLink.FieldName = "Link";
            colLink.MaxWidth = 9999;
            colLink.MinWidth = 80;
            colLink.Name = "colLink";
            colLink.OptionsColumn.AllowEdit = false;
            colLink.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colLink.OptionsColumn.AllowMove = false;
            colLink.OptionsColumn.ReadOnly = true;
            colLink.OptionsColumn.ShowInCustomizationForm = false;
            colLink.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // colAddress
            // 
            resources.ApplyResources(colAddress, "colAddress");
            colAddress.FieldName = "Address";
            colAddress.MaxWidth = 9999;
            colAddress.Name = "colAddress";
            colAddress.OptionsColumn.AllowEdit = false;
            colAddress.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colAddress.OptionsColumn.AllowMove = false;
            colAddress.OptionsColumn.ReadOnly = true;
            colAddress.OptionsColumn.ShowInCustomizationForm = false;
            colAddress.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // colDateCreate
            // 
            resources.ApplyResources(colDateCreate, "colDateCreate");
            colDateCreate.FieldName = "DateCreate";
            colDateCreate.Name = "colDateCreate";
            colDateCreate.OptionsColumn.AllowEdit = false;
            colDateCreate.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colDateCreate.OptionsColumn.ReadOnly = true;
            // 
            // colCreatedBy
            // 
            resources.ApplyResources(colCreatedBy, "colCreatedBy");
            colCreatedBy.FieldName = "CreatedBy";
            colCreatedBy.Name = "colCreatedBy";
            colCreatedBy.OptionsColumn.AllowEdit = false;
            colCreatedBy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colCreatedBy.OptionsColumn.ReadOnly = true;
            colCreatedBy.OptionsEditForm.UseEditorColRowSpan = false;
            // 
            // colDateModified
            // 
            resources.ApplyResources(colDateModified, "colDateModified");
            colDateModified.FieldName = "DateModified";
            colDateModified.Name = "colDateModified";
            colDateModified.OptionsColumn.AllowEdit = false;
            colDateModified.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colDateModified.OptionsColumn.ReadOnly = true;
            // 
            // colModifiedBy
            // 
            resources.ApplyResources(colModifiedBy, "colModifiedBy");
            colModifiedBy.FieldName = "ModifiedBy";
            colModifiedBy.Name = "colModifiedBy";
            colModifiedBy.OptionsColumn.AllowEdit = false;
            colModifiedBy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colModifiedBy.OptionsColumn.ReadOnly = true;
            // 
            // colNotes
            // 
            resources.ApplyResources(colNotes, "colNotes");
            colNotes.FieldName = "Notes";
            colNotes.Name = "colNotes";
            colNotes.OptionsColumn.AllowEdit = false;
            colNotes.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colNotes.OptionsColumn.ReadOnly = true;
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(pictureEdit1, "pictureEdit1");
            pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            pictureEdit1.EditValue = Resources.funnel;
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit1.Click += OnPictureEdit_Click;
            // 
            // svgImageBox1
            // 
            resources.ApplyResources(svgImageBox1, "svgImageBox1");
            svgImageBox1.BackColor = System.Drawing.Color.White;
            svgImageBox1.Cursor = System.Windows.Forms.Cursors.Default;
            svgImageBox1.Name = "svgImageBox1";
            svgImageBox1.SvgImage = Resources.magnifying_glass;
            svgImageBox1.Click += OnSvgImage_Click;
            // 
            // AdrLinkViewmenu
            // 
            AdrLinkViewmenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            AdrLinkViewmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menuItem3, menuItem1, menuItem2, menuItem4, menuItem5 });
            AdrLinkViewmenu.Name = "AdrLinkViewmenu";
            resources.ApplyResources(AdrLinkViewmenu, "AdrLinkViewmenu");
            // 
            // menuItem3
            // 
            menuItem3.Image = Resources.user_up_left;
            menuItem3.Name = "menuItem3";
            resources.ApplyResources(menuItem3, "menuItem3");
            menuItem3.Click += LinksList_DoubleClick;
            // 
            // menuItem1
            // 
            menuItem1.Image = Resources.link_edit;
            menuItem1.Name = "menuItem1";
            resources.ApplyResources(menuItem1, "menuItem1");
            menuItem1.Click += LinksDoEdit_Click;
            // 
            // menuItem2
            // 
            menuItem2.Image = Resources.link_delete;
            menuItem2.Name = "menuItem2";
            resources.ApplyResources(menuItem2, "menuItem2");
            menuItem2.Click += LinksDoRemove_Click;
            // 
            // menuItem4
            // 
            menuItem4.Image = Resources.link_funnel;
            menuItem4.Name = "menuItem4";
            resources.ApplyResources(menuItem4, "menuItem4");
            menuItem4.Click += LinksDoQuery_Click;
            // 
            // menuItem5
            // 
            menuItem5.Image = Resources.table2_selection_column;
            menuItem5.Name = "menuItem5";
            resources.ApplyResources(menuItem5, "menuItem5");
            menuItem5.Click += SpaltenKonfigurieren_Click;
            // 
            // toastNotificationsManager1
            // 
            toastNotificationsManager1.ApplicationId = "f60caa8e-0208-49f6-b2f6-c52072f8d3ab";
            // 
            // AdrLinkView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainerControl);
            Name = "AdrLinkView";
            Load += OnAdrLinkView_Load;
            ((System.ComponentModel.ISupportInitialize)splitContainerControl.Panel1).EndInit();
            splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl.Panel2).EndInit();
            splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl).EndInit();
            splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LinksGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)LinksList).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).EndInit();
            AdrLinkViewmenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)toastNotificationsManager1).EndInit();
            ResumeLayout(false);

        }
    }
}
