using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Gardatra.CommonUI.Support;
using ValnoRo;
using ValnoRo.Logging.Classes;
using ValnoRo.Logging.Interfaces;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>Jobs of 006 and 017 whose result rests on how their DevExpress controls behave, run from the host stand-in.</summary>
    [Collection("GardatraMain container")]
    public class DevExpressWinJobTests : IClassFixture<PlacetelAddinHost>
    {
        private readonly PlacetelAddinHost _host;

        public DevExpressWinJobTests(PlacetelAddinHost host)
        {
            _host = host;
        }

        /// <summary>Clicks the wizard's Next (Finish on its last page) as a user does.</summary>
        private static void ClickNext(WizardControl wizard) =>
            wizard.Controls.Cast<Control>().Where(c => !(c is BaseWizardPage)).SelectMany(c => c.Controls.OfType<Button>())
                .Single(b => b.Text != wizard.PreviousText && b.Text != wizard.CancelText).PerformClick();

        [Fact]
        public void SupportLoggingIsSetUpOnEveryPageOfItsWizard()
        {
            var controller = GardatraMain.Container.ResolveType<ISupportLoggerController>();
            string package = Path.Combine(Path.GetTempPath(), "support-" + Guid.NewGuid().ToString("N") + ".zip");
            controller.SetActivatedProcesses(new string[0]);
            controller.SetActivatedExtensions(Extensions.None);
            controller.OutputLogFileName = null;
            controller.Commit();
            try
            {
                var ui = GardatraMain.Container.ResolveType<ISupportLoggerUI>();
                _host.Ui(() => _host.MainForm.BeginInvoke(new Action(ui.ShowSupportLoggerUI)));
                SupportLoggerConfig dialog = null;
                _host.WaitFor(() => (dialog = Application.OpenForms.OfType<SupportLoggerConfig>().FirstOrDefault()) != null && dialog.Visible, "support logger wizard");
                _host.Ui(() =>
                {
                    var wizard = PlacetelAddinHost.Field<WizardControl>(dialog, "VistaWizardControl");
                    for (int step = 0; step < 10 && !(wizard.SelectedPage is CompletionWizardPage); step++)
                    {
                        if (wizard.SelectedPage.Name == "WizardPageOutput")
                            PlacetelAddinHost.Field<ButtonEdit>(dialog, "btnChooseFile").Text = package;
                        if (wizard.SelectedPage.Name == "WizardPageExtensions")
                            PlacetelAddinHost.Field<CheckEdit>(dialog, "checkView").Checked = true;
                        ClickNext(wizard);
                    }
                    ClickNext(wizard);
                });
                _host.WaitFor(() => !dialog.Visible, "support logger wizard closed");

                Assert.Equal(package, controller.OutputLogFileName);
                Assert.Equal(Extensions.CurrentView, controller.GetActivatedExtensions());
                Assert.Equal(new[] { "gardatra" }, controller.GetActivatedProcesses().ToArray());
            }
            finally
            {
                controller.SetActivatedProcesses(new string[0]);
                controller.SetActivatedExtensions(Extensions.None);
                controller.Commit();
            }
        }
    }
}
