using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using ValnoRo;
using ValnoRo.Database;

namespace BririZa.Config.SystemSettings.Contacts
{
    /// <summary>
    /// Edits a contact type, or creates one when none is given; the name must be unique among the
    /// existing types.
    /// </summary>
    public class DlgEditContact : SimpleDialogBase
    {
        private readonly TextEdit _displayName;
        private readonly TextEdit _shortName;
        private readonly CheckEdit _enabled;
        private UnitOfWork _uow;
        private List<ContactType> _existing;

        public DlgEditContact(string caption) : base(caption, new Size(380, 130))
        {
            int top = 12;
            _displayName = AddRow("Name", new TextEdit(), ref top);
            _shortName = AddRow("Short name", new TextEdit(), ref top);
            _enabled = AddRow("", new CheckEdit { Text = "Active", Checked = true }, ref top);
        }

        public ContactType Contact { get; private set; }

        /// <summary>
        /// Must be called before OK, because OnOk reads the existing list. A null contact means a
        /// new one is made on OK.
        /// </summary>
        public void Init(UnitOfWork uow, List<ContactType> existing, ContactType contact)
        {
            _uow = uow;
            _existing = existing;
            Contact = contact;
            if (contact == null) return;
            _displayName.Text = contact.DisplayName;
            _shortName.Text = contact.ShortName;
            _enabled.Checked = contact.IsEnable;
        }

        protected override bool OnOk()
        {
            var name = _displayName.Text.Trim();
            // "c != Contact" leaves out the edited contact, so it may keep its own name. Other
            // names clash regardless of case.
            if (name.Length == 0 || _existing.Any(c => c != Contact && string.Equals(c.DisplayName, name, StringComparison.OrdinalIgnoreCase)))
            {
                XtraMessageBox.Show(this, name.Length == 0 ? BririZa.Properties.Resources.BitteGebenSieEinNamenAn : BririZa.Properties.Resources.DasNameIstBereitsVergeben, GardatraMain.MessageBoxTitle);
                _displayName.Focus();
                return false;
            }
            // The contact is created only after validation passes, in the caller's unit of work.
            // This dialog never commits.
            Contact = Contact ?? new ContactType(_uow);
            Contact.DisplayName = name;
            Contact.ShortName = _shortName.Text.Trim();
            Contact.IsEnable = _enabled.Checked;
            return true;
        }
    }
}
