/*
 * Binds duplicate search to a field container; supports cancelling, unbinding and reloading
 * configuration.
 */
using ValnoRo.UserControlLib.Interfaces;

namespace ValnoRo.Duplicates.Interfaces
{
    public interface IDuplicatesViewController
    {
        IFieldContainer CurrentActiveFieldContainer { get; set; }

        void CancelSearch();

        void Init();

        void UnBind();

        void ReloadConfiguration();
    }
}
