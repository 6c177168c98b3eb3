/*
 * Shows a table's document fields in a list at a given screen point and maps the chosen row back
 * to its logical name. The list rows and _docFields share their order, so a row index is also an
 * index into the list the caller passed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValnoRo.Database.Schema;

namespace Gardatra.APUtil.Dialogs
{
    /// <summary>
    /// Lets the user pick one of a table's document fields, shown by display name at the given
    /// screen position. SelectedDocField is the logical name picked.
    /// </summary>
    public class DlgDocumentFieldSelect : XtraForm
    {
        private readonly ListBoxControl listFields = new ListBoxControl();
        private readonly List<string> _docFields;

        public DlgDocumentFieldSelect(TableInfo table, List<string> docFields, Point position)
        {
            _docFields = docFields;

            Text = table.DisplayName;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // Manual start is needed for Location to take effect.
            StartPosition = FormStartPosition.Manual;
            Location = position;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 200);

            listFields.Dock = DockStyle.Fill;
            foreach (string logicalName in docFields)
            {
                // A logical name with no match in the table, or a match with an empty display
                // name, shows as itself: "Street" with no such field stays "Street".
                var field = table.FieldCollection.FirstOrDefault(f => f.LogicalName == logicalName);
                listFields.Items.Add(string.IsNullOrEmpty(field?.DisplayName) ? logicalName : field.DisplayName);
            }
            listFields.SelectedIndex = 0;
            // Double-click confirms like OK, using the current row.
            listFields.DoubleClick += (s, e) => DialogResult = DialogResult.OK;

            var buttonOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 90 };
            var buttonCancel = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 90 };
            var panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(6) };
            panelButtons.Controls.Add(buttonOk);
            panelButtons.Controls.Add(buttonCancel);

            Controls.Add(listFields);
            Controls.Add(panelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// No selection (index -1) gives the empty string.
        /// </summary>
        public string SelectedDocField => listFields.SelectedIndex < 0 ? string.Empty : _docFields[listFields.SelectedIndex];
    }
}
