/*
 * Drives two DevExpress dialogs inside the PlacetelAddinHost fixture: the support-logger wizard,
 * clicked through page by page, and the quick-print format choice, filled in and confirmed. Each
 * dialog is started by BeginInvoke on the main form, so the call that shows it does not hold up
 * the test. The test then polls with WaitFor until the dialog is visible and sets its private
 * controls, reached through Field, on the UI thread through Ui. Finally it waits for the dialog to
 * close before checking the result. Tests in the same xUnit collection run one after another, so
 * they do not share GardatraMain's container at the same time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Gardatra.CommonUI.Dialogs;
using Gardatra.CommonUI.Support;
using ValnoRo;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;
using ValnoRo.Logging.Classes;
using ValnoRo.Logging.Interfaces;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>Jobs of 006 and 017 whose result rests on how their DevExpress controls behave, run from the host stand-in.</summary>
    [Collection("GardatraMain container")]
    public class DevExpressWinJobTests : IClassFixture<PlacetelAddinHost>
    {
        /// <summary>
        /// xUnit creates the fixture once for this class and hands it to each test instance through
        /// the constructor.
        /// </summary>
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
            // The controller is committed with no processes, no extensions and no output file.
            // This way the wizard starts from a known state, and the asserts can only pass through
            // its own work.
            controller.SetActivatedProcesses(new string[0]);
            controller.SetActivatedExtensions(Extensions.None);
            controller.OutputLogFileName = null;
            controller.Commit();
            try
            {
                var ui = GardatraMain.Container.ResolveType<ISupportLoggerUI>();
                // BeginInvoke returns at once, so Ui does not wait for the wizard to be finished.
                _host.Ui(() => _host.MainForm.BeginInvoke(new Action(ui.ShowSupportLoggerUI)));
                SupportLoggerConfig dialog = null;
                // The assignment inside the condition keeps the found wizard in dialog for the
                // steps below.
                _host.WaitFor(() => (dialog = _host.OpenForms().OfType<SupportLoggerConfig>().FirstOrDefault()) != null && dialog.Visible, "support logger wizard");
                _host.Ui(() =>
                {
                    var wizard = PlacetelAddinHost.Field<WizardControl>(dialog, "VistaWizardControl");
                    // The limit of 10 steps ends the loop even if the completion page is never
                    // reached. On the output page the package path is typed in, on the extensions
                    // page the view option is checked, and every page is left with Next.
                    for (int step = 0; step < 10 && !(wizard.SelectedPage is CompletionWizardPage); step++)
                    {
                        if (wizard.SelectedPage.Name == "WizardPageOutput")
                            PlacetelAddinHost.Field<ButtonEdit>(dialog, "btnChooseFile").Text = package;
                        if (wizard.SelectedPage.Name == "WizardPageExtensions")
                            PlacetelAddinHost.Field<CheckEdit>(dialog, "checkView").Checked = true;
                        ClickNext(wizard);
                    }
                    // This last click presses Finish on the completion page.
                    ClickNext(wizard);
                });
                _host.WaitFor(() => !dialog.Visible, "support logger wizard closed");

                Assert.Equal(package, controller.OutputLogFileName);
                Assert.Equal(Extensions.CurrentView, controller.GetActivatedExtensions());
                // The wizard activates the "gardatra" process even though the test never selects
                // it.
                Assert.Equal(new[] { "gardatra" }, controller.GetActivatedProcesses().ToArray());
            }
            finally
            {
                // The controller is reset again so that the logging switched on by the wizard does
                // not outlast the test.
                controller.SetActivatedProcesses(new string[0]);
                controller.SetActivatedExtensions(Extensions.None);
                controller.Commit();
            }
        }

        [Fact]
        public void QuickPrintGivesTheFileOfAFormatInTheUsersGroupArea()
        {
            // A group sign made of "V" and eight upper-case hex digits is new on each run, so it
            // cannot clash with groups left from earlier runs.
            string group = "V" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            int groupId = Convert.ToInt32(_host.Scalar("INSERT INTO Groups (Sign, Name) VALUES (@g, @g); SELECT SCOPE_IDENTITY()", ("@g", group)));
            // The user's Id is read, and the row is inserted only when the select returns null.
            int anna = Convert.ToInt32(_host.Scalar("SELECT Id FROM Users WHERE Sign = 'ANNA'") ?? _host.Scalar("INSERT INTO Users (Sign, Name) VALUES ('ANNA', 'ANNA'); SELECT SCOPE_IDENTITY()"));
            // Assigning the user to the new group is what should make that group's area appear in
            // the dialog.
            _host.Scalar("INSERT INTO GroupAssigns (GroupRecId, UserRecId) VALUES (@g, @u)", ("@g", groupId), ("@u", anna));
            // The expected path comes from the format controller itself, and a file is written
            // there so the dialog has a format to offer.
            string file = GardatraMain.Container.ResolveType<IFormatManager>().GetFormatController(FormatManagerModes.NormalSourceAreas).GetFormatFileName(FormatType.List, group, "Umsatzliste");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "Liste");

            DlgChooseSingleFormat dialog = null;
            // ShowDialog blocks until the dialog closes, so it runs inside BeginInvoke. The dialog
            // is assigned first so that WaitFor can see it.
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() =>
            {
                dialog = new DlgChooseSingleFormat(DlgChooseFormatMode.QuickPrint, "Schnelldruck", "Format wählen");
                dialog.ShowDialog(_host.MainForm);
            })));
            _host.WaitFor(() => dialog != null && dialog.Visible, "quick print format choice");
            _host.Ui(() =>
            {
                // Areas are listed in square brackets, so the group is selected as "[" + group +
                // "]".
                PlacetelAddinHost.Field<ComboBoxEdit>(dialog, "cbArea").SelectedItem = "[" + group + "]";
                PlacetelAddinHost.Field<ComboBoxEdit>(dialog, "cbFormat").SelectedItem = "Umsatzliste";
                // The OK handler is invoked through reflection instead of by clicking the button.
                PlacetelAddinHost.Invoke(dialog, "OnButtonOK_Click", null, EventArgs.Empty);
            });
            _host.WaitFor(() => !dialog.Visible, "quick print format choice closed");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // The chosen format must resolve to the very file written above.
            Assert.Equal(file, dialog.FormatFileName);
        }
    }
}
