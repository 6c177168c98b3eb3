/*
 * Registers itself with MEF as the CRM's external module and builds one "Placetel" ribbon tab of
 * five commands that all call into a single shared PlacetelViewCommands. That shared instance, its
 * ApplicationContext and a started NotificationClient are created lazily by the static Commands
 * getter. DialHandler.Dial also goes through that getter, so whichever comes first, ribbon
 * construction or a dial, does the setup.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using Renbetec.Common.Log4Net;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.GardatraPlacetel.Model;
using Renbetec.GardatraPlacetel.Views;
using ValnoRo;
using ValnoRo.Commands.Extern.Classes;
using ValnoRo.Commands.Extern.Interfaces;
using ValnoRo.UserManagement;

namespace Renbetec.GardatraPlacetel.Addins
{
    /// <summary>
    /// The Placetel add-in as the CRM loads it: one ribbon tab with the Placetel commands. The
    /// context is made once from the host (its logger, the current .adl, the CRM user), and the
    /// notification client is started with it.
    /// </summary>
    [Export(typeof(IExternalModule))]
    public class PlacetelAddin : IExternalModule
    {
        /// <summary>
        /// Static, so every PlacetelAddin instance and DialHandler share one command set and one
        /// notification client; both are assigned only inside the Commands getter.
        /// </summary>
        private static PlacetelViewCommands _commands;
        private static NotificationClient _notificationClient;

        public List<RibbonTab> Tabs { get; }

        public string Name => "Placetel";

        public PlacetelAddin()
        {
            // Reading Commands here runs the setup during construction, so user management and the
            // current address database must already be available at that point.
            var commands = Commands;
            var group = new RibbonGroup("Placetel");
            group.Commands.Add(new PlacetelCommand("Anrufen", "Eine Nummer über Placetel anrufen", commands.ShowCallDialog));
            group.Commands.Add(new PlacetelCommand("Anrufliste", "Die Anrufliste anzeigen", commands.ShowCallListDialog));
            // The returned task is discarded: the ribbon command returns at once, and the upload's
            // outcome is not awaited here.
            group.Commands.Add(new PlacetelCommand("Telefonbuch hochladen", "Das Telefonbuch zu Placetel hochladen", () => { _ = commands.UploadPhonebookAsync(); }));
            group.Commands.Add(new PlacetelCommand("Anrufhistorie synchronisieren", "Die Anrufhistorie mit den Kontakten abgleichen", () => { _ = commands.SyncCallHistory(); }));
            group.Commands.Add(new PlacetelCommand("Einstellungen", "Die Placetel-Einstellungen bearbeiten", commands.ShowOptionDialog));
            var tab = new RibbonTab("Placetel");
            tab.Groups.Add(group);
            Tabs = new List<RibbonTab> { tab };
        }

        /// <summary>The add-in's commands; the first use makes the context and starts the notification client.</summary>
        internal static PlacetelViewCommands Commands
        {
            get
            {
                if (_commands == null)
                {
                    var context = CreateApplicationContext();
                    _commands = new PlacetelViewCommands(context);
                    _notificationClient = new NotificationClient(context);
                    // Started only after the command set exists, with the same context object.
                    _notificationClient.Start();
                }
                return _commands;
            }
        }

        private static ApplicationContext CreateApplicationContext()
        {
            var assembly = typeof(PlacetelAddin).Assembly;
            // Logs go to a _logs folder beside the add-in's own assembly.
            var logger = Logger.CreateFromOptions(assembly, "PLACETELPLUS_Addin-Logger", new LoggerOptions
            {
                LogPath = Path.Combine(Path.GetDirectoryName(assembly.Location), "_logs")
            });
            // The user's short name serves both as the ADO user and as GardatraUser.
            var user = GardatraMain.Container.ResolveType<IUserManagement>().CurrentUser.Shortname;
            var adlDecryptor = new AdlDecryptor(GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase);
            return new ApplicationContext
            {
                Logger = logger,
                AdoAccess = new AdoAccess(adlDecryptor.ConnectionString, user),
                GardatraUser = user
            };
        }
    }
}
