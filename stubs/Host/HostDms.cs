// Stand-in for the native CRM's document management as the parts call it (IDmsController): a DMS is active only
// with an active provider, and the host loads none (IDmsProviderController), so no document goes to a DMS.
namespace GardatraHost
{
    using ValnoRo;
    using ValnoRo.DocumentManagement.Interfaces;

    /// <summary>IDmsController: active as the host's document management provider is.</summary>
    public class HostDms
    {
        public bool IsDmsActive => GardatraMain.Container.ResolveType<IDmsProviderController>().IsDmsActive;

        /// <summary>Whether a document of the type goes to the DMS (the serial letter's contacts: else one per queried address).</summary>
        public bool DmsActive(string docType, out string fileName)
        {
            fileName = null;
            return IsDmsActive;
        }
    }
}
