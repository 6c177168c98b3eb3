/*
 * Declares the UI side of selection lists: showing the manager, creating a list for a type and an
 * optional field, editing a list by logical name, closing all, and handling a key action on a
 * field's text through its char code.
 */
using ValnoRo.Database.Schema;
using ValnoRo.SelectionListManager.BusinessObjects;
using System.Collections.Generic;
namespace ValnoRo.SelectionListManager.Interfaces
{
	public interface ISelectionListManagerUI
	{
		void ShowSelectionListManager();
		string NewSelectionList(SelectionListType listType, FieldInfo fInfo = null);
		string NewSelectionListForPbdFunctions(SelectionListType listType, FieldInfo fInfo, Dictionary<string, string> selectionListEntries);
		void EditSelectionList(string logicalName);
		void SetICallBackInstance(object in_instance);
		void CloseAll();
		string DoF3F8Action(string selectionListName, string currentText, string tableName, string fieldName, int charCode, bool dontShowSelListEntryWithFieldValues);
	}
}
