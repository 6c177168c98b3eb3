/*
 * Dialog for a selection list name that already exists. The user can replace the existing list,
 * enter another name, or cancel. Callers use the custom Show overload, which puts the existing
 * name into the read-only text and blocks in ShowDialog. Afterwards, DlgResult tells which button
 * closed the dialog, and for NewName the property NewSelectionListName holds the entered name.
 */
using System;
using System.Windows.Forms;
using Gardatra.APUtil;
using ValnoRo.SelectionListManager.BusinessObjects;
using DevExpress.XtraEditors;
using BririZa.Properties;

namespace BririZa.SelectionListManager.Forms
{
    public partial class ExistedSelectionListDialog : XtraForm
    {
        public enum ExistSelectionListFormResult
        {
            Cancel,
            NewName,
            Replace,
        }

        public ExistSelectionListFormResult DlgResult { get; set; }

        public string NewSelectionListName { get; set; }

        public ExistedSelectionListDialog()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            if (HelpManager.WndProc(ref m, this))
                return;

            base.WndProc(ref m);
        }

        private void replaceButton_Click(object sender, EventArgs e)
        {
            DlgResult = ExistSelectionListFormResult.Replace;
            Close();
        }

        private void assignNewNameButton_Click(object sender, EventArgs e)
        {
            DlgResult = ExistSelectionListFormResult.NewName;
            NewSelectionListName = "";
            var selListType = SelectionListType.UserList;
            var newName = InputDialogBox.Show(Resources.SelListManS2, Resources.SelListManS3, Resources.SelListManS1, "CHANGE_SELECTION_LIST_NAME", ref selListType, false);
            // Input equal to the SelListManS3 text passed in, or blank input, is rejected with a
            // warning. The dialog then stays open, with DlgResult already set to NewName and
            // NewSelectionListName empty.
            if (newName == Resources.SelListManS3 || string.IsNullOrWhiteSpace(newName))
            {
                XtraMessageBox.Show(Resources.SelListManS5, Resources.SymManWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            NewSelectionListName = newName;
            Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DlgResult = ExistSelectionListFormResult.Cancel;
            Close();
        }

        public void Show(IWin32Window parent, string existedSelectionListName)
        {
            // Every "{REPLACE}" token is replaced by the existing name. Because the token is gone
            // afterwards, the substitution takes effect only once per instance.
            var temp = textEdit1.Text;
            temp = temp.Replace("{REPLACE}", existedSelectionListName);
            textEdit1.Text = temp;
            ShowDialog(parent);
        }
    }
}
