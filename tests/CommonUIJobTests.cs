using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardatra.CommonUI.Dialogs;
using GardatraHost;
using ValnoRo;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.UserControlLib.Interfaces;
using ValnoRo.Utilities;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>017 CommonUI's and 015 APDatabase2's jobs, reached from the host stand-in as the CRM reaches them.</summary>
    [Collection("GardatraMain container")]
    public class CommonUIJobTests : IClassFixture<PlacetelAddinHost>
    {
        private readonly PlacetelAddinHost _host;

        public CommonUIJobTests(PlacetelAddinHost host)
        {
            _host = host;
        }

        /// <summary>Opens the dialog as the CRM does (modal, on the main form's thread), runs the steps on it once shown and returns it closed.</summary>
        private T Modal<T>(Func<T> create, Action<T> steps) where T : Form
        {
            T dialog = null;
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() =>
            {
                dialog = create();
                dialog.ShowDialog(_host.MainForm);
            })));
            _host.WaitFor(() => dialog != null && dialog.Visible, typeof(T).Name);
            _host.Ui(() => steps(dialog));
            _host.WaitFor(() => !dialog.Visible, typeof(T).Name + " closed");
            return dialog;
        }

        [Fact]
        public void UserControlManagerCreatesTheControlsAddedByPath()
        {
            var manager = GardatraMain.Container.ResolveType<IUserControlManager>();
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            manager.AddUserControl("job.schedule", UserControlFlags.ControlLoadByXml, AssemblyLocation.GardatraModule, "Gardatra.CommonUI.dll",
                "Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger", "Zeitplan");
            manager.AddUserControl("job.schedule.path", UserControlFlags.ControlLoadByXml, AssemblyLocation.AbsolutePath, System.IO.Path.Combine(folder, "Gardatra.CommonUI.dll"),
                "Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger", "Zeitplan (Pfad)");

            Assert.Equal("Zeitplan (Pfad)", manager.GetUserControlDisplayName("job.schedule.path"));
            Assert.Equal("job.schedule", manager.GetUserControlId(manager.GetUserControlIndex("job.schedule", false)));
            Assert.IsType<Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger>(_host.Ui(() => manager.CreateControl("job.schedule")));
            Assert.IsType<Gardatra.CommonUI.ScheduleTriggerControl.UcScheduleTrigger>(_host.Ui(() => manager.CreateControl("job.schedule.path")));
        }

        [Fact]
        public void SelectionDialogReturnsThePickedItem()
        {
            var dialog = Modal(() => new DlgSelection("Test", "Auswahl", "Bitte wählen", new List<object> { "Eins", "Zwei" }), d =>
            {
                PlacetelAddinHost.Field<DevExpress.XtraEditors.ListBoxControl>(d, "listBoxDataItems").SelectedIndex = 1;
                PlacetelAddinHost.Field<DevExpress.XtraEditors.SimpleButton>(d, "buttonOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("Zwei", dialog.SelectedItem);
        }
    }
}
