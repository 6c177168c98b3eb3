using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GardatraHost;
using ValnoRo;
using ValnoRo.Settings.Interfaces;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>006 BririZa's dialogs and COM classes doing their jobs as the native CRM reaches them from the host stand-in.</summary>
    [Collection("GardatraMain container")]
    public class BririZaJobTests : IClassFixture<PlacetelAddinHost>
    {
        private readonly PlacetelAddinHost _host;

        public BririZaJobTests(PlacetelAddinHost host)
        {
            _host = host;
        }

        private static string Call(object target, string progId, string member, params string[] arguments) =>
            HostComClasses.Call(target, HostComClasses.Members(HostComClasses.Classes[progId]).First(m => m.Name == member), arguments);

        /// <summary>Runs the call on the UI thread without waiting, as the CRM's modal dialogs need; the result comes later.</summary>
        private Func<string> Post(object target, string progId, string member, params string[] arguments)
        {
            string result = null;
            _host.Ui(() => _host.MainForm.BeginInvoke(new Action(() => result = Call(target, progId, member, arguments))));
            return () => result;
        }

        private Form WaitForWindow(string caption)
        {
            Form form = null;
            _host.WaitFor(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption)) != null, caption);
            return form;
        }

        private static IEnumerable<Control> AllControls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        private object Value(string sql, params (string Name, object Value)[] parameters) => _host.Scalar(sql, parameters);

        /// <summary>An address of the company, a single one (no family); returns its ID.</summary>
        private int Address(string company) => Convert.ToInt32(Value("INSERT INTO ADDRESSES (COMPANY0, MAINID) VALUES (@c, 0); SELECT SCOPE_IDENTITY()", ("@c", company)));

        private string Family(int id) => Value("SELECT MAINSUBMARK FROM ADDRESSES WHERE ID = @id", ("@id", id)) + " " + Value("SELECT MAINID FROM ADDRESSES WHERE ID = @id", ("@id", id));

        [Fact]
        public void ContactListShowsTheContactsOfTheCrmsCurrentAddress()
        {
            int address = Address("Kontakt GmbH");
            Value("INSERT INTO CONTACTS (SUPERID, ART, SUBJECT) VALUES (@a, 'T', 'Anruf'), (@a, 'B', 'Brief')", ("@a", address));
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);

            // The CRM hands its database manager in; the host's CRM tab passes it by the module's name.
            var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.APContactsDialogs"), "Gardatra.BririZa.APContactsDialogs", "DisplayContactList", "Database");
            Form dialog = null;
            _host.WaitFor(() => (dialog = Application.OpenForms.OfType<global::BririZa.ViewManDialogs.APContactsDialog>().FirstOrDefault()) != null, "contact list");
            _host.WaitFor(() => _host.Ui(() => AllControls(dialog).OfType<DataGridView>().Single().Rows.Count) == 2, "two contacts");
            _host.Ui(() => dialog.Close());
            _host.WaitFor(() => result() != null, "closed");
        }

        [Fact]
        public void HierarchyFamilyIsMadeOfTheCurrentAddressAndANewMainAddress()
        {
            int address = Address("Familie AG");
            _host.Views.ProceedGardatraURL("gardatra://goto/ADDRESSES/ID=" + address);
            var hierarchy = HostComClasses.CreateObject("BririZa.AdressProperties.APAddressHierarchy");

            string result = _host.Ui(() => Call(hierarchy, "BririZa.AdressProperties.APAddressHierarchy", "CreateHierarchyFamily", _host.Views.View("ADDRESSES").DataSourceIndex.ToString(), "false"));
            int main = int.Parse(result.Split('=').Last().Trim());
            Assert.StartsWith("True", result);
            Assert.Equal("N " + main, Family(address));
            Assert.Equal("H " + main, Family(main));
            // The company is a family field: the main address has it too.
            Assert.Equal("Familie AG", Value("SELECT COMPANY0 FROM ADDRESSES WHERE ID = @id", ("@id", main)));
        }

        [Fact]
        public void SingleAddressJoinsTheFamilyWithItsFamilyFieldsWhenTheUserAgrees()
        {
            int main = Address("Zweig KG");
            Value("UPDATE ADDRESSES SET MAINSUBMARK = 'H', MAINID = ID WHERE ID = @id", ("@id", main));
            int single = Address("Zweig KG");
            var config = new global::BririZa.BuildHierarchy.BuildHierarchyConfig { SingleAddressHandling = global::BririZa.BuildHierarchy.SingleAddressHandlingType.AskUser };
            var settings = GardatraMain.Container.ResolveType<ISettingsInTable>();
            settings.WriteValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, ValnoRo.Database.SettingsScope.Database, "HIERARCHY_FAMILY_CONFIG", config.SaveToString());
            try
            {
                var result = Post(HostComClasses.CreateObject("BririZa.AdressProperties.APAddressHierarchy"), "BririZa.AdressProperties.APAddressHierarchy", "HandleSingleAddresses", "1", single.ToString());
                _host.WaitFor(() => result() != null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox")), "question");
                Assert.Null(result());
                _host.AnswerMessageBox(DialogResult.Yes);
                _host.WaitFor(() => result() != null, "handled");
                Assert.Equal("True" + Environment.NewLine + "newAdrId = " + main, result());
                Assert.Equal("N " + main, Family(single));
            }
            finally
            {
                settings.WriteValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, ValnoRo.Database.SettingsScope.Database, "HIERARCHY_FAMILY_CONFIG", "");
            }
        }

        [Fact]
        public void CopyRulesOfATableChangePlacesAndAreSwitchedOn()
        {
            Value("DELETE FROM AP_COPYRULE WHERE [Table] = 1");
            Value("INSERT INTO AP_COPYRULE ([Table], Caption, Type, Active, Sequence) VALUES (1, 'Ort', 0, 1, 1), (1, 'Telefon', 0, 0, 2)");
            var table = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>().GetTableByName("ADDRESSES");
            var dialog = _host.Ui(() =>
            {
                var d = new global::BririZa.RecordCopyRule.Dialogs.DlgCopyRules(table);
                d.Show(_host.MainForm);
                return d;
            });
            var view = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "gridViewRules");
            _host.Ui(() =>
            {
                Assert.Equal(2, view.RowCount);
                view.FocusedRowHandle = 0;
                PlacetelAddinHost.Invoke(dialog, "OnButtonMoveDown_Click", null, EventArgs.Empty);
                view.FocusedRowHandle = 1;
                PlacetelAddinHost.Invoke(dialog, "OnButtonActivate_Click", null, EventArgs.Empty);
                dialog.Dispose();
            });
            Assert.Equal(2L, Convert.ToInt64(Value("SELECT Sequence FROM AP_COPYRULE WHERE Caption = 'Ort'")));
            Assert.Equal(1L, Convert.ToInt64(Value("SELECT Sequence FROM AP_COPYRULE WHERE Caption = 'Telefon'")));
            Assert.Equal(2L, Convert.ToInt64(Value("SELECT COUNT(*) FROM AP_COPYRULE WHERE [Table] = 1 AND Active = 1")));
        }

        [Fact]
        public void HistoryListKeepsItsPlaceInTheCrmsSettings()
        {
            var result = Post(HostComClasses.CreateObject("Gardatra.BririZa.APHistoryListUI"), "Gardatra.BririZa.APHistoryListUI", "ShowDialog");
            Form dialog = null;
            _host.WaitFor(() => (dialog = Application.OpenForms.OfType<global::BririZa.HistoryList.DlgHistoryList>().FirstOrDefault()) != null, "history list");
            int width = _host.Ui(() =>
            {
                dialog.Width = 555;
                dialog.Close();
                return dialog.Width;
            });
            _host.WaitFor(() => result() != null, "closed");

            var node = GardatraMain.Container.ResolveType<ISettingsController>().OpenSettings(DataScope.User, null).OpenNode("HistoryList", true, false);
            Assert.Equal(width, node.GetInt32("DlgWidth"));
        }

        [Fact]
        public void AddressLinkViewIsReachedThroughItsViewInterfacesAndConfiguresInTheConfigurationWindow()
        {
            Assert.Contains("Gardatra.BririZa.AdressLinks.AdrLinkDialogs", HostComClasses.Classes.Keys);
            var view = _host.Ui(() => HostComClasses.CreateObject("Gardatra.AdrLinkView"));
            Assert.Equal("True", _host.Ui(() => Call(view, "Gardatra.AdrLinkView", "IsSupported", "0")));

            var result = Post(view, "Gardatra.AdrLinkView", "ConfigDialog", "true");
            var window = WaitForWindow("Konfiguration");
            var tabs = _host.Ui(() => window.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
            Assert.Equal(new[] { "Tabelle", "ConfigPageAdrLinkviewTitel" }, tabs);
            _host.Ui(() => window.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
            _host.WaitFor(() => result() != null, "configured");
            Assert.Equal("True", result());
        }
    }
}
