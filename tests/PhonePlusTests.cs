/*
 * Tests the phone-number formatting settings dialog, the formatting function its preview shows,
 * and the licence check. PhonePlusDatabase is an xUnit class fixture built once for
 * PhonePlusTests. It either reuses the server whose port is in GARDATRA_SQL_PORT or launches a
 * local server process on a free port with a new database file, and every database test in the
 * class shares its connection string. Dialog tests reach the dialog's private controls by field
 * name through reflection, set them as a user would, and read the preview labels or the settings
 * saved on OK. A timer reads and closes modal message boxes so that a test never waits on a user.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renbetec.Common.Util;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.PhonePlus.ConfigurationDialog;
using Renbetec.PhonePlus.ConfigurationModel;
using Renbetec.PhonePlus.Licensing;
using Renbetec.PhonePlus.Model;
using Renbetec.PhonePlus.Reorg;
using Xunit;

namespace Gardatra.Tests.PhonePlus
{
    /// <summary>
    /// The CRM database for the PhonePlus tests: the SQL Server stand-in on GARDATRA_SQL_PORT, or one
    /// started here on a free port with a fresh database.
    /// </summary>
    public sealed class PhonePlusDatabase : IDisposable
    {
        /// <summary>
        /// Null when GARDATRA_SQL_PORT is set, since nothing is launched then; Dispose checks for
        /// that.
        /// </summary>
        private readonly Process _process;

        public PhonePlusDatabase()
        {
            string port = Environment.GetEnvironmentVariable("GARDATRA_SQL_PORT");
            if (string.IsNullOrEmpty(port))
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the output directory to the first ancestor holding
                // database/schema.sql; if no ancestor has it, the path runs out and the loop ends
                // in an exception.
                while (!File.Exists(Path.Combine(root, "database", "schema.sql")))
                {
                    // TrimEnd is needed because GetDirectoryName of a path with a trailing
                    // separator gives that same directory back: "/a/b/" becomes "/a/b", whose
                    // parent is "/a".
                    root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                }
                // Port 0 lets the operating system choose a free port; the listener is stopped at
                // once so the launched server can bind that port.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                listener.Stop();
                // A GUID in "N" form (32 hex digits) gives each fixture its own database file,
                // built from the schema script alone.
                string dbFile = Path.Combine(Path.GetTempPath(), "phoneplus-" + Guid.NewGuid().ToString("N") + ".db");
                string exe = Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net48", "SqlServerStandIn.exe");
                // Runs the server through mono with the port, database file and schema script as
                // arguments; UseShellExecute must be false for standard output to be redirected.
                _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{dbFile}\" \"{Path.Combine(root, "database", "schema.sql")}\"") { UseShellExecute = false, RedirectStandardOutput = true });
                // The first line tells that it listens; the rest is drained so its output never blocks it.
                _process.StandardOutput.ReadLine();
                _process.StandardOutput.ReadToEndAsync();
            }
            ConnectionString = $"Data Source=127.0.0.1,{port};Initial Catalog=GARDATRA;User ID=gardatra;Password=gardatra;Encrypt=False";
        }

        public string ConnectionString { get; }

        public void Dispose()
        {
            // Only a process started here is killed; a server reached through GARDATRA_SQL_PORT is
            // left running.
            if (_process != null && !_process.HasExited)
            {
                _process.Kill();
            }
        }
    }

    /// <summary>
    /// Discards every log message, so the dialog can be built without a log target.
    /// </summary>
    internal class SilentLogger : ILogger
    {
        public void Debug(string message) { }
        public void Info(string message) { }
        public void Warn(string message) { }
        public void Error(string message) { }
        public void Error(Exception exception, string message) { }
    }

    /// <summary>
    /// IClassFixture makes xUnit create one PhonePlusDatabase before the first test of this class
    /// and dispose it after the last, so rows a test inserts stay visible to the later tests.
    /// </summary>
    public class PhonePlusTests : IClassFixture<PhonePlusDatabase>
    {
        private readonly PhonePlusDatabase _database;

        public PhonePlusTests(PhonePlusDatabase database)
        {
            _database = database;
        }

        /// <summary>
        /// GetField returns null for a wrong name, which then fails with NullReferenceException; a
        /// wrong T fails the cast with InvalidCastException.
        /// </summary>
        private static T Control<T>(ConfigurationDialog dialog, string name)
        {
            return (T)typeof(ConfigurationDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        /// <summary>
        /// Show raises the form's load handling and DoEvents processes the window messages it
        /// queued, so the controls are filled before the test reads them.
        /// </summary>
        private static ConfigurationDialog ShowDialog(AdoAccess adoAccess, string adlFile)
        {
            var dialog = new ConfigurationDialog(new SilentLogger(), adoAccess, adlFile);
            dialog.Show();
            Application.DoEvents();
            return dialog;
        }

        /// <summary>
        /// Message boxes are modal: a timer reads the caption of the one the action opens and closes it.
        /// </summary>
        private static string CaptionOfMessageBoxShownBy(Action action)
        {
            string caption = null;
            // A Windows Forms timer ticks on the UI thread; a modal box runs its own message loop,
            // so the ticks still arrive while the action is blocked inside it.
            using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // Any open form other than the dialog counts as the box; with none open the
                    // tick does nothing and the next tick tries again 300 ms later.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is ConfigurationDialog));
                    if (box != null)
                    {
                        caption = box.Text;
                        box.Close();
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return caption;
        }

        /// <summary>
        /// Each call makes a new empty folder; only the path is returned, and the .adl file itself
        /// is never written.
        /// </summary>
        private static string NewAdlFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "phoneplus-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, "Firma.adl");
        }

        [Fact]
        public void PreviewFollowsTheOptionsTheDialogBuilds()
        {
            // Built with neither database access nor an .adl file and never shown; the preview
            // labels follow the control values as they are set.
            using (var dialog = new ConfigurationDialog(new SilentLogger(), null))
            {
                // Selected indexes come from enum values, so these lines rely on each enum's
                // values matching its radio group's item order.
                Control<RadioGroup>(dialog, "LandesvorwahlRadioGroup").SelectedIndex = (int)Landesvorwahl.Plus;
                Control<RadioGroup>(dialog, "VorwahlTrennzeichenRadioGroup").SelectedIndex = (int)Trennzeichen.Parenthesis;
                Control<RadioGroup>(dialog, "LandesvorwahlTrennzeichenRadioGroup").SelectedIndex = (int)Trennzeichen.Empty;
                Control<CheckEdit>(dialog, "TrennzeichenMitLeerzeichenCheckBox").Checked = true;
                Control<CheckEdit>(dialog, "VorwahlTrennzeichenMitLeerzeichenCheckBox").Checked = true;
                Control<RadioGroup>(dialog, "RufnummerTrennungRadioGroup").SelectedIndex = 1;

                // With plus notation, a parenthesised area code and spaces, the home number reads
                // "+49 (123) 456789"; grouping index 1 splits only the foreign subscriber number,
                // into "234 56 78".
                Assert.Equal("+49 (123) 456789", Control<LabelControl>(dialog, "PhoneNumberInlandPreviewLabel").Text);
                Assert.Equal("+41 (71) 234 56 78", Control<LabelControl>(dialog, "PhoneNumberAuslandPreviewLabel").Text);

                // Leaving out the country code at home turns the inland preview national ("0123"),
                // while the foreign number keeps "+41"; grouping index 0 leaves "2345678" whole.
                Control<CheckEdit>(dialog, "UseEmptyLandesvorwahlInHomeCountryComboBox").Checked = true;
                Control<RadioGroup>(dialog, "VorwahlTrennzeichenRadioGroup").SelectedIndex = (int)Trennzeichen.Slash;
                Control<CheckEdit>(dialog, "TrennzeichenMitLeerzeichenCheckBox").Checked = false;
                Control<RadioGroup>(dialog, "RufnummerTrennungRadioGroup").SelectedIndex = 0;

                Assert.Equal("0123/456789", Control<LabelControl>(dialog, "PhoneNumberInlandPreviewLabel").Text);
                Assert.Equal("+41 71/2345678", Control<LabelControl>(dialog, "PhoneNumberAuslandPreviewLabel").Text);
            }
        }

        [Fact]
        public void HomeCountryNumberIsWrittenNationallyWithGroupingAndExtension()
        {
            var options = new FormattingOptions
            {
                HomeCountryIdentifier = "CH",
                UseEmptyLandesvorwahlInHomeCountry = true,
                RufnummerLänderspezifischFormatieren = true,
                TrennzeichenOption = Trennzeichen.Minus,
                TrennzeichenMitLeerzeichen = true,
                VorwahlTrennzeichenMitLeerzeichen = true,
                DurchwahlTrennzeichen = "/"
            };

            // With CH as home country, country code 41 gives way to a leading 0 on the area code,
            // the subscriber digits are grouped, and the separator gets a space on each side: "071
            // - 234 56 78".
            Assert.Equal("071 - 234 56 78", PhoneNumberFixer.GetFormattedPhoneNumber(options, "41", "71", "2345678"));
            // A foreign number keeps its country code; the extension gets the chosen separator.
            Assert.Equal("0049 711 - 4567/89", PhoneNumberFixer.GetFormattedPhoneNumber(options, "49", "0711", "4567-89"));
        }

        [Fact]
        public void DialogShowsFieldsAndSavedSettingsComeBack()
        {
            var adoAccess = new AdoAccess(_database.ConnectionString, "test");
            string adlFile = NewAdlFile();

            using (var dialog = ShowDialog(adoAccess, adlFile))
            {
                var fields = Control<CheckedListBoxControl>(dialog, "FieldSelectionListBox");
                // The expected list is sorted, so the assertion checks both which phone fields the
                // database offers and their order.
                Assert.Equal(new[] { "Fax", "Fax privat", "Mobiltelefon", "Mobiltelefon privat", "Telefon", "Telefon privat" },
                    fields.Items.Cast<object>().Select(x => x.ToString()).ToArray());
                // The first use checks every number field.
                Assert.Equal(6, fields.CheckedItems.Count);
                Assert.Contains("Bemerkung", Control<ComboBoxEdit>(dialog, "RemarkFieldComboBox").Properties.Items.Cast<object>());

                fields.SetItemChecked(0, false);
                Control<ComboBoxEdit>(dialog, "RemarkFieldComboBox").Text = "Bemerkung";
                // The reopened dialog shows index 2 as "Österreich (AT)", which is why the preview
                // below starts with +43.
                Control<ComboBoxEdit>(dialog, "SelectHomeCountryComboBox").SelectedIndex = 2;
                Control<CheckEdit>(dialog, "TrennzeichenMitLeerzeichenCheckBox").Checked = true;
                Control<CheckEdit>(dialog, "VorwahlTrennzeichenMitLeerzeichenCheckBox").Checked = true;
                Control<RadioGroup>(dialog, "LandesvorwahlRadioGroup").SelectedIndex = (int)Landesvorwahl.Plus;
                Control<RadioGroup>(dialog, "StichwortOptionsRadioGroup").SelectedIndex = (int)StichwortOptions.Kein;
                Assert.Equal("+43 123 456789", Control<LabelControl>(dialog, "PhoneNumberInlandPreviewLabel").Text);
                // OK saves the settings; for Firma.adl they land in PhonePlus-Firma.json in the
                // same folder.
                Control<SimpleButton>(dialog, "OkButton").PerformClick();
            }

            string saved = Path.Combine(Path.GetDirectoryName(adlFile), "PhonePlus-Firma.json");
            Assert.True(File.Exists(saved));

            // A dialog opened on the same .adl file reads those saved settings back into its
            // controls, so Fax is now unchecked.
            using (var dialog = ShowDialog(adoAccess, adlFile))
            {
                var fields = Control<CheckedListBoxControl>(dialog, "FieldSelectionListBox");
                Assert.Equal(new[] { "Fax privat", "Mobiltelefon", "Mobiltelefon privat", "Telefon", "Telefon privat" },
                    fields.CheckedItems.Cast<object>().Select(x => x.ToString()).ToArray());
                Assert.Equal("Bemerkung", Control<ComboBoxEdit>(dialog, "RemarkFieldComboBox").Text);
                Assert.Equal("Österreich (AT)", Control<ComboBoxEdit>(dialog, "SelectHomeCountryComboBox").Text);
                Assert.Equal((int)StichwortOptions.Kein, Control<RadioGroup>(dialog, "StichwortOptionsRadioGroup").SelectedIndex);
                Assert.Equal((int)Landesvorwahl.Plus, Control<RadioGroup>(dialog, "LandesvorwahlRadioGroup").SelectedIndex);
                Assert.True(Control<CheckEdit>(dialog, "VorwahlTrennzeichenMitLeerzeichenCheckBox").Checked);
                dialog.Close();
            }
        }

        [Fact]
        public void ChoosingSimpleKeywordsWarnsWhenChronologicalKeywordsExist()
        {
            var adoAccess = new AdoAccess(_database.ConnectionString, "test");
            // The row goes into the shared fixture database, so it also exists for the class's
            // later tests.
            adoAccess.ExecuteQueryScalar("INSERT INTO KEYWORDLIST (KEYWORD0) VALUES (@Keyword)",
                new System.Data.SqlClient.SqlParameter("@Keyword", "PHONE+PLUS.2024-05-01 Optimiert"));
            string warning;
            using (var dialog = ShowDialog(adoAccess, NewAdlFile()))
            {
                // Selecting the simple keyword option while such a keyword is stored opens a
                // warning box; its caption is captured and the box closed.
                warning = CaptionOfMessageBoxShownBy(() => Control<RadioGroup>(dialog, "StichwortOptionsRadioGroup").SelectedIndex = (int)StichwortOptions.Einfach);
                dialog.Close();
            }
            Assert.Equal("Warnung", warning);
        }

        [Fact]
        public void LicenceIsRefusedWithAndWithoutLicenceFile()
        {
            // The .adl path is used only for its fresh, empty folder.
            string folder = Path.GetDirectoryName(NewAdlFile());
            // This is a static setting, so it holds for everything that runs in this process
            // afterwards.
            PhonePlusLicenseManager.SpecificGardatraSystemPath = folder;
            var context = new PhonePlusContext { UserShortname = "ADM" };

            Assert.False(PhonePlusLicenseManager.IsLicensed(context, false));
            // A licence file with arbitrary text still leaves the check false.
            File.WriteAllText(Path.Combine(folder, "PhonePlus 8.0.lic"), "licence");
            Assert.False(PhonePlusLicenseManager.IsLicensed(context, false));
            bool licensed = true;
            // With true as the second argument the refusal is also shown in a box titled "Lizenz",
            // and the call still returns false.
            Assert.Equal("Lizenz", CaptionOfMessageBoxShownBy(() => licensed = PhonePlusLicenseManager.IsLicensed(context, true)));
            Assert.False(licensed);
        }
    }
}
