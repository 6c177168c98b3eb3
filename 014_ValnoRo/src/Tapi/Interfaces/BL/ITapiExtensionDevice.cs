/*
 * Gives access to an extension device through one read-only property.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    public interface ITapiExtensionDevice
    {
        IGardatraTapiExtensionDevice ExtensionDevice {get;}
    }
}
