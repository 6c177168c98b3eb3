using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using ValnoRo;
using ValnoRo.Database.Data;

namespace BririZa.ViewManDialogs
{
    /// <summary>
    /// Deletes the contacts of an address created up to (and including) a chosen day.
    /// </summary>
    public class APContactsDeleteTo : SimpleDialogBase
    {
        private readonly int _addressId;
        private readonly DateEdit _date;

        public APContactsDeleteTo(int addressId) : base("Contacts", new Size(340, 80))
        {
            _addressId = addressId;
            int top = 12;
            _date = AddRow("Delete up to", new DateEdit { DateTime = DateTime.Today }, ref top);
        }

        protected override bool OnOk()
        {
            var uow = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            var contacts = new XPCollection<Contact>(uow,
                CriteriaOperator.Parse("SUPERID = ? AND DATECREATE < ?", _addressId, _date.DateTime.Date.AddDays(1))).ToList();
            if (XtraMessageBox.Show(this, contacts.Count.ToString(), GardatraMain.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return false;
            uow.Delete(contacts);
            uow.CommitChanges();
            return true;
        }
    }
}
