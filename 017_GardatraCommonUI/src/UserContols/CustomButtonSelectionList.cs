/*
 * Supplies a custom field button that opens a selection dialog and returns the picked text as the
 * field's value. The button definition is built lazily on first read of CustomButtonDefinition,
 * with GetValue as the value callback and CustomMapperUserLogical as the mapper. GetValue reads
 * the caller window from that cached definition; until it exists, GetValue shows nothing and
 * returns an empty string. GetValue splits a "TABLE:FIELD" logical name, resolves schema data,
 * picks a list source for the field, shows the dialog and returns the choice. Contact types travel
 * wrapped in "§" markers, which ConvertDefinitonToValue strips and CustomMapperUserLogical
 * translates between display text and stored value.
 */
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.SelectionListManager.BusinessObjects;
using ValnoRo.SelectionListManager.Interfaces;
using ValnoRo.UserControlLib.Interfaces;
using Gardatra.CommonUI.Dialogs;
using Gardatra.CommonUI.Properties;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Gardatra.CommonUI.UserContols
{
    public class CustomButtonSelectionList: ICustomButton
    {
        /// <summary>
        /// Set only by GetCustomButtomDefinition; while it is null, GetValue shows no dialog and no
        /// message and returns an empty string.
        /// </summary>
        private CustomButtonDefinition _customButtonDefinition;

        public CustomButtonDefinition CustomButtonDefinition
        {
            get { return GetCustomButtomDefinition(); }
        }

        public string ConvertDefinitonToValue(string definition, object additionalInformation)
        {
            // Every "§" is removed wherever it stands, so "§Call§" becomes "Call"; null, blank or
            // marker-free definitions come back unchanged.
            if (!string.IsNullOrWhiteSpace(definition) && definition.Contains("§"))// Symbol
            {
                return definition.Replace("§", "");
            }
            return definition;
        }

        /// <summary>
        /// Mappt die Ausgabe des Selection-Dialogs bei Benutzer- und logischer Sicht
        /// Ist derzeit nur für die logische Sicht vorgesehen
        /// </summary>
        public string CustomMapperUserLogical(string inputValue, bool userToLogical)
        {
            // True maps a display text to its stored value, false maps a stored value back to its
            // display text; both directions search the contact types only, and inputValue must not
            // be null.
            if (userToLogical)
            {
                if (inputValue.Contains("§"))// Symbol
                {
                    // Removing every marker turns "§Call§" into "Call" for the lookup.
                    string toConvet = inputValue.Replace("§", "");
                    List<ValnoRo.UserControlLib.Classes.SymbolDefinition> allSymbols = GardatraMain.Container.ResolveType<ISelectionListManager>().GetContactTypes().ToList();

                    if (allSymbols.Any())
                    {
                        // Exact, case-sensitive comparison with the display text; the first match
                        // wins.
                        ValnoRo.UserControlLib.Classes.SymbolDefinition newSymbolForDisplayText = allSymbols.Find(ct => ct.DisplayText.Equals(toConvet));

                        if (newSymbolForDisplayText != null)
                        {
                            // The value is wrapped in markers again, e.g. display text "Call" with
                            // Value 7 yields "§7§"; a null Value yields "§§".
                            return "§" + newSymbolForDisplayText.Value?.ToString() + "§";
                        }
                    }
                } 
            }
            else
            {
                if (inputValue.Contains("§"))// Symbol
                {
                    string toConvet = inputValue.Replace("§", "");
                    List<ValnoRo.UserControlLib.Classes.SymbolDefinition> allSymbols = GardatraMain.Container.ResolveType<ISelectionListManager>().GetContactTypes().ToList();

                    if (allSymbols.Any())
                    {
                        // Only contact types whose Value is a string can match, compared
                        // case-sensitively with the stripped input.
                        ValnoRo.UserControlLib.Classes.SymbolDefinition newSymbolForDisplayText = allSymbols.Find(ct => ct.Value is string && ((string)ct.Value).Equals(toConvet));

                        if (newSymbolForDisplayText != null)
                        {
                            return "§" + newSymbolForDisplayText.DisplayText + "§";
                        }
                    }
                } 
            }
            
            // Input without markers, an empty contact type list or a failed lookup all return the
            // input as given.
            return inputValue;
        }

        public string GetValue(string fieldLogicalName)
        {
            if (_customButtonDefinition != null)
            {
                // Only names that split into exactly two parts are used; "A:B:C" or a name without
                // a colon falls through to the no-list warning.
                if (!string.IsNullOrWhiteSpace(fieldLogicalName) && fieldLogicalName.Contains(":"))
                {
                    string[] splittedValue = fieldLogicalName.Split(':');
                    if (splittedValue.Length == 2)
                    {
                        string tableLogicalName = splittedValue[0];
                        string fieldName = splittedValue[1];

                        IDatabaseSchema databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
                        TableInfo tableInfo = databaseSchema.GetTableByLogicalName(tableLogicalName);
                        FieldInfo fieldInfo = databaseSchema.GetFieldByLogicalName(tableInfo, fieldName);

                        if (tableInfo != null)
                        {
                            // $POS_LIST fields are handled in the block further down; a field with
                            // no selection list skips both blocks and ends in the no-list warning.
                            if (!string.IsNullOrWhiteSpace(fieldInfo?.SelectionList) && !fieldInfo.SelectionList.Equals("$POS_LIST"))
                            {
                                List<object> listToDisplay = new List<object>();

                                ISelectionListManager selectionListManager = GardatraMain.Container.ResolveType<ISelectionListManager>();
                                // The contact type field is recognised by table and field logical
                                // name, not by its list name, so it is checked before the other
                                // sources.
                                if (tableInfo.LogicalName.Equals(TableInfo.Contacts.LogicalName) && fieldInfo.LogicalName.Equals("ART"))
                                {
                                    // Kontaktarten
                                    List<ValnoRo.UserControlLib.Classes.SymbolDefinition> contactTypes = selectionListManager.GetContactTypes().ToList();

                                    if (contactTypes.Any())
                                    {
                                        foreach (ValnoRo.UserControlLib.Classes.SymbolDefinition contactType in contactTypes)
                                        {
                                            // ToString of each contact type is the text shown and
                                            // later returned, which is why the result is wrapped
                                            // in markers.
                                            listToDisplay.Add(contactType.ToString());
                                        }
                                    }
                                }
                                else if (fieldInfo.SelectionList.ToUpper().Contains("SYMBOLS"))
                                {
                                    // Symbole
                                    IEnumerable<ValnoRo.UserControlLib.Classes.SymbolDefinition> symbols = selectionListManager.GetSymbols();
                                    if (symbols.Any())
                                    {
                                        foreach (var s in symbols)
                                        {
                                            listToDisplay.Add(s.DisplayText);
                                        }
                                    }
                                }
                                else if (fieldInfo.SelectionList.Equals("$FIELD_CONTENT"))
                                {
                                    var dataSourceProvider = GardatraMain.Container.ResolveType<IDataSourceProvider>();

                                    // The criteria selects only rows where the field is neither
                                    // null nor an empty string.
                                    CriteriaOperator selectionListCriteria = CriteriaOperator.Parse(
                                        $"{fieldInfo.LogicalName} IS NOT NULL AND {fieldInfo.LogicalName} <> ''");
                                    XPView xpView = dataSourceProvider.GetXPView(tableInfo.GetXPClassInfo(), selectionListCriteria,
                                        GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, "");

                                    // The added property sorts ascending and is marked for
                                    // grouping, so each distinct field content is listed once in
                                    // order.
                                    xpView.Properties.Add(new ViewProperty(fieldInfo.LogicalName, DevExpress.Xpo.SortDirection.Ascending,
                                        fieldInfo.LogicalName, true, true));
                                    // Reload is needed so the view fetches rows with the property
                                    // just added before it is enumerated.
                                    xpView.Reload();

                                    foreach (ViewRecord r in xpView)
                                    {
                                        // r[0] reads the first view property of each record.
                                        listToDisplay.Add(r[0].ToString());
                                    }
                                }
                                else
                                {
                                    // Any other list name is read as an ordinary selection list,
                                    // looked up by name together with table and field ID; each
                                    // entry's LongText is both shown and returned.
                                    var entries = selectionListManager
                                        .GetSelectionListEntries(fieldInfo.SelectionList, null, tableInfo.ID, fieldInfo.ID, false).ToList();
                                    if (entries.Any())
                                    {
                                        foreach (SelectionListEntry slEntry in entries)
                                        {
                                            listToDisplay.Add(slEntry.LongText);                                            
                                        }
                                    }
                                }

                                // An empty list leaves this block and ends in the no-list warning
                                // below.
                                if (listToDisplay.Any())
                                {
                                    DlgSelection dlgSelection = new DlgSelection("SELECTION_LIST_ENTRIES", Resources.DlgSelectionListsCaption, Resources.DlgSelectionListsDescription, listToDisplay);

                                    // Cancelling the dialog returns an empty string without a
                                    // warning.
                                    if (dlgSelection.ShowDialog(_customButtonDefinition.CallerWindow) == DialogResult.OK)
                                    {
                                        string result = dlgSelection.SelectedItem?.ToString();

                                        if (!string.IsNullOrWhiteSpace(result))
                                        {
                                            // Only contact type picks get markers, e.g. "Call"
                                            // becomes "§Call§", the form CustomMapperUserLogical
                                            // works on.
                                            if (tableInfo.LogicalName.Equals(TableInfo.Contacts.LogicalName) && fieldInfo.LogicalName.Equals("ART"))
                                            {
                                                // Kontaktarten
                                                result = "§" + result + "§";
                                            }
                                        }

                                        // A blank selection is returned as it is, without markers.
                                        return result;
                                    }
                                    return "";
                                }
                            }
                        }

                        if (tableInfo != null)
                        {
                            // A $POS_LIST field that depends on another field only shows a message
                            // naming that field; without a dependency field the code goes on to
                            // the no-list warning.
                            if (!string.IsNullOrWhiteSpace(fieldInfo?.SelectionList) && fieldInfo.SelectionList.Equals("$POS_LIST"))
                            {
                                // Dependency-Source PosList
                                var dependecyControl = GardatraMain.Container.ResolveType<ISelectionListManager>().GetDependencyField(fieldInfo);
                                if (dependecyControl != null)
                                {
                                    XtraMessageBox.Show(_customButtonDefinition.CallerWindow, string.Format(Resources.CustomButtonSelectionListWarningAssignedSelectionListIsDependentOnField, dependecyControl.DisplayName), GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return "";
                                }
                            }
                        }
                    }
                }
            }

            if (_customButtonDefinition != null)
            {
                // Reached for a malformed name, a field without a list, an empty list or a
                // $POS_LIST field with no dependency field.
                XtraMessageBox.Show(_customButtonDefinition.CallerWindow, Resources.CustomButtonSelectionListWarningNoSelectionListAssigned, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return "";
        }

        private CustomButtonDefinition GetCustomButtomDefinition()
        {
            // Built once and reused, so GetValue can later reach CallerWindow through the cached
            // field.
            if (_customButtonDefinition == null)
            {
                _customButtonDefinition = new CustomButtonDefinition("SELECTION_LIST_CUSTOM_BUTTON",
                Resources.CustomButtonSelectionListToolTip, Resources.drop_down_list,
                GetValue,
                CustomMapperUserLogical, true);
            }
            return _customButtonDefinition;
        }
    }
}
