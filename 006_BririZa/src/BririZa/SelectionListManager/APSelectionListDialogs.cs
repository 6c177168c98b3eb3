using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BririZa.SelectionListManager.Forms;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.SelectionListManager.BusinessObjects;
using ValnoRo.SelectionListManager.Interfaces;

namespace BririZa.SelectionListManager
{
    /// <summary>
    /// The selection-list dialogs: the pick on F3–F8 from a field (F3 completes the text from the list,
    /// F4–F8 open the list to pick from) and the selection-list manager.
    /// </summary>
    [Guid("2D8B009D-1539-4157-A3B0-236DEE9C262D")]
    [ProgId("Gardatra.BririZa.APSelectionListDialogs")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class APSelectionListDialogs : Gardatra.BririZa.IAPSelectionListDialogs, ISelectionListManagerUI
    {
        private const int CharCodeF3 = 291;

        /// <summary>
        /// The manager's window while it is open; one for the program.
        /// </summary>
        private static SelectionListManagerForm _managerForm;

        public string DoF3F8Action(string selectionListName, string currentText, string tableName, string fieldName, int charCode, bool dontShowSelListEntryWithFieldValues)
        {
            // Only this code takes the completion path without a dialog. Every other code opens
            // the pick dialog.
            if (charCode == CharCodeF3)
            {
                var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
                TableInfo table = schema.GetTableByName(tableName);
                FieldInfo field = schema.GetFieldByLogicalName(table, fieldName);
                // The view record is disposed once the lookup is done.
                using (ICurrentViewData viewData = GardatraMain.Container.ResolveType<IDatabaseViewModel>().GetViewRecord(TableInfo.Addresses, false))
                {
                    SelectionListEntry entry = GardatraMain.Container.ResolveType<ISelectionListManager>().FindSelectionListEntry(selectionListName, currentText, viewData, table.ID, field.ID);
                    // With no matching entry, the typed text comes back unchanged.
                    return entry != null ? entry.LongText : currentText;
                }
            }

            using (var dialog = new SelectionListDialog
            {
                SelectionListName = selectionListName,
                CurrentSelection = currentText,
                TableName = tableName,
                FieldName = fieldName,
                DontShowSelListEntryWithFieldValues = dontShowSelListEntryWithFieldValues
            })
            {
                // On any result but OK, the caller gets currentText back.
                return dialog.ShowDialog(GardatraMain.MainForm) == DialogResult.OK ? dialog.CurrentSelection : currentText;
            }
        }

        public void ShowSelectionListManager()
        {
            // Activate brings the form to the front when it was already open.
            ManagerForm.Show(GardatraMain.MainForm);
            ManagerForm.Activate();
        }

        /// <summary>
        /// Asks for the name of a new list of that type in the manager; returns its logical name, empty when none was made.
        /// </summary>
        public string NewSelectionList(SelectionListType listType, FieldInfo fInfo = null)
        {
            // The name prompt belongs to the manager form, so the manager is opened first.
            ShowSelectionListManager();
            string logicalName = "";
            // logicalName is filled only when the prompt returns true. Otherwise the result is
            // empty.
            return ManagerForm.GetNewSelectionListName(listType, ref logicalName) ? logicalName : "";
        }

        /// <summary>
        /// A new list holding the given entries (short text to long text).
        /// </summary>
        public string NewSelectionListForPbdFunctions(SelectionListType listType, FieldInfo fInfo, Dictionary<string, string> selectionListEntries)
        {
            string logicalName = NewSelectionList(listType, fInfo);
            // Entries are added only when a list was made, and a null dictionary adds none.
            if (logicalName.Length > 0 && selectionListEntries != null)
            {
                var selectionListManager = GardatraMain.Container.ResolveType<ISelectionListManager>();
                foreach (var entry in selectionListEntries)
                {
                    selectionListManager.AddSelectionListEntry(logicalName, entry.Key, entry.Value);
                }
            }
            return logicalName;
        }

        public void EditSelectionList(string logicalName)
        {
            ShowSelectionListManager();
            ManagerForm.EditSelectionList(logicalName);
        }

        public void SetICallBackInstance(object in_instance)
        {
            ManagerForm.setICallBackInstance(in_instance);
        }

        public void CloseAll()
        {
            // Closes only a form that was already created. Unlike ManagerForm, this never makes a
            // new one.
            _managerForm?.Close();
        }

        private static SelectionListManagerForm ManagerForm
        {
            get
            {
                // Closing a form shown modeless disposes it, so after a close the next access
                // creates a fresh window.
                if (_managerForm == null || _managerForm.IsDisposed)
                {
                    _managerForm = new SelectionListManagerForm();
                }
                return _managerForm;
            }
        }
    }
}
