/*
 * Asks what to do with a selection list that is still assigned to fields before it is deleted. The
 * caller must set SelectionListName, AssignedFields, SelectionLists and ChangeButtonsCaption
 * before showing the dialog, because Load dereferences them to build the message and fill the
 * combo. Each of the three radio options maps to a DeleteOption and a SelectedValue: null, the
 * "$Empty$" marker, or the LogicalName of the replacement list picked in the combo. After the
 * dialog closes, the caller reads SelectedDeleteOption and SelectedValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardatra.APUtil;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Schema;
using DevExpress.XtraEditors;

namespace BririZa.SelectionListManager.Forms
{
    public partial class DeleteAssignedSelectionListDialog : XtraForm
    {
        #region private Types

        /// <summary>
        /// Only the radio group's change handler writes this. Until that handler runs, it keeps the
        /// enum's default value.
        /// </summary>
        private DeleteOption _deleteOption;

        #endregion
        public string SelectedValue {get; set;}
        public string SelectionListName { get; set; }
        public List<FieldInfo> AssignedFields { get; set; }
        public List<SelectionListDictionary> SelectionLists {get; set;}
        public bool ChangeButtonsCaption { get; set; }

        public DeleteOption SelectedDeleteOption
        {
            get { return _deleteOption; }
        }

        public DeleteAssignedSelectionListDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// HelpManager gets the first look at each window message. A message it reports as handled
        /// never reaches the base form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (HelpManager.WndProc(ref m, this))
                return;

            base.WndProc(ref m);
        }

        private void OnDeleteAssignedSelectionListDialog_Load(object sender, EventArgs e)
        {
            // The designer text of the label is used as a composite format string and is filled
            // with five arguments further down.
            string text = labelControl2.Text;
            string table1 = "";
            string table2 = "";
            string somethingMoreAssigned = "";
            string SelListDeleteMessagePart2 = BririZa.Properties.Resources.SelListDeleteMessagePart1; // only a field is connected

            if (AssignedFields.Count == 1)
            {
                table1 = string.Format(BririZa.Properties.Resources.SelListAssignedFields, AssignedFields[0].Table.DisplayName, AssignedFields[0].DisplayName);

            }

            // For example, with three assigned fields, table1 and table2 describe the first two,
            // the message part gets the count 3, and the "- ..." suffix is added. With one field,
            // table2 stays empty and the first message part is kept.
            if (AssignedFields.Count >= 2)
            {
                table1 = string.Format(BririZa.Properties.Resources.SelListAssignedFields, AssignedFields[0].Table.DisplayName, AssignedFields[0].DisplayName);
                table2 = string.Format(BririZa.Properties.Resources.SelListAssignedFields, AssignedFields[1].Table.DisplayName, AssignedFields[1].DisplayName);

                SelListDeleteMessagePart2 = string.Format(BririZa.Properties.Resources.SelListDeleteMessagePart2, AssignedFields.Count);
            }

            if (AssignedFields.Count > 2)
            {
                somethingMoreAssigned = "- ...";
            }

            labelControl2.Text = string.Format(text, SelectionListName, SelListDeleteMessagePart2, table1, table2, somethingMoreAssigned);

            // The dialog opens with the first option selected and no SelectedValue.
            optionRadioGroup.SelectedIndex = 0;
            SelectedValue = null;
            
            cbSelectionListsToRepleceWith.Properties.Items.AddRange(SelectionLists);
            // Preselects the list whose LogicalName is "AutoText". If there is none, Find returns
            // null and the combo shows no selection.
            SelectionListDictionary found = SelectionLists.Find(sl => sl.LogicalName.Equals("AutoText"));
            cbSelectionListsToRepleceWith.SelectedItem = found;

            if (ChangeButtonsCaption)
            {
                btnCancel.Text = BririZa.Properties.Resources.SelListDeleteStepOver;
                btnOk.Text = BririZa.Properties.Resources.SelListDeleteeApply;
            }
            btnCancel.Focus();
        }

        private void OnOptionRadioGroupSelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is disabled first and re-enabled only by the third option, so it is usable
            // only while that option is active.
            cbSelectionListsToRepleceWith.Enabled = false;

            if (optionRadioGroup.SelectedIndex == 0) // Nicht löschen, aber aus den Tabellen entfernen (Import von alter Tabelle erfolgreich)
            {
                SelectedValue = null;
                _deleteOption = DeleteOption.DontDelete;
            }

            if (optionRadioGroup.SelectedIndex == 1) // Löeschen und aus Tabellen entfernen
            {
                SelectedValue = "$Empty$";
                _deleteOption = DeleteOption.SetEmpty;
            }

            // This option takes SelectedValue from the combo's selected list.
            if (optionRadioGroup.SelectedIndex == 2) // Löeschen, ersetzen und aus Tabellen entfernen
            {
                cbSelectionListsToRepleceWith.Enabled = true;
                SelectionListDictionary selected = cbSelectionListsToRepleceWith.SelectedItem as SelectionListDictionary;
                // With no combo selection, SelectedValue keeps whatever it held before.
                if (selected != null)
                    SelectedValue = selected.LogicalName;
                _deleteOption = DeleteOption.SelSelectedList;
            }
        }

        private void OncbSelectionListsToRepleceWith_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo updates SelectedValue only under the replace option. A pick made under the
            // other options is taken up when the replace option is selected.
            if (optionRadioGroup.SelectedIndex == 2)
                SelectedValue = ((SelectionListDictionary)cbSelectionListsToRepleceWith.SelectedItem).LogicalName;
        }
    }
}
