using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using ValnoRo.SelectionListManager.BusinessObjects;

namespace BririZa.SelectionListManager
{
    /// <summary>
    /// Asks for a name and, where shown, the type of a new selection list.
    /// </summary>
    public class InputDialogBox : SimpleDialogBase
    {
        private readonly TextEdit _input;
        private readonly ComboBoxEdit _listType;

        private InputDialogBox(string prompt, string defaultValue, string title, string name, SelectionListType listType, bool showListType)
            : base(title, new Size(400, showListType ? 110 : 80))
        {
            Name = name;
            int top = 12;
            _input = AddRow(prompt, new TextEdit { Text = defaultValue }, ref top);
            _listType = new ComboBoxEdit();
            _listType.Properties.Items.AddRange(new object[] { SelectionListType.UserList, SelectionListType.DependencyUserList });
            _listType.SelectedItem = listType;
            if (showListType)
                AddRow("", _listType, ref top);
        }

        /// <summary>
        /// The entered text, or "" when cancelled; the list type is updated on OK.
        /// </summary>
        public static string Show(string prompt, string defaultValue, string title, string name, ref SelectionListType listType, bool showListType)
        {
            using (var dialog = new InputDialogBox(prompt, defaultValue, title, name, listType, showListType))
            {
                if (dialog.ShowDialog(ValnoRo.GardatraMain.CurrentParent) != System.Windows.Forms.DialogResult.OK)
                    return "";
                if (showListType && dialog._listType.SelectedItem is SelectionListType selected)
                    listType = selected;
                return dialog._input.Text;
            }
        }
    }
}
