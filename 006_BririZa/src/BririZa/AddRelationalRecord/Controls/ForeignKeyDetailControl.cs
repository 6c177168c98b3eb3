/*
 * A WinForms panel that, for one foreign-key field, builds a list of referenced record IDs and
 * lets callers step through or enumerate them; each step loads the record's text into a label and
 * raises CurrentChanged. The list comes from one of three radio options: the current row of a
 * registered grid showing the referenced table, a user-edited filter run against that table, or
 * the queried address IDs. On load the control may ask whether address hierarchy should apply,
 * fills the grid choices, loads the queried addresses and builds the list. PutList rebuilds the
 * list after every option, grid or filter change and moves to the first entry. With hierarchy on,
 * sub entries are mapped to their main entry, or main entries are expanded into their sub entries,
 * without duplicates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Interfaces;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using BririZa.Properties;

namespace BririZa.AddRelationalRecord.Controls
{
    public class ForeignKeyDetailControl : XtraUserControl, IEnumerable<int>
    {
        #region Private Fields

        /// <summary>
        /// The FK or GFK field this control serves; its ParentField.Table is the referenced table
        /// used by every lookup, filter and grid match.
        /// </summary>
        private readonly FieldInfo _field;
        /// <summary>
        /// IDs walked by MoveFirst, MoveNext and enumeration; PutList clears and refills it only
        /// when the checked option has data to load, and otherwise leaves the old contents.
        /// </summary>
        private List<int> _internalList;
        /// <summary>
        /// Queried address IDs, loaded on load only when the referenced table is an Additional
        /// table; otherwise it stays null and the option that reads it is hidden.
        /// </summary>
        private List<int> _addressList;
        /// <summary>
        /// Criteria string returned by FilterDialog and parsed by PutList for the filter option; it
        /// is handed back to the dialog so the next edit starts from it.
        /// </summary>
        private string _filter;
        private bool _useHierarchy;
        /// <summary>
        /// Records which of the two table options the user accepted in UseHierarchy, and so which
        /// mapping PutList applies.
        /// </summary>
        private TableOptions _hierarchyOption;
        private int? _Current;
        /// <summary>
        /// Index into _internalList, changed only through CurrentPosition, which ignores
        /// out-of-range values.
        /// </summary>
        private int _CurrentPosition;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Creates a new object using the given value of <paramref name="field"/>.
        /// </summary>
        /// <remarks>
        /// If <paramref name="field"/> is <c>null</c>, then thrown is an <see cref="ArgumentNullException"/>.
        /// If the FieldType of <paramref name="field"/> is neither <see cref="FieldType.FK"/>, nor
        /// <see cref="FieldType.GFK"/> then thrown is an <see cref="ArgumentException"/>.
        /// </remarks>
        /// <param name="field">The FieldInfo instance describing the foreign key field.</param>
        public ForeignKeyDetailControl(FieldInfo field)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field");
            }

            // Only FK and GFK fields are accepted, because the rest of the class reaches the
            // referenced table through ParentField.
            if (field.Type != FieldType.FK &&
                field.Type != FieldType.GFK)
            {
                throw new ArgumentException("Fieldtype not suppoerted");
            }
            _field = field;

            // Created before InitializeComponent wires the handlers, since every handler ends in
            // PutList, which uses this list.
            _internalList = new List<int>();

            InitializeComponent();
        }

        #endregion Constructors

        #region Public Events

        /// <summary>
        /// Occurs when the current record or the active state changes.
        /// </summary>
        public event EventHandler CurrentChanged;

        #endregion Public Events

        #region Event Handlers

        private void OnForeignKeyDetailControl_Load(object sender, EventArgs e)
        {
            // A GFK field is labelled with the referenced table's name, an FK field with its own
            // display name.
            labelFkFieldName.Text = _field.Type == FieldType.GFK
                                        ? _field.ParentField.Table.DisplayName
                                        : _field.DisplayName;
            // Decided before the list is first built, because PutList reads _useHierarchy and
            // _hierarchyOption; this may show up to two Yes/No message boxes.
            _useHierarchy = UseHierarchy();
            // Selecting a combo item or checking the filter option inside FillCurrentRecords can
            // already trigger PutList through the wired handlers, before _addressList is set; the
            // PutList at the end of this handler rebuilds the list with everything loaded.
            FillCurrentRecords();
            GardatraMain.Container.ResolveType<IDatabaseSchema>();
            if (_field.ParentField.Table.GetTableType == TableType.Additional)
            {
                IQueryInfo queryInfo = GardatraMain.Container.ResolveType<IQueryInfo>();
                _addressList = new List<int>(queryInfo.GetQueriedAddressIds());
                // The queried-address option is offered only when at least one address was
                // queried, and the count goes into its caption, e.g. 12 IDs format the resource
                // text with 12.
                checkBoxRecherche.Enabled = _addressList.Count > 0;
                if (checkBoxRecherche.Enabled)
                {
                    checkBoxRecherche.Text = string.Format(Resources.RechercheText, _addressList.Count);
                }
            }
            else
            {
                checkBoxRecherche.Visible = false;
            }

            if (Field.Type == FieldType.GFK)
            {
                // For GFK fields the active toggle is hidden, so IsActive keeps whatever checked
                // state the toggle already has.
                checkActive.Visible = false;
            }

            PutList();
        }

        private void OnCheckBoxCurrent_CheckStateChanged(object sender, EventArgs e)
        {
            // Branches on which option raised the event, not on its new checked state; the radio
            // group can also raise it for the option being unchecked, and PutList runs once per
            // event.
            if (sender == checkBoxCurrent)
            {
                comboBoxCurrentRecords.Enabled = true;
                buttonFilter.Enabled = false;
            }
            else if (sender == checkBoxFilter)
            {
                comboBoxCurrentRecords.Enabled = false;
                buttonFilter.Enabled = true;
            }
            else if (sender == checkBoxRecherche)
            {
                comboBoxCurrentRecords.Enabled = false;
                buttonFilter.Enabled = false;
            }

            PutList();
        }

        private void OnComboBoxCurrentRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
            PutList();
        }

        private void OnButtonFilter_Click(object sender, EventArgs e)
        {
            // The previous filter string is passed in so the dialog opens with it; Cancel leaves
            // the filter and the list unchanged.
            FilterDialog dialog = new FilterDialog(Table, _filter);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                _filter = dialog.GetFilterString();
                PutList();
                if (CurrentChanged != null)
                {
                    // Raised in addition to the event the Current setter raises when PutList finds
                    // records, so listeners may get two events for one filter change.
                    CurrentChanged(this, EventArgs.Empty);
                }
            }
        }

        private void OnCheckActive_CheckStateChanged(object sender, EventArgs e)
        {
            bool active = checkActive.Checked;
            // Disabling the labels and the option panel blocks option changes while the field is
            // inactive.
            labelFkFieldName.Enabled = active;
            labelCurrentRecord.Enabled = active;
            panelContent.Enabled = active;
            if (CurrentChanged != null)
            {
                CurrentChanged(this, EventArgs.Empty);
            }
        }

        #endregion Event Handlers

        #region Public Properties

        /// <summary>
        /// Gets a value reflecting the display table.
        /// </summary>
        public TableInfo Table
        {
            get { return _field.ParentField.Table; }
        }

        /// <summary>
        /// Gets the fieldInfo object describing the field this control is bound to.
        /// </summary>
        public FieldInfo Field
        {
            get { return _field; }
        }

        /// <summary>
        /// Gets the current selected record Id.
        /// </summary>
        public int? Current
        {
            get { return _Current; }

            private set
            {
                _Current = value;
                // Only a non-null ID loads the record; the label is rewritten only when exactly
                // one row matches, so an ID with no row leaves the previous text, while
                // CurrentChanged is raised either way.
                if (Current.HasValue)
                {
                    IDataSourceProvider dataSourceProvider =
                        GardatraMain.Container.ResolveType<IDataSourceProvider>();

                    TableInfo table = _field.ParentField.Table;
                    XPCollection collection = dataSourceProvider.GetXPCollection(table,
                                                                                CriteriaOperator.Parse("ID=?", Current.Value));
                    if (collection != null && collection.Count == 1)
                    {
                        ReadOnlyDynamicClass o = collection[0] as ReadOnlyDynamicClass;
                        labelCurrentRecord.Text = string.Concat("\"", o.ToString(), "\"");
                    }

                    if (CurrentChanged != null)
                    {
                        CurrentChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public int CurrentPosition
        {
            get { return _CurrentPosition; }
            private set
            {
                // Out-of-range values are ignored: with three IDs, 3 or -1 leaves position and
                // Current unchanged, and on an empty list even 0 is rejected because Count - 1 is
                // -1.
                if (value >= 0 && value <= _internalList.Count - 1)
                {
                    _CurrentPosition = value;
                    Current = _internalList[value];
                }
            }
        }

        /// <summary>
        /// Gets the number of records displayed in the detail control.
        /// </summary>
        public int Count
        {
            get { return _internalList.Count; }
        }

        /// <summary>
        /// This property reflects whether the option to act on the value of this control is used
        /// </summary>
        public bool IsActive
        {
            get { return checkActive.Checked; }
        }

        #endregion Public Properties

        #region Public Methods

        public bool MoveNext()
        {
            // With three IDs at position 2, 2 + 1 >= 3 returns false without moving; at position 1
            // it moves to 2 and loads that record. MoveNext never loads entry 0; MoveFirst does.
            if (_CurrentPosition + 1 >= _internalList.Count)
            {
                return false;
            }

            CurrentPosition++;
            return true;
        }

        public void MoveFirst()
        {
            // Does nothing on an empty list, since the setter rejects 0 there.
            CurrentPosition = 0;
        }

        public void DisableControls()
        {
            bool value = false;
            checkBoxCurrent.Enabled = value;
            checkBoxFilter.Enabled = value;
            checkBoxRecherche.Enabled = value;
            checkActive.Enabled = value;
            buttonFilter.Enabled = value;
            comboBoxCurrentRecords.Enabled = value;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns true only after a Yes. The main-entry question is asked only when the field
        /// table is a Subtable, the referenced table Additional, the field GFK and the main option
        /// set, because &amp;&amp; stops before the message box otherwise. If that branch fails, a
        /// No included, the sub-entry question follows whenever the field table has the sub option,
        /// without the other checks.
        /// </summary>
        private bool UseHierarchy()
        {
            // Wenn die aktuelle Tabelle eine Mehrfachtabelle ist, welche im Hauptreiter dargestellt wird,
            // und diese extern auf eine Einzeltabelle verweist, und der Anwender zustimmt, dann ist die Option zur
            // Auswertung der Hierarchie verfügbar.

            if (_field.Table.GetTableType == TableType.Subtable && // Aktuelle Feldtabelle ist eine Mehrfachtabelle
                Table.GetTableType == TableType.Additional && // Die Jeweils eingebundene Tabelle ist eine Einzeltabelle
                _field.Type == FieldType.GFK && // die aktuelle Referenz ist eine externe Referenz
                (_field.Table.Options & TableOptions.AdditionalRecordsOnlyOnMainAdresses) == TableOptions.AdditionalRecordsOnlyOnMainAdresses && // Die Mehrfachtabelle wird als Reiter dargestellt
                XtraMessageBox.Show(this, Resources.AdditionalRecordsOnlyOnMainAdressesMsg, Resources.AdditionalRecordsOnlyOnMainAdressesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                _hierarchyOption = TableOptions.AdditionalRecordsOnlyOnMainAdresses;
                return true;
            }
            else if ((_field.Table.Options & TableOptions.AdditionalRecordsOnlyOnSubAdresses) == TableOptions.AdditionalRecordsOnlyOnSubAdresses && // Die Mehrfachtabelle wird als Reiter dargestellt
            XtraMessageBox.Show(this, Resources.AdditionalRecordsOnlyOnSubMsg, Resources.AdditionalRecordsOnlyOnSubCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                _hierarchyOption = TableOptions.AdditionalRecordsOnlyOnSubAdresses;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills the CurrentRecords ComboBox
        /// </summary>
        private void FillCurrentRecords()
        {
            // Adds one combo item per registered grid whose TableID equals the referenced table's
            // ID, holding that grid's current row ID.
            IGridController gridController = GardatraMain.Container.ResolveType<IGridController>();
            IDataSourceProvider dataSource = GardatraMain.Container.ResolveType<IDataSourceProvider>();
            TableInfo foreignTable = _field.ParentField.Table;
            // Find all currenly registered GridControls for the foreign table.
            // Use its current record as the only possible record.
            gridController.GetRegisteredGridControls().Where(f => f.TableID == foreignTable.ID).ToList().ForEach(a =>
             {
                 GridRecordInfo gridRecordInfo = gridController.GetCurrentRecord(a.DataSourceInfo);
                 // A matching grid without a current row switches the control to the filter option
                 // and disables the grid option; return only leaves the lambda, so later grids are
                 // still added.
                 if (gridRecordInfo == null)
                 {
                     HideTableChosser();
                     checkBoxCurrent.Enabled = false;
                     checkBoxFilter.Checked = true;
                     return;
                 }
                 int gridCurrentID = Convert.ToInt32(gridRecordInfo.ID);
                 comboBoxCurrentRecords.Properties.Items.Add(new CurrentRecordDisplay
                 {
                     DisplayString = a.Caption,
                     CurrentRecord = gridCurrentID
                 });
             }
            );

            //only give options to choose between grids if there is more than one currently visible grid otherwise preselect
            if (comboBoxCurrentRecords.Properties.Items.Count <= 0)
            {
                // With no grid there is nothing to pick, so the combo is hidden and nothing is
                // selected.
                HideTableChosser();
            }
            else if (comboBoxCurrentRecords.Properties.Items.Count == 1)
            {
                // A single grid is selected automatically and the chooser hidden; setting
                // SelectedIndex raises SelectedIndexChanged and so runs PutList.
                comboBoxCurrentRecords.SelectedIndex = 0;
                HideTableChosser();
            }
            else
            {
                // With two or more grids the first is preselected and the combo stays visible so
                // the user can switch.
                comboBoxCurrentRecords.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the internal list
        /// </summary>
        /// <remarks>
        /// If the hierarchy is used and the relation is shown on the main entries, a subentry is replaced
        /// by its main entry.
        /// If the relation is shown on the subentries, a main entry is replaced by all its subentries.
        /// </remarks>
        private void PutList()
        {
            // The checked radio option picks the branch; each replaces the list only when it has
            // data to load, so an unselected combo item or no checked option keeps the previous
            // IDs.
            if (checkBoxCurrent.Checked)
            {
                CurrentRecordDisplay cur = comboBoxCurrentRecords.SelectedItem as CurrentRecordDisplay;
                if (cur != null)
                {
                    _internalList.Clear();
                    // The grid option yields at most one ID, the selected grid's current row.
                    _internalList.Add(Convert.ToInt32(cur.CurrentRecord));
                }
            }
            else if (checkBoxFilter.Checked)
            {
                // Without ClassInfo no query runs, and the list and button caption keep their
                // previous values.
                if (this.Table.ClassInfo != null)
                {
                    IDataSourceProvider dataSourceProvider =
                        GardatraMain.Container.ResolveType<IDataSourceProvider>();
                    _internalList.Clear();
                    _internalList.AddRange(dataSourceProvider.GetTableIds(this.Table, CriteriaOperator.Parse(_filter)));
                    // The button caption shows the hit count, e.g. 40 IDs format the resource text
                    // with 40.
                    buttonFilter.Text =
                        string.Format(Resources.ButtonFreeFilter, _internalList.Count);
                }
            }
            else if (checkBoxRecherche.Checked)
            {
                _internalList.Clear();
                _internalList.AddRange(_addressList);
            }

            #region BEGIN Hierarchie

            // The Subtable, Additional and GFK conditions of UseHierarchy's first branch are
            // checked again here, so the sub-entry mapping also runs only when they hold, though
            // UseHierarchy accepts it without them.
            if (_useHierarchy &&
                _field.Table.GetTableType == TableType.Subtable &&
                Table.GetTableType == TableType.Additional &&
                _field.Type == FieldType.GFK)
            {
                if (_hierarchyOption == TableOptions.AdditionalRecordsOnlyOnMainAdresses)
                {
                    // Copied first because _internalList is cleared and rebuilt from it. Example:
                    // [5, 7], where 5 is an N entry with MAINID 7, becomes [7]; the repeat is
                    // dropped and order of first appearance kept.
                    List<int> ids = new List<int>(_internalList);
                    _internalList.Clear();
                    foreach (int id in ids)
                    {
                        int currentId = id;
                        // Anhand des Current-Wertes die Adresse ermitteln.
                        Address add = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(id);
                        // Wenn es sich bei der Adresse um einen Untereintrag handelt, die HauptId ermitteln.
                        if (string.Compare(add.GetMemberValue("MAINSUBMARK") as string, "N", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // MAINSUBMARK is compared without case, so "n" counts too; entries
                            // with any other mark keep their own ID.
                            currentId = add.GetMemberValue<int>("MAINID");
                        }
                        if (_internalList.Contains(currentId) == false)
                        {
                            _internalList.Add(currentId);
                        }
                    }
                }
                // Only the option whose question the user accepted is applied, also when the
                // table has both.
                if (_hierarchyOption == TableOptions.AdditionalRecordsOnlyOnSubAdresses)
                {
                    List<int> ids = new List<int>(_internalList);
                    _internalList.Clear();
                    foreach (int id in ids)
                    {
                        // Only a main entry whose MAINID equals its own ID is expanded. Example:
                        // main 10 with N entries 11 and 12 turns [10, 12] into [11, 12]; the main
                        // entry drops out and 12 appears once.
                        Address add = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(id);
                        string submark = add.GetMemberValue("MAINSUBMARK") as string;
                        int currentId = Convert.ToInt32(add.GetMemberValue("MAINID"));
                        if (string.Compare(submark, "H", StringComparison.OrdinalIgnoreCase) == 0 &&
                            currentId == id)
                        {
                            // Alle Unterelemente in die Liste der Einträge stellen.

                            // Die Adresse ist der Hauptadress-Eintrag
                            // Alle Untereinträge ermitteln.
                            CriteriaOperator op = CriteriaOperator.Parse("MAINID = ? AND MAINSUBMARK = 'N'", add.ID);
                            // The collection is disposed by the using block once its IDs are
                            // copied into the list.
                            using (XPCollection<Address> addresses = GardatraMain.Container.ResolveType<IDataSourceProvider>().GetXPCollection<Address>(op, GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork))
                            {
                                foreach (Address adr in addresses)
                                {
                                    if (_internalList.Contains(adr.ID) == false)
                                    {
                                        _internalList.Add(adr.ID);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Den aktuellen Wert in die Liste einfügen
                            if (_internalList.Contains(add.ID) == false)
                            {
                                _internalList.Add(add.ID);
                            }
                        }
                    }
                }
            }

            #endregion END Hierarchie

            // Wenn keine Datensätze in der Liste, dann Hinweis.
            if (_internalList.Count == 0)
            {
                // An empty list shows the no-record text; Current and CurrentPosition are not
                // touched.
                labelCurrentRecord.Text = Resources.NoRecordAvailable;
            }
            else
            {
                // Moving to entry 0 loads its text and raises CurrentChanged.
                CurrentPosition = 0;
            }
        }

        private void HideTableChosser()
        {
            comboBoxCurrentRecords.Visible = false;
            // After the first call the filter option sits where the combo was, so a repeat call
            // computes a move of 0 and changes nothing.
            int move = checkBoxFilter.Left - comboBoxCurrentRecords.Left;
            checkBoxFilter.Left -= move;
            checkBoxRecherche.Left -= move;
            buttonFilter.Left -= move;
            // Fixes the moved controls to the top-left so resizing keeps them where they were
            // moved.
            checkBoxFilter.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            checkBoxRecherche.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            buttonFilter.Anchor = AnchorStyles.Left | AnchorStyles.Top;
        }

        #endregion Private Methods

        #region Class CurrentRecordDisplay

        /// <summary>
        /// Combo item pairing a grid's caption with its current row ID; ToString returns the
        /// caption, which the combo shows.
        /// </summary>
        private class CurrentRecordDisplay
        {
            #region Public Properties

            public int CurrentRecord { get; set; }

            public string DisplayString { get; set; }

            #endregion Public Properties

            #region Public Methods

            public override string ToString()
            {
                return DisplayString;
            }

            #endregion Public Methods
        }

        #endregion Class CurrentRecordDisplay

        #region IEnumerable<int> and IEnumerable implementation

        #region 'Public Methods

        public IEnumerator<int> GetEnumerator()
        {
            // Each step sets Current, which loads the record's label text and raises
            // CurrentChanged before the ID is yielded; CurrentPosition is not updated. This
            // iterates _internalList itself, so if a handler runs a PutList that changes the list,
            // the List enumerator throws on the next step.
            foreach (int id in _internalList)
            {
                Current = id;
                yield return id;
            }
        }

        #endregion 'Public Methods

        #region 'Private Methods

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form hands out the same enumerator, so it has the same side effects.
            return this.GetEnumerator();
        }

        #endregion 'Private Methods

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelCurrentRecord;
        private DevExpress.XtraEditors.PanelControl panelHeader;
        private DevExpress.XtraEditors.LabelControl labelFkFieldName;
        private DevExpress.XtraEditors.CheckEdit checkActive;
        private DevExpress.XtraEditors.PanelControl panelContent;
        private DevExpress.XtraEditors.SimpleButton buttonFilter;
        private DevExpress.XtraEditors.CheckEdit checkBoxFilter;
        private DevExpress.XtraEditors.CheckEdit checkBoxRecherche;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxCurrentRecords;
        private DevExpress.XtraEditors.CheckEdit checkBoxCurrent;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three option CheckEdits share RadioGroupIndex 1, so checking one unchecks the
        /// others, and all three send CheckedChanged to the same handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForeignKeyDetailControl));
            this.labelCurrentRecord = new DevExpress.XtraEditors.LabelControl();
            this.panelHeader = new DevExpress.XtraEditors.PanelControl();
            this.labelFkFieldName = new DevExpress.XtraEditors.LabelControl();
            this.checkActive = new DevExpress.XtraEditors.CheckEdit();
            this.panelContent = new DevExpress.XtraEditors.PanelControl();
            this.buttonFilter = new DevExpress.XtraEditors.SimpleButton();
            this.checkBoxFilter = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxRecherche = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxCurrentRecords = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBoxCurrent = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxRecherche.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCurrentRecords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCurrent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCurrentRecord
            // 
            this.labelCurrentRecord.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelCurrentRecord.Appearance.Font")));
            resources.ApplyResources(this.labelCurrentRecord, "labelCurrentRecord");
            this.labelCurrentRecord.Name = "labelCurrentRecord";
            // 
            // panelHeader
            // 
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelHeader.Controls.Add(this.labelFkFieldName);
            this.panelHeader.Controls.Add(this.checkActive);
            this.panelHeader.Name = "panelHeader";
            // 
            // labelFkFieldName
            // 
            this.labelFkFieldName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelFkFieldName.Appearance.Font")));
            resources.ApplyResources(this.labelFkFieldName, "labelFkFieldName");
            this.labelFkFieldName.LineVisible = true;
            this.labelFkFieldName.Name = "labelFkFieldName";
            // 
            // checkActive
            // 
            resources.ApplyResources(this.checkActive, "checkActive");
            this.checkActive.Name = "checkActive";
            this.checkActive.Properties.Caption = resources.GetString("checkActive.Properties.Caption");
            this.checkActive.CheckedChanged += new System.EventHandler(this.OnCheckActive_CheckStateChanged);
            // 
            // panelContent
            // 
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelContent.Controls.Add(this.buttonFilter);
            this.panelContent.Controls.Add(this.checkBoxFilter);
            this.panelContent.Controls.Add(this.checkBoxRecherche);
            this.panelContent.Controls.Add(this.comboBoxCurrentRecords);
            this.panelContent.Controls.Add(this.checkBoxCurrent);
            this.panelContent.Name = "panelContent";
            // 
            // buttonFilter
            // 
            resources.ApplyResources(this.buttonFilter, "buttonFilter");
            this.buttonFilter.Image = ((System.Drawing.Image)(resources.GetObject("buttonFilter.Image")));
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Click += new System.EventHandler(this.OnButtonFilter_Click);
            // 
            // checkBoxFilter
            // 
            resources.ApplyResources(this.checkBoxFilter, "checkBoxFilter");
            this.checkBoxFilter.Name = "checkBoxFilter";
            this.checkBoxFilter.Properties.Caption = resources.GetString("checkBoxFilter.Properties.Caption");
            this.checkBoxFilter.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkBoxFilter.Properties.RadioGroupIndex = 1;
            this.checkBoxFilter.TabStop = false;
            this.checkBoxFilter.CheckedChanged += new System.EventHandler(this.OnCheckBoxCurrent_CheckStateChanged);
            // 
            // checkBoxRecherche
            // 
            resources.ApplyResources(this.checkBoxRecherche, "checkBoxRecherche");
            this.checkBoxRecherche.Name = "checkBoxRecherche";
            this.checkBoxRecherche.Properties.Caption = resources.GetString("checkBoxRecherche.Properties.Caption");
            this.checkBoxRecherche.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkBoxRecherche.Properties.RadioGroupIndex = 1;
            this.checkBoxRecherche.TabStop = false;
            this.checkBoxRecherche.CheckedChanged += new System.EventHandler(this.OnCheckBoxCurrent_CheckStateChanged);
            // 
            // comboBoxCurrentRecords
            // 
            resources.ApplyResources(this.comboBoxCurrentRecords, "comboBoxCurrentRecords");
            this.comboBoxCurrentRecords.Name = "comboBoxCurrentRecords";
            this.comboBoxCurrentRecords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxCurrentRecords.Properties.Buttons"))))});
            this.comboBoxCurrentRecords.Properties.DropDownRows = 20;
            this.comboBoxCurrentRecords.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxCurrentRecords.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxCurrentRecords_SelectedIndexChanged);
            // 
            // checkBoxCurrent
            // 
            this.checkBoxCurrent.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.checkBoxCurrent, "checkBoxCurrent");
            this.checkBoxCurrent.Name = "checkBoxCurrent";
            this.checkBoxCurrent.Properties.Caption = resources.GetString("checkBoxCurrent.Properties.Caption");
            this.checkBoxCurrent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkBoxCurrent.Properties.RadioGroupIndex = 1;
            this.checkBoxCurrent.CheckedChanged += new System.EventHandler(this.OnCheckBoxCurrent_CheckStateChanged);
            // 
            // ForeignKeyDetailControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.labelCurrentRecord);
            this.MinimumSize = new System.Drawing.Size(489, 72);
            this.Name = "ForeignKeyDetailControl";
            this.Load += new System.EventHandler(this.OnForeignKeyDetailControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxRecherche.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCurrentRecords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCurrent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
