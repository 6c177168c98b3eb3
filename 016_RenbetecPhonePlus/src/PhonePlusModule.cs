/*
 * Registers an external module that adds one ribbon tab containing one group with a single
 * command. Running the command creates the shared logger on first use and builds a context holding
 * the current user's short name. It then checks the licence, and only if the check passes does it
 * open the configuration dialog for the current address database. The logger is a static on the
 * licence manager, so it is created once and reused on later runs.
 */
using ValnoRo;
using ValnoRo.Commands.Classes;
using ValnoRo.Commands.Extern.Classes;
using ValnoRo.Commands.Extern.Interfaces;
using ValnoRo.UserManagement;
using Renbetec.Common.Log4Net;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.PhonePlus.Licensing;
using Renbetec.PhonePlus.Model;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Renbetec.PhonePlus
{
    /// <summary>
    /// The add-in the host loads through MEF from its Module/Extension/Addins folder: one tab with
    /// the PhonePlus command.
    /// </summary>
    [Export(typeof(IExternalModule))]
    public class PhonePlusModule : IExternalModule
    {
        /// <summary>
        /// Built once in the constructor; the property has no setter.
        /// </summary>
        public List<RibbonTab> Tabs { get; }

        public string Name
        {
            get
            {
                return "PhonePlus";
            }
        }

        public PhonePlusModule()
        {
            var group = new RibbonGroup("PhonePlus");
            group.Commands.Add(new PhonePlusCommand());
            var tab = new RibbonTab("PhonePlus");
            tab.Groups.Add(group);
            Tabs = new List<RibbonTab> { tab };
        }
    }

    /// <summary>
    /// Opens the settings dialog for the current .adl, only after the licence check says yes.
    /// </summary>
    public class PhonePlusCommand : GardatraCommandBase
    {
        public override string Caption
        {
            get
            {
                return "PhonePlus";
            }
        }

        public override void Execute()
        {
            if (PhonePlusLicenseManager.Logger == null)
            {
                // Created before the licence check so that the check and the dialog both get a
                // logger.
                PhonePlusLicenseManager.Logger = Logger.CreateFromOptions(GetType().Assembly, "PHONEPLUS-Logger", PhonePlusLicenseManager.LoadLoggerOptions());
            }

            var context = new PhonePlusContext { UserShortname = GardatraMain.Container.ResolveType<IUserManagement>().CurrentUser.Shortname };
            // If the check fails, the command returns without opening a connection or a dialog.
            if (!PhonePlusLicenseManager.IsLicensed(context, true))
            {
                return;
            }

            string adlFile = GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase;
            // The connection string comes from AdlDecryptor applied to the current .adl path; the
            // user's short name is passed along with it.
            var adoAccess = new AdoAccess(new AdlDecryptor(adlFile).ConnectionString, context.UserShortname);
            // The using block disposes the dialog once the modal ShowDialog returns.
            using (var dialog = new ConfigurationDialog.ConfigurationDialog(PhonePlusLicenseManager.Logger, adoAccess, adlFile))
            {
                dialog.ShowDialog(GardatraMain.MainForm);
            }
        }
    }
}
