/*
 * Opens the system settings dialog through the container's IDialogManager, as the CRM does, and
 * checks which tab pages the parts add. It then changes the data directory on the data page. The
 * test checks that OK stores the new directory both in the module manager and in the global
 * settings. The dialog is started by BeginInvoke and found by polling the open forms, and all
 * access to its controls runs on the UI thread through Ui.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardatra.CommonUI.ConfigurationDialog;
using GardatraHost;
using ValnoRo;
using ValnoRo.ConfigurationDialog.Interfaces;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>The CRM parts (006, 010, 017) reached from the host stand-in as the native CRM reaches them: through the container, in the settings dialog.</summary>
    [Collection("GardatraMain container")]
    public class HostCrmTests : IClassFixture<PlacetelAddinHost>
    {
        private readonly PlacetelAddinHost _host;

        public HostCrmTests(PlacetelAddinHost host)
        {
            _host = host;
        }

        [Fact]
        public void SettingsDialogShowsThePartsPagesAndSavesTheDataDirectory()
        {
            // The container must resolve IDialogManager to the CommonUI DialogManager, or the
            // dialog found below would come from elsewhere.
            Assert.IsType<DialogManager>(GardatraMain.Container.ResolveType<IDialogManager>());
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => GardatraMain.Container.ResolveType<IDialogManager>().ShowDialog(DialogType.SystemSettings, _host.MainForm))));
            DlgTemplate dialog = null;
            _host.WaitFor(() => (dialog = _host.OpenForms().OfType<DlgTemplate>().FirstOrDefault()) != null, "settings dialog");
            var tabs = PlacetelAddinHost.Field<DevExpress.XtraTab.XtraTabControl>(dialog, "TabWizardControl");
            // The captions are compared in sorted order, so the order in which the parts add their
            // pages does not matter. The captions are the resource keys themselves.
            Assert.Equal(new[] { "TabCaptionCommunication", "TabCaptionDataAndActivation", "TabCaptionSelectionLists", "TabCaptionView" },
                _host.Ui(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text).OrderBy(t => t).ToArray()));

            // A new folder name on each run keeps a value saved by an earlier run from passing the
            // check.
            string folder = Path.Combine(Path.GetTempPath(), "host-crm-" + Guid.NewGuid().ToString("N"));
            _host.Ui(() =>
            {
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == "TabCaptionDataAndActivation");
                // The data page control is searched for through the whole control tree, since it
                // sits nested below the tab page.
                var data = AllControls(dialog).OfType<global::BririZa.Config.SystemSettings.UcSystemSettingsData>().Single();
                var edit = PlacetelAddinHost.Field<DevExpress.XtraEditors.ButtonEdit>(data, "tbbDataDir");
                // Before the change, the edit must show the module manager's current data
                // directory.
                Assert.Equal(HostSetup.ModuleManager.DataDirectory, edit.Text);
                edit.EditValue = folder;
                PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOK").PerformClick();
            });
            _host.WaitFor(() => !_host.OpenForms().OfType<DlgTemplate>().Any(), "settings dialog closed");

            Assert.Equal(folder, HostSetup.ModuleManager.DataDirectory);
            string saved = null;
            // ReadValue returns whether the key was found and fills saved through the ref
            // argument.
            Assert.True(GardatraMain.Container.ResolveType<ISettings>().ReadValue(SettingsScope.Global, "System:Settings", "SystemDataPath", ref saved));
            Assert.Equal(folder, saved);
        }

        /// <summary>
        /// Walks the tree depth first, listing each control before its children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }
}
