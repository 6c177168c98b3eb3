/*
 * Mutable holder for the logger, database access object, current Gardatra user and settings.
 * Unlike IApplicationContext, it also gives Logger a setter.
 */
namespace Renbetec.GardatraPlacetel.Model
{
    using Renbetec.GardatraBase.Functions.Access.Ado;
    using Renbetec.GardatraPlacetel.Model.Interfaces;
    using Renbetec.GardatraPlacetel.Model.Settings;
    using Renbetec.Common.Util;

    public class ApplicationContext : IApplicationContext
    {
        public ILogger Logger { get; set; }

        public AdoAccess AdoAccess { get; set; }

        public string GardatraUser { get; set; }

        public GardatraPlacetelSettings GardatraPlacetelSettings { get; set; }
    }
}
