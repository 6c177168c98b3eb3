using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using ValnoRo;
using ValnoRo.Database.Data;

namespace BririZa.ViewManDialogs
{
    /// <summary>
    /// Assigns the contacts of an address to a user and a user group (CREATEDBY/USERGROUP).
    /// </summary>
    public class APContactsAssing : SimpleDialogBase
    {
        private readonly int _addressId;
        private readonly TextEdit _userName;
        private readonly TextEdit _groupName;
        private readonly CheckEdit _onlyOwn;

        public APContactsAssing(int addressId) : base("Contacts", new Size(380, 130))
        {
            _addressId = addressId;
            int top = 12;
            _userName = AddRow("User", new TextEdit(), ref top);
            _groupName = AddRow("User group", new TextEdit(), ref top);
            _onlyOwn = AddRow("", new CheckEdit { Text = "Only my contacts" }, ref top);
        }

        public string UserName { get => _userName.Text; set => _userName.Text = value; }
        public string GroupName { get => _groupName.Text; set => _groupName.Text = value; }
        public string CurrentUserShortName { get; set; }

        protected override bool OnOk()
        {
            var uow = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            var criteria = _onlyOwn.Checked
                ? CriteriaOperator.Parse("SUPERID = ? AND CREATEDBY = ?", _addressId, CurrentUserShortName)
                : CriteriaOperator.Parse("SUPERID = ?", _addressId);
            foreach (Contact contact in new XPCollection<Contact>(uow, criteria))
            {
                contact.SetMemberValue("CREATEDBY", UserName);
                contact.SetMemberValue("USERGROUP", GroupName);
                contact.Save();
            }
            uow.CommitChanges();
            return true;
        }
    }
}
