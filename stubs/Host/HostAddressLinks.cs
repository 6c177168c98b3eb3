// Stand-in for the CRM's address link manager (IAddressLinkManager): links of the address bound last to the queried
// addresses (ADDRESSLINKS, ADR_REF1 -> ADR_REF2) and the link names (LINKLIST), as 014's AddressLink and
// AddressLinkName objects through XPO in the bound address's unit of work.
namespace GardatraHost
{
    using System.Linq;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using ValnoRo.Database;
    using ValnoRo.Database.Data;

    /// <summary>IAddressLinkManager: links the bound address with the queried ones.</summary>
    public class HostAddressLinks
    {
        private readonly HostQuery _query;
        private Address _address;

        public HostAddressLinks(HostQuery query)
        {
            _query = query;
        }

        /// <summary>Whether the links made are committed at once.</summary>
        public bool AutoCommit { get; set; }

        public void Bind(Address address) => _address = address;

        /// <summary>The link name of that text; a new one when there is none and it may be made.</summary>
        public AddressLinkName FindLinkName(string linkName, bool createIfNotExists)
        {
            string name = (linkName ?? "").Trim();
            var found = _address.Session.FindObject<AddressLinkName>(CriteriaOperator.Parse("Name = ?", name));
            return found != null || !createIfNotExists ? found : new AddressLinkName(_address.Session) { Name = name };
        }

        /// <summary>
        /// Links the bound address with each queried address but itself, as source (else as destination), under the link
        /// name with the note; a link of that name between the two already there is kept. Gives the number of links made.
        /// </summary>
        public int AddLinkToQuery(AddressLinkName linkName, bool isSourceAddress, string note)
        {
            var session = _address.Session;
            int made = 0;
            foreach (int id in _query.GetQueriedAddressIds().Where(id => id != _address.ID))
            {
                var other = session.GetObjectByKey<Address>(id);
                var (source, destination) = isSourceAddress ? (_address, other) : (other, _address);
                if (other == null || new XPCollection<AddressLink>(session).Any(l => l.SourceAddress == source && l.DestinationAddress == destination && l.LinkName == linkName))
                {
                    continue;
                }
                new AddressLink(session) { SourceAddress = source, DestinationAddress = destination, LinkName = linkName, Notes = note };
                made++;
            }
            if (AutoCommit && session is UnitOfWork unitOfWork)
            {
                unitOfWork.CommitChanges();
            }
            return made;
        }
    }
}
