/*
 * These are the choices that ConfigurationManager.SetStichwortField writes into the settings.
 */
namespace Renbetec.PhonePlus.ConfigurationModel
{
    public enum StichwortOptions
    {
        Kein,
        Einfach,
        Chronologisch
    }
}
