/*
 * Queries the addresses linked with a given address. SetCurrentAddress must be called before
 * Execute, or Execute returns false. Execute filters AddressLink rows on the address's own side,
 * plus the chosen link name if any, collects the addresses at the other ends, and passes them to
 * the query manager as an IN criteria string. The dialog only supplies the optional link name, and
 * it keeps no settings.
 */
using System.Drawing;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Queries.Interfaces;
using ValnoRo.Settings.Interfaces;

namespace BririZa.AdressLinks
{
    /// <summary>
    /// Queries the addresses linked with an address, optionally only through one link name.
    /// </summary>
    public class DlgQueryAdressLink : SimpleDialogBase, ISavedQueryDialog
    {
        private readonly ComboBoxEdit _linkName;
        private Address _address;
        private bool _isSource;

        public DlgQueryAdressLink() : base(GardatraMain.MessageBoxTitle, new Size(380, 80))
        {
            int top = 12;
            _linkName = AddRow("Link", new ComboBoxEdit(), ref top);
            // The empty first item means "any link name": when it is chosen, SelectedItem is a
            // string, so the pattern match at the criteria step fails and no link name filter is
            // added.
            _linkName.Properties.Items.Add("");
            _linkName.Properties.Items.AddRange(new XPCollection<AddressLinkName>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).OrderBy(n => n.Name).ToArray());
        }

        /// <summary>
        /// The address the query starts from, and whether it is the source of the links.
        /// </summary>
        public void SetCurrentAddress(Address address, bool isSource)
        {
            _address = address;
            _isSource = isSource;
        }

        public void LoadSettings(ISettingsNode settingsNode) { }

        public void SaveSettings(ISettingsNode settingsNode) { }

        public bool SupportsQueryModeDialog() => false;

        public string GetQueryDialogModule() => typeof(DlgQueryAdressLink).Assembly.GetName().Name;

        public string GetQueryDialogClass() => typeof(DlgQueryAdressLink).FullName;

        public bool DisplayDialog(QueryManagerExecutionMode queryExecutionMode)
        {
            return ShowDialog(GardatraMain.CurrentParent) == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Queries the addresses at the other end of the address's links: the criteria are an IN operator over their IDs.
        /// </summary>
        public bool Execute(IQueryManager queryManager, QueryMode queryMode)
        {
            if (_address == null) return false;
            // For a source address the links are matched on SourceAddress.ID and the
            // DestinationAddress ends are collected; otherwise the other way round.
            var own = _isSource ? "SourceAddress" : "DestinationAddress";
            CriteriaOperator criteria = new BinaryOperator(own + ".ID", _address.ID);
            if (_linkName.SelectedItem is AddressLinkName linkName)
                criteria = CriteriaOperator.And(criteria, new BinaryOperator("LinkName.ID", linkName.ID));
            var links = new XPCollection<AddressLink>(_address.Session, criteria);
            // Missing other ends are dropped, and Distinct keeps one ID when several links lead to
            // the same address.
            var ids = links.Select(l => (_isSource ? l.DestinationAddress : l.SourceAddress)?.ID).Where(id => id.HasValue).Select(id => id.Value).Distinct().ToList();
            if (ids.Count == 0) return false;
            // Any query result of zero or more counts as success.
            return queryManager.Query(new InOperator("ID", ids).ToString(), queryMode, null, null) >= 0;
        }
    }
}
