/*
 * Contract for adding members to a DevExpress XPO class dictionary using an open SqlConnection.
 * AddAssociationCollection takes the element type as its generic argument and either targets a
 * given XPClassInfo or omits it.
 */
namespace ValnoRo.Database.Interfaces
{
    using DevExpress.Xpo.Metadata;
    using System.Data.SqlClient;

    public interface IAddressManager
    {
        void CreateMembers(XPDictionary dictionary, SqlConnection connectionSql);
        void AddAssociationCollection<typeOfClass>(string propertyName, string associationName);
        void AddAssociationCollection<typeOfClass>(XPClassInfo address, string propertyName, string associationName);
    }
}
