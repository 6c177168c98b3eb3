/*
 * Init takes a display string and an address id; the other members are read-only getters.
 */
namespace ValnoRo.Database.Interfaces
{
    public interface IAddressPropertyDescriptor
    {
        void Init(string adressDisplayString, int currentAddressId);

        string Groups { get; }
        bool IsPrivate { get;}
        string NewOwner { get; }
        bool ChangeOnQuery { get; }
    }
}
