// Stand-in for the CRM's selection-list manager (ISelectionListManager): the selection lists of the system
// database (Auswahllistenverzeichnis: the lists and their class, Auswahllisten: their entries), the contact types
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

        private static SelectionListDictionary List(string name) =>
            string.IsNullOrEmpty(name) ? null : new XPCollection<SelectionListDictionary>(SystemSession)
                .FirstOrDefault(l => string.Equals(l.LogicalName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(l.UserLevelName, name, StringComparison.OrdinalIgnoreCase));
    }
}
