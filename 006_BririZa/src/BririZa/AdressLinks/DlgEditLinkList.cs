/*
 * Edits address link names in a unit of work of its own, so every add, rename and delete waits
 * until OK commits them together. Picking a list entry copies its name into the text box, which
 * the buttons then read, and each change refills the list sorted by name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using ValnoRo;
using ValnoRo.Database;

namespace BririZa.AdressLinks
{
    /// <summary>
    /// Edits the list of address link names: add, rename, and delete names no link uses.
    /// </summary>
    public class DlgEditLinkList : SimpleDialogBase
    {
        /// <summary>
        /// Built on the data layer of the default unit of work, so edits stay apart from that unit
        /// of work until OnOk commits them.
        /// </summary>
        private readonly UnitOfWork _uow;
        private readonly XPCollection<AddressLinkName> _names;
        private readonly ListBoxControl _list;
        private readonly TextEdit _name;

        public DlgEditLinkList() : base(ValnoRo.GardatraMain.MessageBoxTitle, new Size(420, 320))
        {
            _uow = new UnitOfWork(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.DataLayer);
            _names = new XPCollection<AddressLinkName>(_uow);
            _list = new ListBoxControl { Dock = DockStyle.Fill };
            _name = new TextEdit { Dock = DockStyle.Top };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 100, FlowDirection = FlowDirection.TopDown };
            var add = new SimpleButton { Text = "+" };
            var rename = new SimpleButton { Text = "Rename" };
            var delete = new SimpleButton { Text = "-" };
            buttons.Controls.AddRange(new Control[] { add, rename, delete });
            ContentPanel.Controls.Add(_list);
            ContentPanel.Controls.Add(_name);
            ContentPanel.Controls.Add(buttons);
            add.Click += (s, e) => AddName();
            rename.Click += (s, e) => RenameName();
            delete.Click += (s, e) => DeleteName();
            // Putting the picked name into the text box lets Rename start from it.
            _list.SelectedIndexChanged += (s, e) => _name.Text = (_list.SelectedItem as AddressLinkName)?.Name;
            FillList();
        }

        private void FillList()
        {
            _list.Items.Clear();
            foreach (var name in _names.OrderBy(n => n.Name))
                _list.Items.Add(name);
        }

        /// <summary>
        /// Empty text is never free, and the comparison ignores case, so renaming "Home" to "home"
        /// is refused like any name already in the list.
        /// </summary>
        private bool NameIsFree(string name) =>
            name.Length > 0 && !_names.Any(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));

        private void AddName()
        {
            var name = _name.Text.Trim();
            if (!NameIsFree(name)) return;
            _names.Add(new AddressLinkName(_uow) { Name = name });
            FillList();
        }

        private void RenameName()
        {
            var name = _name.Text.Trim();
            // Renaming needs both a picked entry and a free new name; otherwise nothing happens.
            if (!(_list.SelectedItem is AddressLinkName selected) || !NameIsFree(name)) return;
            selected.Name = name;
            FillList();
        }

        private void DeleteName()
        {
            if (!(_list.SelectedItem is AddressLinkName selected)) return;
            // A name still used by any address link is kept, and the message shows only that name.
            if (selected.AdressLinks.Count > 0)
            {
                XtraMessageBox.Show(this, selected.Name, GardatraMain.MessageBoxTitle);
                return;
            }
            _uow.Delete(selected);
            FillList();
        }

        protected override bool OnOk()
        {
            // Commits all pending adds, renames and deletes of this dialog together.
            _uow.CommitChanges();
            return true;
        }
    }
}
