// Stand-in for the CRM main program: its main window, its container services and the add-ins it
// loads from Module/Extension/Addins beside the exe (external modules' ribbon tabs, TAPI devices).
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ValnoRo.Commands.Extern.Interfaces;
    using ValnoRo.Tapi.Interfaces.BL;
    using ValnoRo.UnitOfWorkManagement;

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: GardatraHost.exe <datei.adl> <Benutzer> [weitere Benutzer ...] [SYSDIR:<Systemordner>]");
                return 2;
            }

            string adlFile = Path.GetFullPath(args[0]);
            // A missing .adl is written for the SQL Server stand-in on GARDATRA_SQL_PORT.
            string sqlPort = Environment.GetEnvironmentVariable("GARDATRA_SQL_PORT");
            if (!File.Exists(adlFile) && sqlPort != null)
            {
                new AdlWriter("127.0.0.1," + sqlPort, "GARDATRA", "gardatra", "gardatra", adlFile).SaveAdl();
            }

            Application.EnableVisualStyles();
            // As the CRM does, an error in a window is shown and the program goes on.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // SYSDIR: is the CRM's own switch for its system folder, read by GardatraMain.SystemPath.
            Application.Run(new HostForm(adlFile, args.Skip(1).Where(a => !a.StartsWith("SYSDIR:")).ToList()));
            return 0;
        }
    }

    /// <summary>The add-ins' exports in the host's Addins folder, composed as the CRM loads its extensions.</summary>
    public class HostExtensions
    {
        [ImportMany(typeof(IExternalModule))]
        public IEnumerable<IExternalModule> Modules { get; set; }

        [ImportMany(typeof(IGardatraTapiExtensionDevice))]
        public IEnumerable<IGardatraTapiExtensionDevice> TapiDevices { get; set; }

        public static HostExtensions Load()
        {
            var extensions = new HostExtensions();
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Module", "Extension", "Addins");
            // The folder itself and each add-in's own folder; GardatraPlacetel is the one 005's RibbonBar loads.
            var catalog = new AggregateCatalog(new DirectoryCatalog(path));
            foreach (var folder in Directory.GetDirectories(path).Where(d => Path.GetFileName(d) != "GardatraPlacetel"))
            {
                catalog.Catalogs.Add(new DirectoryCatalog(folder));
            }
            new CompositionContainer(catalog).ComposeParts(extensions);
            return extensions;
        }
    }

    /// <summary>The main window: a tab per ribbon tab of the loaded modules, a dial field for the TAPI device, the current records.</summary>
    public class HostForm : Form
    {
        private readonly HostViews _views;
        private readonly HostExtensions _extensions;
        private readonly TextBox _currentRecords;
        private readonly TextBox _number;

        public HostForm(string adlFile, IList<string> users)
        {
            Text = "Gardatra – Host-Stand-in – " + Path.GetFileName(adlFile) + " – " + users[0];
            Size = new System.Drawing.Size(900, 580);
            StartPosition = FormStartPosition.CenterScreen;
            _views = HostSetup.Configure(this, adlFile, users);
            CreateHandle();

            var ribbon = new TabControl { Dock = DockStyle.Top, Height = 150 };
            try
            {
                _extensions = HostExtensions.Load();
            }
            catch (Exception e)
            {
                MessageBox.Show("Beim Laden der Add-ins ist ein Fehler aufgetreten." + Environment.NewLine + e.Message, "Fehler");
                _extensions = new HostExtensions { Modules = new IExternalModule[0], TapiDevices = new IGardatraTapiExtensionDevice[0] };
            }
            foreach (var tab in _extensions.Modules.SelectMany(module => module.Tabs ?? new List<ValnoRo.Commands.Extern.Classes.RibbonTab>()))
            {
                var page = new TabPage(tab.Caption);
                var groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (var group in tab.Groups)
                {
                    var box = new GroupBox { Text = group.Caption };
                    var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = false };
                    foreach (var command in group.Commands)
                    {
                        var button = new Button { Text = command.Caption, AutoSize = true, Enabled = command.Enabled, Visible = command.Visible };
                        new ToolTip().SetToolTip(button, command.Tooltip);
                        button.Click += (sender, e) =>
                        {
                            try
                            {
                                command.Execute();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, command.Caption + ": " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        };
                        buttons.Controls.Add(button);
                    }
                    box.Controls.Add(buttons);
                    box.Size = new System.Drawing.Size(buttons.PreferredSize.Width + 12, buttons.PreferredSize.Height + 24);
                    groups.Controls.Add(box);
                }
                page.Controls.Add(groups);
                ribbon.TabPages.Add(page);
            }

            ribbon.TabPages.Add(new HostCrmPage());

            var phone = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            var device = _extensions.TapiDevices.FirstOrDefault();
            _number = new TextBox { Width = 200 };
            var dial = new Button { Text = "Wählen", AutoSize = true, Enabled = device != null };
            dial.Click += (sender, e) => device.Dial(_number.Text, Convert.ToInt32(_views.View("ADDRESSES").CurrentId ?? 0), null);
            phone.Controls.Add(new Label { Text = "Telefon (" + (device?.DeviceName ?? "kein Gerät") + "):", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            phone.Controls.Add(_number);
            phone.Controls.Add(dial);

            _currentRecords = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            Controls.Add(_currentRecords);
            Controls.Add(phone);
            Controls.Add(ribbon);
            ActiveControl = _number;
            _views.Changed += (sender, e) => BeginInvoke(new MethodInvoker(ShowCurrentRecords));
            ShowCurrentRecords();
        }

        private void ShowCurrentRecords()
        {
            var address = _views.View("ADDRESSES");
            var contact = _views.View("CONTACTS");
            _currentRecords.Text = "Aktuelle Adresse: " + (address.CurrentId ?? "keine") + Environment.NewLine + _views.Describe("ADDRESSES", address.CurrentId)
                + Environment.NewLine + "Aktueller Kontakt: " + (contact.CurrentId ?? "keiner") + Environment.NewLine + _views.Describe("CONTACTS", contact.CurrentId);
        }
    }
}
