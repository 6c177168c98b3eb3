// Stand-in for the CRM's selection-list manager (ISelectionListManager): the selection lists of the system
// database (Auswahllistenverzeichnis: the lists and their class, Auswahllisten: their entries, added, changed and
// removed; the fields an entry names filled in from the current address), the contact types
// (ContactTypes) and the symbols (SYMBOLLIST), as 014's SelectionListDictionary, SelectionList, ContactType and
// Symbol objects through XPO.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Xpo;
    using ValnoRo;
    using ValnoRo.Database;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.SelectionListManager.BusinessObjects;
    using ValnoRo.UserControlLib.Classes;

    /// <summary>ISelectionListManager: the lists named in the fields' SELECTION_LIST, their entries, the contact types and symbols.</summary>
    public class HostSelectionLists
    {
        /// <summary>The list classes 006's selection-list manager writes, by list type.</summary>
        private static readonly Dictionary<string, SelectionListType> Classes = new Dictionary<string, SelectionListType>(StringComparer.OrdinalIgnoreCase)
        {
            ["UserSelectionList"] = SelectionListType.UserList,
            ["ZIPsSelectionList"] = SelectionListType.Zips,
            ["SymbolsSelectionList"] = SelectionListType.Symbols,
            ["UserNamesSelectionList"] = SelectionListType.UserNames,
        };

        private readonly HostSchema _schema;

        public HostSelectionLists(HostSchema schema)
        {
            _schema = schema;
        }

        private static Session SystemSession => GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB;

        /// <summary>The type of the list the field names: by the list's class; a list without one is a user list, a field without a list has none.</summary>
        public SelectionListType GetSelectionListType(int fieldId)
        {
            var list = List(_schema.GetFieldById(fieldId)?.SelectionList);
            return list == null ? SelectionListType.None : Classes.TryGetValue(list.Class ?? "", out var type) ? type : SelectionListType.UserList;
        }

        public string GetSelectionListDisplayName(string selectionListName) => List(selectionListName)?.UserLevelName ?? "";

        /// <summary>The list's entries (long and short text), by short text unless the sorting is left out.</summary>
        public IEnumerable<SelectionListEntry> GetSelectionListEntries(string selectionListName, ICurrentViewData currentViewData, int tableId, int fieldId, bool ignoreSorting)
        {
            var list = List(selectionListName);
            var entries = list == null ? new List<SelectionList>() : new XPCollection<SelectionList>(SystemSession).Where(e => e.ListenId == list.ID).ToList();
            return (ignoreSorting ? entries : entries.OrderBy(e => e.Kurzform, StringComparer.CurrentCultureIgnoreCase).ToList()).Select(e => new SelectionListEntry(e.Langform, e.Kurzform)).ToList();
        }

        /// <summary>The entry whose short (else long) text is the text; null when none is.</summary>
        public SelectionListEntry FindSelectionListEntry(string selectionListName, string currentText, ICurrentViewData currentViewData, int tableId, int fieldId)
        {
            var entries = GetSelectionListEntries(selectionListName, currentViewData, tableId, fieldId, true).ToList();
            return entries.FirstOrDefault(e => string.Equals(e.ShortText, currentText, StringComparison.CurrentCultureIgnoreCase))
                ?? entries.FirstOrDefault(e => string.Equals(e.LongText, currentText, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>The enabled contact types: their name to show and the short name a contact stores.</summary>
        public IEnumerable<SymbolDefinition> GetContactTypes() =>
            new XPCollection<ContactType>(SystemSession).Where(t => t.IsEnable).OrderBy(t => t.DisplayName)
                .Select(t => new SymbolDefinition(t.ID, t.DisplayName, t.ShortName, t.IconImage == null || t.IconImage.Length == 0 ? null : t.TypeImage, 0)).ToList();

        /// <summary>The symbols of SYMBOLLIST, except those marked not to show ("ZZ ").</summary>
        public IEnumerable<SymbolDefinition> GetSymbols() =>
            new XPCollection<Symbol>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).Where(s => s.Name != "DontShow")
                .Select(s => new SymbolDefinition(s.ID, s.Name, s.SYMBOL0, s.FullSymbol, s.SUPERID)).ToList();

        /// <summary>A new entry of the list; false for a list that does not exist or a short text it holds already.</summary>
        public bool AddSelectionListEntry(string selectionListName, string shortText, string longText)
        {
            var list = List(selectionListName);
            if (list == null || Entries(list).Any(e => string.Equals(e.Kurzform, shortText, StringComparison.CurrentCultureIgnoreCase)))
            {
                return false;
            }
            new SelectionList(SystemSession) { ListenId = list.ID, Kurzform = shortText, Langform = longText };
            ((UnitOfWork)SystemSession).CommitChanges();
            return true;
        }

        /// <summary>The entry with the old short text gets the new short and long text; false when there is none.</summary>
        public bool ChangeSelectionListEntry(string selectionListName, string oldShortText, string newShortText, string longText)
        {
            var entry = Entries(List(selectionListName)).FirstOrDefault(e => string.Equals(e.Kurzform, oldShortText, StringComparison.CurrentCultureIgnoreCase));
            if (entry == null)
            {
                return false;
            }
            entry.Kurzform = newShortText;
            entry.Langform = longText;
            ((UnitOfWork)SystemSession).CommitChanges();
            return true;
        }

        /// <summary>Removes the entry with the short and long text; false when there is none.</summary>
        public bool DeleteSelectionListEntry(string selectionListName, string shortText, string longText)
        {
            var entries = Entries(List(selectionListName)).Where(e => e.Kurzform == shortText && e.Langform == longText).ToList();
            entries.ForEach(SystemSession.Delete);
            ((UnitOfWork)SystemSession).CommitChanges();
            return entries.Count > 0;
        }

        /// <summary>The field of the same table that the field's list depends on (its CATEGORY_FIELD); null without one.</summary>
        public FieldInfo GetDependencyField(FieldInfo field) =>
            string.IsNullOrEmpty(field?.CategoryField) ? null : _schema.GetFieldByLogicalName(field.Table, field.CategoryField);

        /// <summary>The fields named in a long text (&lt;CITY0&gt;, as the entries are kept) become their values in the current address.</summary>
        public string ConvertFieldValues(string inputString)
        {
            var addresses = _schema.GetTableByLogicalName("ADDRESSES");
            var record = GardatraMain.Container.ResolveType<IDatabaseViewModel>().GetViewRecord(addresses, false);
            return System.Text.RegularExpressions.Regex.Replace(inputString ?? "", @"<(\w+)>", m =>
                _schema.GetFieldByLogicalName(addresses, m.Groups[1].Value) is FieldInfo field ? Convert.ToString(record?.GetValue(field.LogicalName)) : m.Value);
        }

        private static List<SelectionList> Entries(SelectionListDictionary list) =>
            list == null ? new List<SelectionList>() : new XPCollection<SelectionList>(SystemSession).Where(e => e.ListenId == list.ID).ToList();

        private static SelectionListDictionary List(string name) =>
            string.IsNullOrEmpty(name) ? null : new XPCollection<SelectionListDictionary>(SystemSession)
                .FirstOrDefault(l => string.Equals(l.LogicalName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(l.UserLevelName, name, StringComparison.OrdinalIgnoreCase));
    }
}
