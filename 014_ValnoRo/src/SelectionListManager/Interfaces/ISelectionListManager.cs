/*
 * Declares the selection-list service. It resolves a field's list type, logical name and
 * dependency fields, builds entry lists for fields, looks up symbols and contact types, converts
 * field values, and adds, changes or deletes list entries by list name and short text. Lists can
 * be forced to reload from a parameters object.
 */
using ValnoRo.APServices.Interfaces;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.SelectionListManager.BusinessObjects;
using ValnoRo.UserControlLib.Classes;
using System;
using System.Collections.Generic;
namespace ValnoRo.SelectionListManager.Interfaces
{
	public interface ISelectionListManager
	{
		SelectionListType GetSelectionListType(int fieldId);
		string GetSelectionListLogicalName(int fieldId);
		FieldInfo GetDependencyField(FieldInfo field);
		IEnumerable<string> GetDependencyFields(FieldInfo field);
		/// <summary>
		/// The three GetUserListEntries overloads add parameters in turn: first the ignoreSorting
		/// and ignoreReplaceFieldNames flags, then ignoreTop. The caller supplies fieldLookupFunc,
		/// which maps an int and a bool to a string, and addressViewData stays an optional last
		/// argument.
		/// </summary>
		IEnumerable<string> GetUserListEntries(string fieldValue, int tableId, int fieldId, Func<int, bool, string> fieldLookupFunc, ICurrentViewData addressViewData = null);
		IEnumerable<string> GetUserListEntries(string fieldValue, int tableId, int fieldId, Func<int, bool, string> fieldLookupFunc, bool ignoreSorting, bool ignoreReplaceFieldNames, ICurrentViewData addressViewData = null);
		IEnumerable<string> GetUserListEntries(string fieldValue, int tableId, int fieldId, Func<int, bool, string> fieldLookupFunc, bool ignoreSorting, bool ignoreReplaceFieldNames, bool ignoreTop, ICurrentViewData addressViewData = null);
		IEnumerable<SymbolDefinition> GetSymbols();
		SymbolDefinition GetSymbol(string startsWith);
		IEnumerable<SymbolDefinition> GetContactTypes(string filter);
		IEnumerable<SymbolDefinition> GetContactTypes();
		SymbolDefinition GetContactType(string startsWith);
		void ForceSelectionListsReload(IAPParameters parameters);
		IEnumerable<SelectionListEntry> GetSelectionListEntries(string selectionListName, ICurrentViewData currentViewData, int tableId, int fieldId, bool ignoreSorting);
		/// <summary>
		/// ConvertFieldValues accepts either a single string or a sequence of strings.
		/// </summary>
		IEnumerable<string> ConvertFieldValues(IEnumerable<string> inputList);
		string ConvertFieldValues(string inputString);
		SelectionListEntry FindSelectionListEntry(string selectionListName, string currentText, ICurrentViewData currentViewData, int tableId, int fieldId);
		int GetSelectionListId(string selectionListLogicalName);
		string GetSelectionListDisplayName(string selectionListName);
		bool AddSelectionListEntry(string selectionListName, string shortText, string longText);
		/// <summary>
		/// Changing an entry needs both the old and the new short text; adding, changing and
		/// deleting each report success as a bool.
		/// </summary>
		bool ChangeSelectionListEntry(string selectionListName, string oldShortText, string newShortText, string longText);
		bool DeleteSelectionListEntry(string selectionListName, string shortText, string longText);
		IEnumerable<SymbolDefinition> GetSymbolsForField(int fieldId);
		IEnumerable<object> GetUserNamesSelectionListEntries();
	}
}
