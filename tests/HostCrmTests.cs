using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardatra.APUtil;
using Gardatra.CommonUI.ConfigurationDialog;
using GardatraHost;
using ValnoRo;
using ValnoRo.ConfigurationDialog.Interfaces;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>The CRM parts (006, 010, 017) reached from the host stand-in as the native CRM reaches them: by ProgId, through the container, in the settings dialog.</summary>
    [Collection("GardatraMain container")]
    public class HostCrmTests : IClassFixture<PlacetelAddinHost>
    {
        private readonly PlacetelAddinHost _host;

        public HostCrmTests(PlacetelAddinHost host)
        {
            _host = host;
        }

        private static string Call(object target, string progId, string member, params string[] arguments) =>
            HostComClasses.Call(target, HostComClasses.Members(HostComClasses.Classes[progId]).Single(m => m.Name == member), arguments);

        [Fact]
        public void ProgIdCreatesTheBridgesAndCallsTheirComInterface()
        {
            var users = HostComClasses.CreateObject("Gardatra.UserManagementBridge");
            Assert.Equal("ANNA", Call(users, "Gardatra.UserManagementBridge", "GetCurrentUserShortname"));

            var formatter = HostComClasses.CreateObject("Gardatra.APUtil.GardatraDataFormatter");
            Assert.Equal("True", Call(formatter, "Gardatra.APUtil.GardatraDataFormatter", "IsValid", "AB-12", "$[EXT_FORMAT]$|4|[A-Z]+-\\d+"));
            Assert.Equal("False", Call(formatter, "Gardatra.APUtil.GardatraDataFormatter", "IsValid", "ab-12", "$[EXT_FORMAT]$|4|[A-Z]+-\\d+"));

            // The explicit ProgId wins over a class's default one, as in the registry.
            Assert.Equal("ImportTableHelper", HostComClasses.Classes["Gardatra.APUtil.XpoFilter"].Name);
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => HostComClasses.CreateObject("Gardatra.Unbekannt"));
        }

        [Fact]
        public void ModuleManagerHandsOutTheCrmClassesAndTheServiceManager()
        {
            Assert.Same(HostSetup.ModuleManager, APModules.ModuleManager);
            Assert.IsType<SystemInfoBridge>(APModules.GetModule(null, "Gardatra.APUtil.SystemInfoBridge"));

            int id = _host.AddAddress("Modul GmbH", "Mia", "Modul", PlacetelAddinHost.NewNumber());
            var manager = (Gardatra.APServiceManager12.IAPServiceManager)APModules.GetModule(null, APModules.ModTYPE.MOD_SMGR);
            var read = manager.FindService(Gardatra.APServiceManager12.APServiceCode.SVC0001_DATABASE).FindFunction(Gardatra.APServiceManager12.APFunctionCode.FUNC0002_DATABASE_READ_DIRECTLY);
            read.GetInputParameters().SetValue("TABLE", ",ADDRESSES");
            read.GetInputParameters().SetValue("ID", id);
            read.ExecuteFunction();
            Assert.Equal(id, _host.Views.View("ADDRESSES").CurrentId);
        }

        [Fact]
        public void SettingsDialogShowsThePartsPagesAndSavesTheDataDirectory()
        {
            Assert.IsType<DialogManager>(GardatraMain.Container.ResolveType<IDialogManager>());
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => GardatraMain.Container.ResolveType<IDialogManager>().ShowDialog(DialogType.SystemSettings, _host.MainForm))));
            DlgTemplate dialog = null;
            _host.WaitFor(() => (dialog = _host.OpenForms().OfType<DlgTemplate>().FirstOrDefault()) != null, "settings dialog");
            var tabs = PlacetelAddinHost.Field<DevExpress.XtraTab.XtraTabControl>(dialog, "TabWizardControl");
            Assert.Equal(new[] { "TabCaptionCommunication", "TabCaptionDataAndActivation", "TabCaptionSelectionLists", "TabCaptionView" },
                _host.Ui(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text).OrderBy(t => t).ToArray()));

            string folder = Path.Combine(Path.GetTempPath(), "host-crm-" + Guid.NewGuid().ToString("N"));
            _host.Ui(() =>
            {
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == "TabCaptionDataAndActivation");
                var data = AllControls(dialog).OfType<global::BririZa.Config.SystemSettings.UcSystemSettingsData>().Single();
                var edit = PlacetelAddinHost.Field<DevExpress.XtraEditors.ButtonEdit>(data, "tbbDataDir");
                Assert.Equal(HostSetup.ModuleManager.DataDirectory, edit.Text);
                edit.EditValue = folder;
                PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOK").PerformClick();
            });
            _host.WaitFor(() => !_host.OpenForms().OfType<DlgTemplate>().Any(), "settings dialog closed");

            Assert.Equal(folder, HostSetup.ModuleManager.DataDirectory);
            string saved = null;
            Assert.True(GardatraMain.Container.ResolveType<ISettings>().ReadValue(SettingsScope.Global, "System:Settings", "SystemDataPath", ref saved));
            Assert.Equal(folder, saved);
        }

        private static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }
}
