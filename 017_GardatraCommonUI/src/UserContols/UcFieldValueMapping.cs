/*
 * Lets the user move destination field definitions from a lookup into a grid and give each one a
 * value expression, keeping an "available" list and a "selected" list in step. One Init overload
 * must run before the control is used. The CopyRule and AP_TEMPLATE overloads build both lists
 * from their source and then replace the editor button list with a single selection-list button.
 * Adding a field moves its definition from the available list to the selected list, and deleting
 * moves it back with its value cleared; each move raises FieldAdded or FieldRemoved. Values are
 * stored in logical form and shown in display form: the unbound value column converts $attribute$
 * spans, <field> spans and custom mappings in both directions, and raises ValueChanged on every
 * write. The buttons on the value editor insert field references, user attributes, line-break
 * markers, memo text or custom values through GetContextValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Settings.UserControlConfig.Interfaces;
using ValnoRo.TableTemplates;
using ValnoRo.UserControlLib.Interfaces;
using Gardatra.CommonUI.Properties;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Gardatra.CommonUI.Dialogs;

namespace Gardatra.CommonUI.UserContols
{
    public partial class UcFieldValueMapping : UserControl
    {
        /// <summary>
        /// Tags set on the value editor's buttons. OnRepository_ButtonClick and GetContextValue
        /// dispatch on these tags to choose the action for the pressed button.
        /// </summary>
        private const string ACTION_FIELDCONTENT = "ACTION_FIELDCONTENT";
        private const string ACTION_STANDARDVALUE = "ACTION_STANDARDVALUE";
        private const string ACTION_EDITMEMO = "ACTION_EDITMEMO";
        private const string ACTION_NEWLINE = "ACTION_NEWLINE";
        /// <summary>
        /// Inserted literally into the value text by the newline button. It is not converted by any
        /// of the mappers in this class.
        /// </summary>
        private const string NEWLINE_PLACEHOLDER = "[br]";

        /// <summary>
        /// Receives the LogicalName of the definition that was moved into the grid.
        /// </summary>
        public delegate void FieldAddedEventHandler(string fieldLogicalName);

        public delegate void FieldRemovedEventHandler(string fieldLogicalName);

        /// <summary>
        /// Receives the definition's LogicalName and its newly stored value, already converted back
        /// to logical form.
        /// </summary>
        public delegate void ValueChangedEventHandler(string fieldLogicalName, string value);

        public event FieldAddedEventHandler FieldAdded;

        public event FieldRemovedEventHandler FieldRemoved;

        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Die Felder, die im Ziel der Regel zur Verfügung stehen
        /// </summary>
        private List<MappingFieldDefinition> _destinationMappingFieldDefinitions;

        /// <summary>
        /// Diese Felder sind ausgewählt worden
        /// </summary>
        private List<MappingFieldDefinition> _currentSelectedMappingFieldDefinitions = new List<MappingFieldDefinition>();

        /// <summary>
        /// Table the values refer to. It is passed to the controller for field-name conversion,
        /// used as the table of the column chooser, and used as the fallback table prefix for
        /// custom buttons.
        /// </summary>
        private TableInfo _sourceTable;

        /// <summary>
        /// Filled on every 4-argument Init. It is searched by both attribute conversions, so it
        /// must be loaded before the grid asks for cell values.
        /// </summary>
        private List<UserAttributeReturn> _userAttributeList;

        /// <summary>
        /// Extra buttons for the value editor. Each one also adds a mapper step in TryCustomConvert
        /// and is looked up by tag in GetContextValue. Null means none.
        /// </summary>
        private List<ICustomButton> _customEditorButtons;

        public UcFieldValueMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Legt fest, ob eine Linie um den Bereich herum gezeichnet werden soll
        /// </summary>
        public bool ShowBorder { get; set; }

        /// <summary>
        /// Legt fest, ob im ColumnChooser aus dem Backoffice nur t_P-Tabellen angezeigt werden
        /// </summary>
        public bool UseOnlySuperIdParentTablesForMapping { get; set; }

        /// <summary>
        /// Keeps the passed list instances rather than copies. Add and delete change them in place,
        /// so the caller's lists always show the current selection. Passing null for
        /// customEditorButtons leaves the editor with only the built-in buttons.
        /// </summary>
        public void Init(List<MappingFieldDefinition> destinationFields, List<MappingFieldDefinition> selectedFields, TableInfo sourceTable, List<ICustomButton> customEditorButtons)
        {
            _destinationMappingFieldDefinitions = destinationFields;
            _currentSelectedMappingFieldDefinitions = selectedFields;

            _sourceTable = sourceTable;
            _customEditorButtons = customEditorButtons;
            // Reloaded on each Init, so attributes defined after an earlier Init are picked up.
            _userAttributeList = DlgUserAttribute.GetUserAttributes();

            // SetupControls reads ShowBorder here, so setting ShowBorder after Init has no effect
            // until the next Init.
            SetupControls();
        }

        public void Init(List<MappingFieldDefinition> destinationFields, List<MappingFieldDefinition> selectedFields, TableInfo sourceTable)
        {
            Init(destinationFields, selectedFields, sourceTable, null);
        }

        /// <summary>
        /// Baut das Control neu auf
        /// </summary>
        public void Init(CopyRule rule)
        {
            // The inner Init sets _customEditorButtons to null. AddSelectionListButton must
            // therefore run afterwards, or its button would be lost.
            TakeDataFromCopyRule(rule);

            // Replaces any custom buttons given earlier with one selection-list button whose
            // caller window is this control.
            AddSelectionListButton();
        }

        /// <summary>
        /// Baut das Control neu auf
        /// </summary>
        public void Init(AP_TEMPLATE tableTemplate)
        {
            TakeDataFromTableTemplate(tableTemplate);

            AddSelectionListButton();
        }

        /// <summary>
        /// Löst das Event aus, wenn ein Feld hinzugefügt wird
        /// </summary>
        /// <param name="fieldLogicalName"></param>
        private void FireFieldAdded(string fieldLogicalName)
        {
            FieldAdded?.Invoke(fieldLogicalName);
        }

        /// <summary>
        /// Löst das Event aus, wenn ein Feld entfernt wird
        /// </summary>
        /// <param name="fieldLogicalName"></param>
        private void FireFieldRemoved(string fieldLogicalName)
        {
            FieldRemoved?.Invoke(fieldLogicalName);
        }

        /// <summary>
        /// Löst das Event aus, wenn der Wert verändert wird
        /// </summary>
        /// <param name="fieldLogicalName"></param>
        /// <param name="value"></param>
        private void FireValueChanged(string fieldLogicalName, string value)
        {
            ValueChanged?.Invoke(fieldLogicalName, value);
        }

        /// <summary>
        /// Ermittelt aus Logical name Userfriendly names
        /// </summary>
        /// <param name="logicalName"></param>
        /// <returns></returns>
        private string MappingAttributeLogical2User(Match logicalName)
        {
            // Groups[0] is the whole match, including both dollar signs. That full text, for
            // example "$X$", is what gets compared with Attribute. If no attribute matches, the
            // matched text is returned unchanged.
            if (logicalName.Groups.Count >= 1)
            {
                var attrib = _userAttributeList.FirstOrDefault(attribute => attribute.Attribute == logicalName.Groups[0].Value);
                if (attrib != null)
                {
                    return "$" + attrib.DisplayName + "$";
                }
            }

            return logicalName.Value;
        }

        /// <summary>
        /// Ermittelt aus den userfriendly names den LogicalName
        /// </summary>
        private string MappingAttributeUser2Logical(Match displayName)
        {
            // Removes every dollar sign before looking up the display name. For example, "$Name$"
            // is looked up as "Name", and a match returns that attribute's Attribute. If nothing
            // matches, the text keeps its dollar signs.
            if (displayName.Groups.Count >= 1)
            {
                string convertvalue = displayName.Groups[0].Value;
                if (!string.IsNullOrWhiteSpace(convertvalue) && convertvalue.Contains("$"))
                {
                    convertvalue = convertvalue.Replace("$", "");
                }

                var attrib = _userAttributeList.FirstOrDefault(attribute => attribute.DisplayName == convertvalue);
                if (attrib != null)
                {
                    return attrib.Attribute;
                }
            }

            return displayName.Value;
        }

        /// <summary>
        /// Konvertiert ein logical Fieldnamestring in einen userfriendly aus
        /// </summary>
        private string MappingFieldNamesLogical2User(Match displayName)
        {
            if (displayName.Groups.Count >= 1)
            {
                var newValue = displayName.Groups[0].Value;
                // Resolves the controller on every match and converts the whole <...> span for
                // _sourceTable. The result replaces the entire span, so the controller decides
                // whether the angle brackets are kept.
                return GardatraMain.Container.ResolveType<ICopyRuleController>().ConvertLogicalToDisplay(_sourceTable, newValue);
            }

            return displayName.Value;
        }

        /// <summary>
        /// Konvertiert ein userfriendly Fieldnamestring in ein logical aus
        /// </summary>
        private string MappingFieldNamesUser2Logical(Match displayName)
        {
            if (displayName.Groups.Count >= 1)
            {
                var newValue = displayName.Groups[0].Value;
                return GardatraMain.Container.ResolveType<ICopyRuleController>().ConvertDisplayToLogical(_sourceTable, newValue);
            }

            return displayName.Value;
        }

        /// <summary>
        /// Das Control mit Leben fuellen
        /// </summary>
        private void SetupControls()
        {
            // Border and data sources are applied once per Init.
            this.panelControlForFieldMapping.BorderStyle = this.ShowBorder ? BorderStyles.Default : BorderStyles.NoBorder;

            this.gridControlMappingDefinition.DataSource = this._currentSelectedMappingFieldDefinitions;

            this.lookUpAddFieldDetail.Properties.DataSource = this._destinationMappingFieldDefinitions;
            // Preselects the first available field, or null when the list is empty, so the lookup
            // then shows its NullText.
            this.lookUpAddFieldDetail.EditValue = this._destinationMappingFieldDefinitions.FirstOrDefault();
        }

        /// <summary>
        /// Button zum anzeigen von Feldinhalten hinzufuegen
        /// </summary>
        private void AddSelectionListButton()
        {
            // Always starts a new list, dropping any buttons passed to Init.
            _customEditorButtons = new List<ICustomButton>();
            var customButtonSelectionList = new CustomButtonSelectionList();
            customButtonSelectionList.CustomButtonDefinition.CallerWindow = this;

            _customEditorButtons.Add(customButtonSelectionList);
        }

        private string ShowFieldValueDialog(string tableLogicalName)
        {
            // Returns the selected property wrapped in angle brackets so that the <...> pattern
            // used elsewhere recognises it. It returns an empty string when no column chooser page
            // exists or the dialog is not confirmed with OK.
            var _gridController = GardatraMain.Container.ResolveType<IGridControllerUI>();
            var controlConfig = GardatraMain.Container.ResolveType<IControlConfig>();
            var colPage = _gridController.GetConfigPages(null).FirstOrDefault(c => c is IColumnChooser) as IColumnChooser;
            if (colPage != null)
            {
                var colConfig = colPage.InnerControl as IColumnChooser;
                if (colConfig != null)
                {
                    // The handler is static and is attached to the page's inner control each time
                    // the dialog is shown.
                    colConfig.AddColumn += OnColPage_AddColumn;
                }

                colPage.IncludeIfThenElseFields = false;
                colPage.IncludeVirtualFields = false;
                // Limits the chooser to picking a single field, which is then read back from
                // SelectedPropertyName.
                colPage.EnableSingleFieldSelect = true;
                colPage.EnableDoubleClick = true;
                // Passes this control's setting through so the chooser can restrict which tables
                // it offers.
                colPage.IncludeOnlySuperIdParentTables = this.UseOnlySuperIdParentTablesForMapping;
                colPage.Init(tableLogicalName, new List<GridColumnInfo>());

                colPage.ShowSelectedColumnsPanel = false;

                controlConfig.AddPage(colPage as IControlConfigPage);

                if (controlConfig.Show(this) == DialogResult.OK)
                {
                    return string.Format("<{0}>", colPage.SelectedPropertyName);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Zeigt die ausgewaehlten Felder im Grid an
        /// </summary>
        private void ShowSelectedFields()
        {
            this.gridControlMappingDefinition.BeginUpdate();
            // A plain List raises no change notifications. Clearing the data source and setting
            // the same list again makes the grid rebuild its rows after items are added or
            // removed.
            this.gridControlMappingDefinition.DataSource = null;
            this.gridControlMappingDefinition.DataSource = this._currentSelectedMappingFieldDefinitions;
            this.gridControlMappingDefinition.EndUpdate();
            this.gridControlMappingDefinition.Refresh();
            // Focusing the view after the rebind lets the user continue editing in the grid
            // directly.
            this.gridViewMappingDefinition.Focus();
        }

        /// <summary>
        /// Ermittelt aus dem CopyRule-Objekt die zu zeigenden Felder und die Daten
        /// </summary>
        private void TakeDataFromCopyRule(CopyRule copyRule)
        {
            var mappingFieldDefinitionsToShow = new List<MappingFieldDefinition>();
            // Each existing rule detail becomes a selected row, carrying its stored value into the
            // grid.
            foreach (var detail in copyRule.CopyRuleDetails)
            {
                mappingFieldDefinitionsToShow.Add(new MappingFieldDefinition(detail));
            }

            // The available list is built from whatever the controller returns for the rule's
            // table. No fields are filtered out here.
            var allFields = GardatraMain.Container.ResolveType<ICopyRuleController>().GetFields(copyRule.Table, copyRule);

            var mappingFieldDefinitions = new List<MappingFieldDefinition>();

            foreach (var field in allFields)
            {
                mappingFieldDefinitions.Add(new MappingFieldDefinition(field));
            }

            var table = copyRule.Table;

            // Goes through the 3-argument Init, which clears the custom buttons; the caller
            // re-adds them afterwards.
            this.Init(mappingFieldDefinitions, mappingFieldDefinitionsToShow, table);
        }

        /// <summary>
        /// Ermittelt aus dem Vorlagen-Objekt die zu zeigenden Felder und die Daten
        /// </summary>
        private void TakeDataFromTableTemplate(AP_TEMPLATE tableTemplate)
        {
            var tableInfoSvc = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            var templateController = GardatraMain.Container.ResolveType<ITableTemplateController>();

            foreach (var mappingFieldDefinition in tableTemplate.TemplateDetails)
            {
                this._currentSelectedMappingFieldDefinitions.Add(new MappingFieldDefinition(mappingFieldDefinition));
            }

            // The template only stores a table ID, so the TableInfo is looked up to get the source
            // table for conversions.
            var table = tableInfoSvc.GetTableById(tableTemplate.TableID);

            var selectedFieldIds = tableTemplate.TemplateDetails.Select(detail => detail.FieldID);
            // Offers only the fields whose IDs do not occur in the template details, sorted by
            // DisplayName. The available and selected lists therefore start without overlap.
            var notSelectedFields = templateController.GetAvailableFieldsForTemplates(table.ID).Where(field => !selectedFieldIds.Contains(field.ID)).OrderBy(f => f.DisplayName);

            var notSelectedMappingFieldDefinitions = new List<MappingFieldDefinition>();
            foreach (var field in notSelectedFields)
            {
                notSelectedMappingFieldDefinitions.Add(new MappingFieldDefinition(field));
            }

            // New definitions built from the details become the grid's list. Init replaces
            // _currentSelectedMappingFieldDefinitions with this list.
            var mappingFieldDefinitionsToShow = tableTemplate.TemplateDetails.ToList().ConvertAll<MappingFieldDefinition>(input => new MappingFieldDefinition(input));

            // Init stores these two lists by reference, so later add and delete operations change
            // them in place.
            Init(notSelectedMappingFieldDefinitions, mappingFieldDefinitionsToShow, table);
        }

        /// <summary>
        /// Moves the lookup's current definition from the available list to the selected list.
        /// Nothing happens if the lookup is empty.
        /// </summary>
        private void OnButtonAddField_Click(object sender, EventArgs e)
        {
            var fieldDefinition = this.lookUpAddFieldDetail.EditValue as MappingFieldDefinition;

            if (fieldDefinition != null)
            {
                // The lookup's data source is the same list instance as
                // _destinationMappingFieldDefinitions, so Remove also shrinks the list the control
                // keeps.
                var destinationFields = this.lookUpAddFieldDetail.Properties.DataSource as List<MappingFieldDefinition>;
                if (destinationFields != null)
                {
                    destinationFields.Remove(fieldDefinition);

                    // Ausgewaehltes Feld aus der Liste der verwendeten entfernen
                    this.lookUpAddFieldDetail.Properties.DataSource = destinationFields;

                    // When the last field has been taken, EditValue stays on the moved definition.
                    // In that case Remove finds nothing on the next click and the Contains check
                    // below blocks a second add.
                    if (destinationFields.Count > 0)
                    {
                        this.lookUpAddFieldDetail.EditValue = destinationFields.First();
                    }

                    this.lookUpAddFieldDetail.Refresh();
                }

                // Guards against adding the same definition instance twice. The event only fires
                // for a real addition.
                if (!this._currentSelectedMappingFieldDefinitions.Contains(fieldDefinition))
                {
                    // Neu hinzugefuegtes Feld hinzufuegen
                    this._currentSelectedMappingFieldDefinitions.Add(fieldDefinition);
                    this.ShowSelectedFields();

                    this.FireFieldAdded(fieldDefinition.LogicalName);
                }
            }
        }

        private void OnButtonDeleteField_Click(object sender, EventArgs e)
        {
            // Works on the focused grid row. If no row is focused nothing is removed and no event
            // fires.
            var fieldDefinition = this.gridViewMappingDefinition.GetFocusedRow() as MappingFieldDefinition;
            if (fieldDefinition != null)
            {
                //Deleted Zeile aus der Liste der Felder zur Auswahl löschen
                this._currentSelectedMappingFieldDefinitions.Remove(fieldDefinition);

                var destinationFields = this.lookUpAddFieldDetail.Properties.DataSource as List<MappingFieldDefinition>;
                if (destinationFields != null)
                {
                    // The value is cleared only when the definition goes back into the available
                    // list. The field therefore starts empty if it is added again.
                    fieldDefinition.Value = null;
                    destinationFields.Add(fieldDefinition);
                    // Gelöschtes Feld zur Liste der möglichen Felder wieder hinzufügen
                    destinationFields.Sort((x, y) => string.Compare(x.DisplayName, y.DisplayName, StringComparison.OrdinalIgnoreCase));

                    this.lookUpAddFieldDetail.Properties.DataSource = destinationFields;
                    this.lookUpAddFieldDetail.Refresh();
                }

                this.ShowSelectedFields();

                // Raised after the grid has been rebuilt, so listeners see the updated selection.
                this.FireFieldRemoved(fieldDefinition.LogicalName);
            }
        }

        /// <summary>
        /// Hides the member named "Opportunity" from the column chooser when it would be added as a
        /// top-level column. The same member still appears as a child column.
        /// </summary>
        private static void OnColPage_AddColumn(object sender, AddColumnEventArgs e)
        {
            if (e.ColumnMemberInfo.Name == "Opportunity")
            {
                if (!e.IsChildColumn)
                {
                    e.Supress = true;
                }
            }
        }

        /// <summary>
        /// Chooses a value editor for each row. Boolean fields get a check editor. All other fields
        /// get a new button editor with its default buttons cleared and then filled with tagged
        /// buttons in this order: memo (only for UnicodeMemo fields), field content, user
        /// attribute, one button for each custom button, and newline (only for NOTES). Building a
        /// new repository item per row keeps the button sets of different rows apart.
        /// </summary>
        private void OnGridViewRuleDetails_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                if (e.Column == this.gridColValue)
                {
                    // Other columns keep their designer editor; rows that are not a
                    // MappingFieldDefinition are skipped.
                    var gvRow = this.gridViewMappingDefinition.GetRow(e.RowHandle) as MappingFieldDefinition;
                    if (gvRow == null)
                    {
                        return;
                    }

                    var fieldInfo = this.gridViewMappingDefinition.GetRow(e.RowHandle) as MappingFieldDefinition;
                    if (fieldInfo != null)
                    {
                        if (fieldInfo.FieldDataType == DbType.Boolean)
                        {
                            e.RepositoryItem = new RepositoryItemCheckEditEx();
                        }
                        else
                        {
                            e.RepositoryItem = new RepositoryItemButtonEdit();
                            (e.RepositoryItem as RepositoryItemButtonEdit)?.Buttons.Clear();
                        }

                        // The check editor has no buttons, so Boolean rows get neither action
                        // buttons nor a click handler.
                        if (e.RepositoryItem is RepositoryItemButtonEdit buttonEdit)
                        {
                            // MEMO /Bearbeiten Button
                            if (fieldInfo.FieldDataType == DbType.UnicodeMemo)
                            {
                                var index = buttonEdit.Buttons.Add(new EditorButton()
                                {
                                    Tag = ACTION_EDITMEMO,
                                    ToolTip = "Wert bearbeiten...",
                                    Kind = ButtonPredefines.Glyph,
                                    Image = Resources.pencil
                                });
                            }

                            var btnFieldContentIndex = buttonEdit.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
                            buttonEdit.Buttons[btnFieldContentIndex].Tag = ACTION_FIELDCONTENT;
                            buttonEdit.Buttons[btnFieldContentIndex].ToolTip = Resources.DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_AddField;
                            buttonEdit.Buttons[btnFieldContentIndex].Kind = ButtonPredefines.Glyph;
                            buttonEdit.Buttons[btnFieldContentIndex].Image = Resources.table_selection_column;

                            var btnUserAttribIndex = buttonEdit.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
                            buttonEdit.Buttons[btnUserAttribIndex].Tag = ACTION_STANDARDVALUE;
                            buttonEdit.Buttons[btnUserAttribIndex].ToolTip = Resources.DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_AttribAdd;
                            buttonEdit.Buttons[btnUserAttribIndex].Kind = ButtonPredefines.Glyph;
                            buttonEdit.Buttons[btnUserAttribIndex].Image = Resources.user_Attribute;

                            // custom EditorButtons
                            if (_customEditorButtons != null && _customEditorButtons.Any())
                            {
                                foreach (var customEditorButton in _customEditorButtons)
                                {
                                    var btnCustomIndex = buttonEdit.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
                                    // The custom button's Tag is what GetContextValue later
                                    // compares against to find this button again.
                                    buttonEdit.Buttons[btnCustomIndex].Tag = customEditorButton.CustomButtonDefinition.Tag;
                                    buttonEdit.Buttons[btnCustomIndex].ToolTip = customEditorButton.CustomButtonDefinition.ToolTip;
                                    buttonEdit.Buttons[btnCustomIndex].Kind = ButtonPredefines.Glyph;
                                    buttonEdit.Buttons[btnCustomIndex].Image = customEditorButton.CustomButtonDefinition.Image;
                                }
                            }

                            //newline Button - only for field notes
                            if (fieldInfo.LogicalName.ToUpper().Equals("NOTES"))
                            {
                                var btnNewLineIndex = buttonEdit.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
                                buttonEdit.Buttons[btnNewLineIndex].Tag = ACTION_NEWLINE;
                                buttonEdit.Buttons[btnNewLineIndex].ToolTip = Resources.DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_NewLine;
                                buttonEdit.Buttons[btnNewLineIndex].Kind = ButtonPredefines.Glyph;
                                buttonEdit.Buttons[btnNewLineIndex].Image = Resources.arrow_into;
                            }

                            // The handler is attached to the new repository item, so each row's
                            // editor routes its clicks to OnRepository_ButtonClick.
                            buttonEdit.ButtonClick += OnRepository_ButtonClick;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure here does not interrupt the
                // grid's editor selection.
                GardatraMain.Logger.Error("Error in OnGridViewRuleDetails_CustomRowCellEdit", ex);
            }
        }

        /// <summary>
        /// The value column is unbound. On a read, the stored logical Value is converted to display
        /// form. On a write, the entered text is converted back to logical form, stored, and
        /// reported through ValueChanged.
        /// </summary>
        private void OnGridViewRuleDetails_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var mappingFieldDefinition = e.Row as MappingFieldDefinition;

            if (mappingFieldDefinition == null)
            {
                return;
            }

            if (e.IsGetData)
            {
                // An empty stored value leaves e.Value unset, so the cell shows nothing.
                if (this.gridColValue == e.Column && !string.IsNullOrEmpty(mappingFieldDefinition.Value))
                {
                    // The lazy pattern matches each $...$ pair on its own. For example, "$a$ and
                    // $b$" gives two matches, "$a$" and "$b$".
                    var result = Regex.Replace(mappingFieldDefinition.Value, @"\$.*?\$", MappingAttributeLogical2User);
                    // The greedy pattern takes one span from the first "<" to the last ">". For
                    // example, "<x> and <y>" is passed to the converter as a single match.
                    result = Regex.Replace(result, @"\<.*\>", MappingFieldNamesLogical2User);
                    // Custom mappers run last, with userToLogical set to false, after the built-in
                    // display conversions.
                    result = TryCustomConvert(result, false);

                    e.Value = result;
                }
            }
            else if (e.IsSetData)
            {
                if (this.gridColValue == e.Column && e.Value is string)
                {
                    // Runs the same three steps as the read path, in the same order, but each in
                    // the user-to-logical direction.
                    var result = Regex.Replace(e.Value as string, @"\$.*?\$", MappingAttributeUser2Logical);
                    result = Regex.Replace(result, @"\<.*\>", MappingFieldNamesUser2Logical);
                    result = TryCustomConvert(result, true);
                    mappingFieldDefinition.Value = result;

                    // Raised with the logical form that was just stored, not with the text the
                    // user typed.
                    this.FireValueChanged(mappingFieldDefinition.LogicalName, mappingFieldDefinition.Value);
                }
            }
        }

        /// <summary>
        /// Passes the text through each button's mapper in list order, so each mapper's output
        /// becomes the next mapper's input. Buttons that need no mapping, or have no mapper, are
        /// skipped. If any mapper throws, the error is logged and the original input is returned,
        /// discarding the results of the earlier mappers.
        /// </summary>
        private string TryCustomConvert(string convertedValue, bool userToLogical)
        {
            var original = convertedValue;
            try
            {
                if (_customEditorButtons != null)
                {
                    foreach (var button in _customEditorButtons)
                    {
                        if (button.CustomButtonDefinition.NeedUserLogicalMapping && button.CustomButtonDefinition.MapperUserToLogical != null)
                        {
                            convertedValue = button.CustomButtonDefinition.MapperUserToLogical(convertedValue, userToLogical);
                        }
                    }
                }

                return convertedValue;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in TryCustomConvert", ex);
                return original;
            }
        }

        private void OnLookUpAddFieldDetail_QueryPopUp(object sender, CancelEventArgs e)
        {
            var lueField = sender as LookUpEdit;
            if (lueField != null)
            {
                var datasource = lueField.Properties.DataSource as System.Collections.IList;
                if (datasource != null)
                {
                    // Shrinks the drop-down to the number of available fields, capped at 20. For
                    // example, 5 fields give 5 rows and 30 fields give 20 rows.
                    lueField.Properties.DropDownRows = Math.Min(20, datasource.Count);
                }
            }
        }

        private void OnRepository_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var buttonEdit = sender as ButtonEdit;
            if (buttonEdit != null)
            {
                // Uses the focused grid row, which is the row whose cell editor raised the click.
                var frDetailInfo = this.gridViewMappingDefinition.GetRow(this.gridViewMappingDefinition.FocusedRowHandle) as MappingFieldDefinition;
                if (frDetailInfo != null)
                {
                    var contextValue = this.GetContextValue(buttonEdit, e, frDetailInfo);
                    // Empty or whitespace results, such as a cancelled dialog, leave the editor
                    // text untouched.
                    if (!string.IsNullOrWhiteSpace(contextValue))
                    {
                        // The memo dialog returns the complete text, so it replaces the cell text.
                        // Every other action inserts at the caret, replacing any selected text.
                        if (frDetailInfo.FieldDataType == DbType.UnicodeMemo && ACTION_EDITMEMO.Equals(e.Button.Tag))
                        {
                            buttonEdit.Text = contextValue;
                        }
                        else
                        {
                            buttonEdit.SelectedText = contextValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Produces the text for the pressed button according to its tag. An empty string means
        /// there is nothing to insert. The memo dialog receives this method as a callback, so
        /// buttons inside that dialog run the same actions.
        /// </summary>
        private string GetContextValue(ButtonEdit buttonEdit, ButtonPressedEventArgs e, MappingFieldDefinition mappingFieldDefinition)
        {
            if (ACTION_FIELDCONTENT.Equals(e.Button.Tag))
            {
                // The chooser returns a "<logical>" reference, which is converted to display form
                // so that it matches what the cell already shows.
                var valueDescription = ShowFieldValueDialog(this._sourceTable.LogicalName);

                if (!string.IsNullOrEmpty(valueDescription))
                {
                    return Regex.Replace(valueDescription, @"\<.*\>", MappingFieldNamesLogical2User);
                }
            }
            else if (ACTION_STANDARDVALUE.Equals(e.Button.Tag))
            {
                var dlg = new DlgUserAttribute(string.Empty);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Attribute spans from the dialog are converted to display names, so the
                    // inserted text matches what the cell displays.
                    return Regex.Replace(dlg.Content, @"\$.*?\$", MappingAttributeLogical2User);
                }
            }
            else if (ACTION_NEWLINE.Equals(e.Button.Tag))
            {
                return NEWLINE_PLACEHOLDER;
            }
            else if (ACTION_EDITMEMO.Equals(e.Button.Tag))
            {
                // The dialog receives the current text and the editor's button collection, so the
                // same buttons are available inside the memo editor.
                using (var dlg = new DlgEditMemo(buttonEdit.Text, buttonEdit.Properties.Buttons, mappingFieldDefinition, GetContextValue))
                {
                    // The title falls back to "Bemerkung" only when there is no definition.
                    dlg.Text = mappingFieldDefinition?.DisplayName ?? "Bemerkung";
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        return dlg.MemoValue;
                    }
                }
            }
            else if (e.Button.Tag != null)
            {
                // Takes the first custom button whose Tag equals the pressed button's tag.
                var customButton = _customEditorButtons.FirstOrDefault(button => button.CustomButtonDefinition.Tag.Equals(e.Button.Tag));
                if (customButton != null && customButton.CustomButtonDefinition.GetValue != null && mappingFieldDefinition != null)
                {
                    // Builds "table:field", using the definition's own table or else the source
                    // table. For example, table "T1" and field "F1" give "T1:F1".
                    var fullFieldName = (!string.IsNullOrWhiteSpace(mappingFieldDefinition.TableLogicalName) ? mappingFieldDefinition.TableLogicalName : _sourceTable.LogicalName) + ":" + mappingFieldDefinition.LogicalName;

                    var result = customButton.GetValue(fullFieldName);

                    if (customButton.CustomButtonDefinition.NeedUserLogicalMapping && customButton.CustomButtonDefinition.MapperUserToLogical != null)
                    {
                        // The custom value is turned into display form, because it is inserted
                        // into text that is shown in display form.
                        result = customButton.CustomButtonDefinition.MapperUserToLogical(result, false);
                    }

                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
            }

            return string.Empty;
        }
    }
}
