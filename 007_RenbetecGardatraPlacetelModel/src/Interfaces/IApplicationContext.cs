/*
 * Contract for the shared application context. Logger is read-only through this interface, while
 * the database access, user name and settings can be replaced.
 */
namespace Renbetec.GardatraPlacetel.Model.Interfaces
{
    using Renbetec.GardatraBase.Functions.Access.Ado;
    using Renbetec.GardatraPlacetel.Model.Settings;
    using Renbetec.Common.Util;

    public interface IApplicationContext
    {
        ILogger Logger { get; }

        AdoAccess AdoAccess { get; set; }

        string GardatraUser { get; set; }

        GardatraPlacetelSettings GardatraPlacetelSettings { get; set; }
    }
}
