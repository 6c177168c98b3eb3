/*
 * Edits one selection-list entry as a short text and a long text, which are passed in and read
 * back through the properties. On load the dialog fills a combo with field display names from the
 * schema and copies ShortText and LongText into the editors. It locks the short text while
 * EditMode is set. OK stays enabled only while the short text has non-whitespace content and the
 * long text is non-empty. For a new entry, OK looks the short text up in the named selection list
 * and keeps the dialog open if a match exists; otherwise both editor values are written back to
 * the fields. Insert splices a chosen field name in angle brackets into the long text at the
 * caret.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BririZa.Properties;
using static Gardatra.APUtil.APModules;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.SelectionListManager.BusinessObjects;
using ValnoRo.SelectionListManager.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BririZa.SelectionListManager.Forms
{
    public class SelectionListItemDialog : XtraForm
    {
        #region Constants

        /// <summary>
        /// Help context number that HelpManager hands to ModuleManager.StandardWinHelp.
        /// </summary>
        private const int IDH_DB_USERSELECTIONLISTDLG = 8199;

        #endregion

        #region variable declaration

        /// <summary>
        /// When true, the short text cannot be edited and btnOk_Click skips the duplicate lookup.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Holds the input before the dialog opens and the result after OK; Cancel leaves it
        /// unchanged.
        /// </summary>
        private string _shortText;
        private string _longText;
        /// <summary>
        /// Used, with _tableName and _FieldName, only by the duplicate lookup in btnOk_Click.
        /// </summary>
        private string _selectionListName;
        private string _tableName;
        private string _FieldName;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private SimpleButton btnHelp;
        private LabelControl labelControl1;
        private TextEdit edShortText;
        private GroupBox groupBox1;
        private TextEdit edLongText;
        private SimpleButton btnInsert;
        private ComboBoxEdit cmbAddressesFields;
        private PanelControl panelControl1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #endregion

        #region Properties

        public bool EditMode
        {
            get => _editMode;
            set => _editMode = value;
        }

        public string ShortText
        {
            get => _shortText;
            set => _shortText = value;
        }

        public string LongText
        {
            get => _longText;
            set => _longText = value;
        }

        public string SelectionListName
        {
            get => _selectionListName;
            set => _selectionListName = value;
        }

        public string TableName
        {
            get => _tableName;
            set => _tableName = value;
        }

        public string FieldName
        {
            get => _FieldName;
            set => _FieldName = value;
        }

        #endregion

        #region Constructors

        public SelectionListItemDialog()
        {
            //
            // Required Designer-Unterstützung
            //
            InitializeComponent();
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Bereinigung aller verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region private methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SelectionListItemDialog));
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            btnHelp = new SimpleButton();
            labelControl1 = new LabelControl();
            edShortText = new TextEdit();
            groupBox1 = new GroupBox();
            panelControl1 = new PanelControl();
            cmbAddressesFields = new ComboBoxEdit();
            btnInsert = new SimpleButton();
            edLongText = new TextEdit();
            ((ISupportInitialize)edShortText.Properties).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            ((ISupportInitialize)cmbAddressesFields.Properties).BeginInit();
            ((ISupportInitialize)edLongText.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Name = "btnOk";
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // btnHelp
            // 
            resources.ApplyResources(btnHelp, "btnHelp");
            btnHelp.Name = "btnHelp";
            btnHelp.Click += btnHelp_Click;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // edShortText
            // 
            resources.ApplyResources(edShortText, "edShortText");
            edShortText.Name = "edShortText";
            edShortText.Properties.CharacterCasing = CharacterCasing.Upper;
            edShortText.Properties.MaxLength = 255;
            edShortText.EditValueChanged += edShortText_EditValueChanged;
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(panelControl1);
            groupBox1.Controls.Add(cmbAddressesFields);
            groupBox1.Controls.Add(btnInsert);
            groupBox1.Controls.Add(edLongText);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // panelControl1
            // 
            panelControl1.ContentImage = Resources.find_arr;
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // cmbAddressesFields
            // 
            resources.ApplyResources(cmbAddressesFields, "cmbAddressesFields");
            cmbAddressesFields.Name = "cmbAddressesFields";
            cmbAddressesFields.Properties.Buttons.AddRange(new[]
                { new EditorButton((ButtonPredefines)resources.GetObject("cmbAddressesFields.Properties.Buttons")) });
            cmbAddressesFields.Properties.DropDownRows = 20;
            cmbAddressesFields.Properties.Sorted = true;
            cmbAddressesFields.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbAddressesFields.SelectedIndexChanged += cmbAddressesFields_SelectedIndexChanged;
            // 
            // btnInsert
            // 
            resources.ApplyResources(btnInsert, "btnInsert");
            btnInsert.Name = "btnInsert";
            btnInsert.Click += btnInsert_Click;
            // 
            // edLongText
            // 
            resources.ApplyResources(edLongText, "edLongText");
            edLongText.Name = "edLongText";
            edLongText.Properties.MaxLength = 255;
            edLongText.EditValueChanged += edLongText_EditValueChanged;
            // 
            // SelectionListItemDialog
            // 
            AcceptButton = btnOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(groupBox1);
            Controls.Add(edShortText);
            Controls.Add(labelControl1);
            Controls.Add(btnHelp);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectionListItemDialog";
            HelpButtonClicked += SelectionListItemDialog_HelpButtonClicked;
            Load += SelectionListItemDialog_Load;
            HelpRequested += SelectionListItemDialog_HelpRequested;
            ((ISupportInitialize)edShortText.Properties).EndInit();
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)panelControl1).EndInit();
            ((ISupportInitialize)cmbAddressesFields.Properties).EndInit();
            ((ISupportInitialize)edLongText.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private void SelectionListItemDialog_Load(object sender, EventArgs e)
        {
            // The combo is filled here and nowhere else, so it is filled once per Load.
            FillCombo();

            edShortText.Text = _shortText;
            edLongText.Text = _longText;

            // In edit mode only the long text can change.
            edShortText.Enabled = !_editMode;
            // Sets the initial OK state even if assigning the texts above raised no change event.
            btnOk.Enabled = !string.IsNullOrWhiteSpace(edShortText.Text) && !string.IsNullOrEmpty(edLongText.Text);
        }

        #endregion

        #region events

        /// <summary>
        /// btnOk carries DialogResult.OK, so the form closes after this handler unless the handler
        /// resets DialogResult.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!_editMode)
            {
                SelectionListEntry foundEntry = null;
                ICurrentViewData viewData = null;
                try
                {
                    // Table and field IDs come from the schema by name; the Addresses view record
                    // is passed along to the search.
                    var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
                    var tableInfo = schema.GetTableByName(_tableName);
                    var fieldInfo = schema.GetFieldByLogicalName(tableInfo, _FieldName);

                    var slManager = GardatraMain.Container.ResolveType<ISelectionListManager>();
                    viewData = GardatraMain.Container.ResolveType<IDatabaseViewModel>()
                        .GetViewRecord(TableInfo.Addresses, false);
                    foundEntry = slManager.FindSelectionListEntry(_selectionListName, edShortText.Text, viewData,
                        tableInfo.ID, fieldInfo.ID);
                }
                catch (Exception ex)
                {
                    // A failed lookup is only logged; foundEntry stays null, so the entry is
                    // accepted without a duplicate check.
                    GardatraMain.Logger.Error("BririZa.SelectionListManager.Forms.SelectionListItemDialog btnOk_Click()", ex);
                }
                finally
                {
                    // The view record is released whether or not the lookup succeeded.
                    viewData?.Dispose();
                }

                if (foundEntry != null)
                {
                    XtraMessageBox.Show(Resources.RES_SelListShortName_AlreadyInUse, Resources.MSG_BOX_CAP);
                    // Resetting to None cancels the close that the button's DialogResult would
                    // trigger, so the user can change the short text.
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // Reached in edit mode or when no duplicate was found.
            _shortText = edShortText.Text;
            _longText = edLongText.Text;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // EditValue is a string only once a field has been picked from the combo.
            if (cmbAddressesFields.EditValue is string)
            {
                string value = $"<{cmbAddressesFields.EditValue}>";
                string txt = edLongText.Text;
                int sel = edLongText.SelectionStart;
                int end = sel + edLongText.SelectionLength;
                // Replaces the current selection with the tag. Example: text "Dear X" with "X"
                // selected (start 5, length 1) and field Name gives "Dear <Name>", and the caret
                // moves to 11.
                txt = txt.Substring(0, sel) + value + txt.Substring(end);
                sel += value.Length;
                // 255 matches the MaxLength of edLongText; a longer result shows a message and
                // leaves the text unchanged.
                if (txt.Length <= 255)
                {
                    edLongText.Text = txt;
                    edLongText.Focus();
                    edLongText.SelectionStart = sel;
                    edLongText.SelectionLength = 0;
                }
                else
                {
                    XtraMessageBox.Show(Resources.RES_MaxLength_SelListLongText, Resources.MSG_BOX_CAP);
                }
            }
        }

        private void FillCombo()
        {
            var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            var table = schema.GetTableByName(",ADDRESSES");
            foreach (FieldInfo field in table.FieldCollection)
            {
                // The combo has Sorted set, so items appear alphabetically whatever order the
                // schema returns.
                cmbAddressesFields.Properties.Items.Add(field.DisplayName);
            }
        }

        private void SelectionListItemDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            HelpManager();
        }

        private void SelectionListItemDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpManager();
        }

        /// <summary>
        /// The help button, F1 and btnHelp all open the same help topic.
        /// </summary>
        private void HelpManager()
        {
            ModuleManager.StandardWinHelp(IDH_DB_USERSELECTIONLISTDLG);
        }

        private void cmbAddressesFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Insert is usable only while a field is chosen; focus moves to it so the choice can
            // be applied at once.
            btnInsert.Enabled = cmbAddressesFields.EditValue is string;
            if (btnInsert.Enabled)
                btnInsert.Focus();
        }

        private void edShortText_EditValueChanged(object sender, EventArgs e)
        {
            // Same enabling rule as in Load, re-evaluated on each short-text change.
            btnOk.Enabled = !string.IsNullOrWhiteSpace(edShortText.Text) && !string.IsNullOrEmpty(edLongText.Text);
        }

        private void edLongText_EditValueChanged(object sender, EventArgs e)
        {
            // Same rule, re-evaluated on each long-text change.
            btnOk.Enabled = !string.IsNullOrWhiteSpace(edShortText.Text) && !string.IsNullOrEmpty(edLongText.Text);
        }

        #endregion
    }
}
