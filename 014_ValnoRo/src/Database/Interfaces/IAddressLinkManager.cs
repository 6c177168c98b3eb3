/*
 * Bind accepts an Address, an AddressView, an address id or no argument. FindLink and FindLinkName
 * take a link name either as text or as an AddressLinkName, and their createIfNotExists flag
 * chooses between plain lookup and lookup-or-create.
 */
namespace ValnoRo.Database.Interfaces
{
    using System.Collections.Generic;
    using ValnoRo.Database.Data;

    public interface IAddressLinkManager
    {
        void Bind(Address address);
        void Bind(AddressView address);
        void Bind(int addressId);
        void Bind();
        bool AutoCommit { get; set; }
        IEnumerable<AddressLink> GetLinksFromAddress();
        int AddLinkToQuery(AddressLinkName linkName, bool isSourceAddress, string note);
        AddressLink FindLink(string linkName, Address destAddress, bool createIfNotExists);
        AddressLink FindLink(AddressLinkName linkName, Address destAddress, bool createIfNotExists);
        AddressLink FindLink(string linkName, Address sourceAddress, Address destAddress, bool createIfNotExists);
        AddressLink FindLink(AddressLinkName linkName, Address sourceAddress, Address destAddress, bool createIfNotExists);
        AddressLinkName FindLinkName(string linkName, bool createIfNotExists);
        /// <summary>
        /// Looks up a link name by its Guid key; this overload has no create option.
        /// </summary>
        AddressLinkName FindLinkName(System.Guid linkNameId);
    }
}
