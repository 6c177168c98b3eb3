using System;
using System.Linq;
using System.Windows.Forms;
using GardatraHost;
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
