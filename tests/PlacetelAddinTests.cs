/*
 * End-to-end tests that drive the add-in's dialogs, view commands, notification client and phone
 * extension inside a host main form on its own STA thread. The tests run against a SQL Server
 * database and an HTTP gateway whose state file and request log they read back. One host fixture
 * is shared by every test of the class. Its constructor writes a connection file and a settings
 * JSON into a fresh temp folder, builds the application context, and blocks until the main form is
 * shown. Tests build dialogs and press buttons through Ui, reach private fields and handlers by
 * reflection, and poll with WaitFor until the database, the gateway state or a grid shows the
 * effect; Dispose ends the UI loop.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GardatraHost;
using Newtonsoft.Json.Linq;
using Renbetec.Common.Util;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.GardatraPlacetel.Addins;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;
using Renbetec.GardatraPlacetel.Model;
using ApplicationContext = Renbetec.GardatraPlacetel.Model.ApplicationContext;
using Renbetec.GardatraPlacetel.Model.Container;
using Renbetec.GardatraPlacetel.Model.Settings;
using Renbetec.GardatraPlacetel.PhoneAddins;
using Renbetec.GardatraPlacetel.Views;
using ValnoRo.UnitOfWorkManagement;
using Xunit;

// Mono's Windows Forms is set up once per process and is not safe to start from two threads at once,
// so the test classes (several open windows) run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardatra.Tests
{
    /// <summary>
    /// The host stand-in's main form on its own UI thread, its services in GardatraMain's container, a CRM
    /// database on the SQL Server stand-in (GARDATRA_SQL_PORT) and the gateway stand-in (PLACETEL_GATEWAY_URL,
    /// its state in PLACETEL_GATEWAY_STATE), with the settings of user ANNA (Mandant M1, AuthKey K1).
    /// </summary>
    public sealed class PlacetelAddinHost : IDisposable
    {
        /// <summary>Keeps the errors the add-in logs, so a failing test can tell them.</summary>
        public sealed class ErrorLogger : ILogger
        {
            /// <summary>
            /// Only the two Error overloads record anything; the other levels are dropped. WaitFor
            /// appends the recorded list to its timeout message.
            /// </summary>
            public readonly List<string> Errors = new List<string>();
            public void Debug(string message) { }
            public void Info(string message) { }
            public void Warn(string message) { }
            public void Error(string message) => Errors.Add(message);
            /// <summary>
            /// Concatenating the exception calls its ToString, so the type, message and stack trace
            /// end up in the recorded text after a space.
            /// </summary>
            public void Error(Exception exception, string message) => Errors.Add(message + " " + exception);
        }

        public readonly ErrorLogger Logger = new ErrorLogger();

        /// <summary>
        /// _ui runs the main form's message loop, and _loop is the context that loop runs on;
        /// Dispose calls ExitThread on it to leave Application.Run.
        /// </summary>
        private readonly Thread _ui;
        private System.Windows.Forms.ApplicationContext _loop;
        /// <summary>
        /// Path of the connection file written by the constructor; it is also handed to
        /// HostSetup.Configure on the UI thread.
        /// </summary>
        public readonly string AdlFile;
        /// <summary>
        /// MainForm and Views are assigned on the UI thread before the Shown handler releases the
        /// constructor's wait.
        /// </summary>
        public Form MainForm;
        public HostViews Views;
        /// <summary>
        /// The context every test uses. Tests change its AuthKey and settings object, so state left
        /// by one test is seen by the next.
        /// </summary>
        public ApplicationContext Context;

        public PlacetelAddinHost()
        {
            // A new folder named from a GUID for each host keeps the connection and settings files
            // of separate hosts apart.
            string folder = Path.Combine(Path.GetTempPath(), "placetel-addin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AdlFile = Path.Combine(folder, "kunde.adl");
            new AdlWriter("127.0.0.1," + Environment.GetEnvironmentVariable("GARDATRA_SQL_PORT"), "GARDATRA", "gardatra", "gardatra", AdlFile).SaveAdl();
            // PlacetelCallIdFieldUserLevelName names the contact field that the settings dialog
            // test later expects in its call-ID lookup list.
            var settings = new GardatraPlacetelSettings
            {
                Mandant = "M1", AuthKey = "K1", Firma = "Firma", Vorname = "Vorname", Nachname = "Nachname",
                TelefonArbeit = "Telefon", Telefon = "Telefon privat", PlacetelCallIdFieldUserLevelName = "Placetel Call-ID"
            };
            // The settings JSON is saved beside the connection file, named after its base name
            // kunde with a suffix.
            Renbetec.GardatraPlacetel.Views.AppSettings.AppSettings.SaveGardatraPlacetelSettings(Logger, settings, Path.Combine(folder, "kunde_GardatraPlacetelSettings.json"));
            // AdoAccess uses the connection string read back from the same file as user ANNA, so
            // Scalar and the add-in work on one database.
            Context = new ApplicationContext
            {
                Logger = Logger,
                AdoAccess = new AdoAccess(new AdlDecryptor(AdlFile).ConnectionString, "ANNA"),
                GardatraUser = "ANNA",
                GardatraPlacetelSettings = settings
            };

            // AutoInstall is a process-wide switch. With it off, creating controls does not
            // install a WindowsFormsSynchronizationContext on the thread, so the MainFormContext
            // set below stays current. Dispose switches it back on.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The Shown handler sets this event, so the constructor returns only after the form
            // has been created and displayed, or after 30 seconds.
            var ready = new ManualResetEventSlim();
            _ui = new Thread(() =>
            {
                MainForm = new Form { Text = "Host" };
                // The host views returned here are what tests read CurrentId from; the user list
                // passed is ANNA and BERND.
                Views = HostSetup.Configure(MainForm, AdlFile, new[] { "ANNA", "BERND" });
                MainForm.Shown += (sender, e) =>
                {
                    // Shown runs on the UI thread, so awaits started there afterwards resume
                    // through the main form.
                    SynchronizationContext.SetSynchronizationContext(new MainFormContext(MainForm));
                    ready.Set();
                };
                // _loop is assigned before Run starts. Run blocks this thread until ExitThread is
                // called on _loop from Dispose.
                Application.Run(_loop = new System.Windows.Forms.ApplicationContext(MainForm));
                MainForm.Close();
            });
            // Windows Forms needs an STA thread. Being a background thread, a loop that never ends
            // does not keep the process alive.
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.IsBackground = true;
            _ui.Start();
            // The wait's result is not checked: after 30 seconds the constructor returns even if
            // the form was never shown.
            ready.Wait(TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts to the thread of the first WinForms user in the
        /// process, which may be another test's thread; here the add-in's awaits come back to the main form
        /// (while these tests run, alone in their collection, controls do not put Mono's context back).
        /// </summary>
        private sealed class MainFormContext : SynchronizationContext
        {
            private readonly Form _form;
            public MainFormContext(Form form) => _form = form;
            /// <summary>
            /// Post queues the callback with BeginInvoke and returns at once; Send uses Invoke and
            /// blocks until the UI thread has run it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => _form.BeginInvoke(d, state);
            public override void Send(SendOrPostCallback d, object state) => _form.Invoke(d, state);
            /// <summary>
            /// The context holds only the form reference, so the same instance serves as its own
            /// copy.
            /// </summary>
            public override SynchronizationContext CreateCopy() => this;
        }

        /// <summary>
        /// Runs func synchronously on the UI thread and hands its result back to the calling test
        /// thread. The context is set again on every call, so awaits begun inside func resume on
        /// the main form even if a control installed another context.
        /// </summary>
        public T Ui<T>(Func<T> func) => (T)MainForm.Invoke(new Func<T>(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new MainFormContext(MainForm));
            return func();
        }));

        /// <summary>
        /// Wraps the action in a function returning a placeholder true so it can go through the
        /// generic overload.
        /// </summary>
        public void Ui(Action action) => Ui(() =>
        {
            action();
            return true;
        });

        /// <summary>The open windows; the list changes on the UI thread, so a copy it changed under is taken again.</summary>
        public List<Form> OpenForms()
        {
            // The UI thread may open or close forms while the test thread enumerates
            // Application.OpenForms. A changed collection throws InvalidOperationException, and
            // the loop takes a new snapshot with no retry limit.
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToList();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>Waits until the condition (checked on the test's thread) holds.</summary>
        public void WaitFor(Func<bool> condition, string what, int seconds = 30)
        {
            // Polls every 100 ms until the deadline; with the default 30 seconds that is about 300
            // checks. An exception from the condition is not caught and ends the wait.
            for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
            {
                if (condition())
                    return;
            }
            // The message is the what text followed by every error the logger recorded, one per
            // line.
            throw new TimeoutException(what + Environment.NewLine + string.Join(Environment.NewLine, Logger.Errors));
        }

        /// <summary>Waits for an open window and closes it with the result; returns its caption.</summary>
        public string Answer(Func<Form, bool> match, DialogResult result = DialogResult.OK)
        {
            // form is assigned inside the predicate, so once WaitFor returns it holds the first
            // matching window.
            Form form = null;
            try
            {
                WaitFor(() => (form = OpenForms().FirstOrDefault(match)) != null, "window");
            }
            catch (TimeoutException e)
            {
                // On timeout the message is extended with the type name and quoted caption of each
                // open window.
                throw new TimeoutException(e.Message + " open: " + string.Join(", ", OpenForms().Select(f => f.GetType().Name + " '" + f.Text + "'")));
            }
            // The caption is read before the form closes. Setting DialogResult and then closing on
            // the UI thread ends a modal ShowDialog with that result.
            return Ui(() =>
            {
                string caption = form.Text;
                form.DialogResult = result;
                form.Close();
                return caption;
            });
        }

        /// <summary>
        /// Matches on the type name containing MessageBox, so the first open form whose class name
        /// includes it is answered.
        /// </summary>
        public string AnswerMessageBox(DialogResult result = DialogResult.OK) => Answer(f => f.GetType().Name.Contains("MessageBox"), result);

        /// <summary>
        /// Finds an instance method by name, public or not, on the runtime type and calls it.
        /// Handlers get a null sender plus event args. A name with several overloads makes
        /// GetMethod throw AmbiguousMatchException.
        /// </summary>
        public static object Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        /// <summary>
        /// Reads a non-public instance field declared on the object's runtime type; private fields
        /// of a base class are not returned by GetField this way, and a miss ends in a
        /// NullReferenceException.
        /// </summary>
        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        /// <summary>A CRM service handed on to the host's, but for the calls the test answers itself (an answer that is not null).</summary>
        public sealed class Intercepting<T> : System.Runtime.Remoting.Proxies.RealProxy
        {
            /// <summary>
            /// _inner receives each call that _answer does not answer itself.
            /// </summary>
            private readonly T _inner;
            private readonly Func<System.Runtime.Remoting.Messaging.IMethodCallMessage, object> _answer;

            private Intercepting(T inner, Func<System.Runtime.Remoting.Messaging.IMethodCallMessage, object> answer) : base(typeof(T))
            {
                _inner = inner;
                _answer = answer;
            }

            /// <summary>
            /// RealProxy can only stand in for an interface or a MarshalByRefObject, so T must be
            /// one of these; the transparent proxy is cast to T.
            /// </summary>
            public static T Around(T inner, Func<System.Runtime.Remoting.Messaging.IMethodCallMessage, object> answer) => (T)new Intercepting<T>(inner, answer).GetTransparentProxy();

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage message)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)message;
                // Every call asks _answer first. A non-null result becomes the return value
                // without _inner being called; null means pass the call through.
                object answer = _answer(call);
                if (answer != null)
                    return new System.Runtime.Remoting.Messaging.ReturnMessage(answer, null, 0, call.LogicalCallContext, call);
                try
                {
                    // The same args array is passed to the inner call and returned, so out and ref
                    // values it writes reach the caller.
                    object[] args = call.Args;
                    return new System.Runtime.Remoting.Messaging.ReturnMessage(call.MethodBase.Invoke(_inner, args), args, args.Length, call.LogicalCallContext, call);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    // Reflection wraps the inner method's exception; returning the InnerException
                    // lets the proxy caller see the original exception rather than
                    // TargetInvocationException.
                    return new System.Runtime.Remoting.Messaging.ReturnMessage(e.InnerException, call);
                }
            }
        }

        /// <summary>Runs the action with the container's service made of the host's; the host's is put back after.</summary>
        public static void WithService<T>(Func<T, T> replace, Action action)
        {
            // The registered instance is resolved and given to replace, which may wrap it; the
            // result is registered under the same type with a null name.
            T hosts = ValnoRo.GardatraMain.Container.ResolveType<T>();
            ValnoRo.GardatraMain.Container.RegisterInstance(typeof(T), null, replace(hosts));
            try
            {
                action();
            }
            finally
            {
                // Re-registered in finally, so the host's instance comes back even when action
                // throws or an assertion fails.
                ValnoRo.GardatraMain.Container.RegisterInstance(typeof(T), null, hosts);
            }
        }

        /// <summary>
        /// Opens a fresh connection from the context for each call and returns the first column of
        /// the first row, or null when there is no row. Parameters are name-value tuples added with
        /// AddWithValue.
        /// </summary>
        public object Scalar(string sql, params (string Name, object Value)[] parameters)
        {
            using var connection = Context.AdoAccess.GetConnection();
            using var command = new SqlCommand(sql, connection);
            foreach (var parameter in parameters)
                command.Parameters.AddWithValue(parameter.Name, parameter.Value);
            connection.Open();
            return command.ExecuteScalar();
        }

        /// <summary>An address with the phone number in its phone index; returns its ID.</summary>
        public int AddAddress(string company, string firstName, string lastName, string phone)
        {
            // SCOPE_IDENTITY in the same batch returns the new row's identity as a decimal, so
            // Convert.ToInt32 turns it into the ID.
            int id = Convert.ToInt32(Scalar("INSERT INTO ADDRESSES (COMPANY0, FIRSTNAME0, LASTNAME0, PHONE0) VALUES (@c, @f, @l, @p); SELECT SCOPE_IDENTITY()",
                ("@c", company), ("@f", firstName), ("@l", lastName), ("@p", phone)));
            // The second insert runs on its own connection with no transaction, so if it fails the
            // address row stays without its phone index entry.
            Scalar("INSERT INTO PHONEINDEX (ADRID, FIELDID, PHONE) VALUES (@a, 0, @p)", ("@a", id), ("@p", phone));
            return id;
        }

        /// <summary>
        /// Next's upper bound is exclusive, so the suffix runs from 100000 to 999998, giving for
        /// example +49711123456. The Random is seeded from a new GUID so that tests get different
        /// numbers, though a repeat is possible.
        /// </summary>
        public static string NewNumber() => "+49711" + new Random(Guid.NewGuid().GetHashCode()).Next(100000, 999999);

        /// <summary>
        /// Blocks on Result for the context user's calls, through a new functions object and
        /// repository with a new HttpClient on each call. WaitFor calls it repeatedly.
        /// </summary>
        public List<CallListItem> CallsOfAnna() =>
            new PlacetelFunctions(Context, new PlacetelServiceRepository(Context, new HttpClient())).GetCallsForUserAsync().Result.ToList();

        /// <summary>
        /// Reads state.json afresh on every call, so a counter read before an action can be
        /// compared with one read after it.
        /// </summary>
        public static JObject GatewayState() =>
            JObject.Parse(File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("PLACETEL_GATEWAY_STATE"), "state.json")));

        public void Dispose()
        {
            // The host's UI thread ends with it: Mono's X11 driver shares one display connection, and a window loop left
            // running took the X events that a later host's grid waited for while scrolling (XIfEvent), which hung the run.
            // Mono posts the quit only while the host's loop is the thread's current one: a dialog answered just before may
            // still be in its own loop, which then takes the request, so it is asked again until the thread ends. The main
            // form closes once its loop is left (closed before, the quit waited for went to a dialog's loop).
            for (int i = 0; i < 10 && _ui.IsAlive; i++)
            {
                try
                {
                    // BeginInvoke queues ExitThread on the UI thread without waiting for it; the
                    // Join below gives it time to act.
                    MainForm.BeginInvoke(new Action(_loop.ExitThread));
                }
                catch (InvalidOperationException)
                {
                    // the loop was left meanwhile and the main form closed
                }
                _ui.Join(TimeSpan.FromSeconds(1));
            }
            // AutoInstall goes back to its default of true for the test classes that run later.
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }
    }

    /// <summary>The Placetel add-in's dialogs and commands doing their jobs in the host stand-in, against the stand-ins.</summary>
    [Collection("GardatraMain container")]
    public class PlacetelAddinTests : IClassFixture<PlacetelAddinHost>
    {
        /// <summary>
        /// xUnit creates a new instance of this class for each test, so each test gets its own
        /// repository and HttpClient while sharing one host.
        /// </summary>
        private readonly PlacetelAddinHost _host;
        private readonly PlacetelServiceRepository _repository;

        public PlacetelAddinTests(PlacetelAddinHost host)
        {
            _host = host;
            // AWrongAuthKeyShowsTheLoginNotification leaves a wrong key on the shared context, and
            // test order is not fixed, so every test starts by resetting it.
            _host.Context.GardatraPlacetelSettings.AuthKey = "K1";
            _repository = new PlacetelServiceRepository(host.Context, new HttpClient());
        }

        [Fact]
        public void CallDialogDialsTheNumberThroughTheGateway()
        {
            // The dialog is built on the UI thread but never shown; its click handler is called
            // directly, and the dial is confirmed through the gateway's call list.
            string number = PlacetelAddinHost.NewNumber();
            var dialog = _host.Ui(() => new CallDialog(_host.Context, _repository));

            _host.Ui(() =>
            {
                // The editor and handler are private, so they are reached by reflection; this runs
                // on the UI thread because the editor is a control.
                PlacetelAddinHost.Field<DevExpress.XtraEditors.TextEdit>(dialog, "NummerTextEdit").EditValue = number;
                PlacetelAddinHost.Invoke(dialog, "NummerWählenSimpleButton_Click", null, EventArgs.Empty);
            });

            _host.WaitFor(() => _host.CallsOfAnna().Any(c => c.To == number && c.Direction == DirectionTypes.Ausgehend), "dialled");
            _host.Ui(() => dialog.Dispose());
        }

        [Fact]
        public void CallListDialogListsTheCallsWithAddressesAndItsButtonsWork()
        {
            string number = PlacetelAddinHost.NewNumber();
            // The address is stored before dialing, so the call list can link the call's number to
            // it.
            int addressId = _host.AddAddress("Liste GmbH", "Lea", "Liste", number);
            var functions = new PlacetelFunctions(_host.Context, _repository);
            functions.DialAsync(number).Wait();
            var dialog = _host.Ui(() =>
            {
                var d = new CallListDialog(_host.Context, _repository);
                d.Show(_host.MainForm);
                return d;
            });
            var grid = PlacetelAddinHost.Field<DevExpress.XtraGrid.GridControl>(dialog, "AnruflisteGridControl");
            var view = PlacetelAddinHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "AnruflisteGridView");
            // Row reads the grid's current data source each time, since a reload puts a new list
            // there.
            DisplayCallListItem Row() => (grid.DataSource as List<DisplayCallListItem>)?.FirstOrDefault(i => i.To == number);
            _host.WaitFor(() => Row() != null, "call list");
            // The row carries the address ID, and its display text is the company, a colon, then
            // the first and last name.
            Assert.Equal(addressId, Row().GardatraAdressIdToDisplayText);
            Assert.Equal("Liste GmbH: Lea Liste", Row().DisplayText);

            _host.Ui(() =>
            {
                // Focuses the row whose item is the very object Row returns; reference equality
                // holds because both come from the same data source list.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => view.GetRow(h) == Row());
                PlacetelAddinHost.Invoke(dialog, "OnButtonGotoAdresse_ButtonClick", null, null);
            });
            // The host's ADDRESSES view must now have the focused call's address as its current
            // record.
            Assert.Equal(addressId, _host.Views.View("ADDRESSES").CurrentId);

            // Call back: a second outgoing call to the number, and the list reloads.
            _host.Ui(() => PlacetelAddinHost.Invoke(dialog, "OnButtonCallTo_ButtonClick", null, null));
            // A count of 2 means the reloaded list holds the first call and the new outgoing one
            // to the same number.
            _host.WaitFor(() => (grid.DataSource as List<DisplayCallListItem>)?.Count(i => i.To == number) == 2, "call back");

            // Open contact: the contact holding the call's ID becomes the current one and is shown.
            int contactId = Convert.ToInt32(_host.Scalar("INSERT INTO CONTACTS (SUPERID, ART, PLACETELCALLID) VALUES (@a, 'T', @c); SELECT SCOPE_IDENTITY()",
                ("@a", addressId), ("@c", Row().PlacetelCallId)));
            _host.Ui(() =>
            {
                // After the reload the rows are new objects, so the row is found by the call ID
                // that Row returns.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => view.GetRow(h) is DisplayCallListItem i && i.PlacetelCallId == Row().PlacetelCallId);
                PlacetelAddinHost.Invoke(dialog, "OnButtonGotoContact_Click", null, EventArgs.Empty);
            });
            Assert.Equal(contactId, _host.Views.View("CONTACTS").CurrentId);
            // A window captioned CONTACTS followed by the ID is expected; Answer waits for it,
            // closes it and checks its caption.
            Assert.Equal("CONTACTS " + contactId, _host.Answer(f => f.Text == "CONTACTS " + contactId));

            // Refresh shows a call placed since.
            string other = PlacetelAddinHost.NewNumber();
            functions.DialAsync(other).Wait();
            // The second number is dialed outside the dialog, so only the refresh handler can
            // bring it into the grid.
            _host.Ui(() => PlacetelAddinHost.Invoke(dialog, "RefreshSimpleButton_Click", null, EventArgs.Empty));
            _host.WaitFor(() => (grid.DataSource as List<DisplayCallListItem>)?.Any(i => i.To == other) == true, "refresh");
            _host.Ui(() => dialog.Close());
        }

        [Fact]
        public void SettingsDialogShowsChecksResetsListsTargetsAndSaves()
        {
            // Settings are loaded from the saved JSON and replace the context's settings object
            // for this and later tests.
            var settings = Renbetec.GardatraPlacetel.Views.AppSettings.AppSettings.GetGardatraPlacetelSettings(_host.Context.Logger);
            _host.Context.GardatraPlacetelSettings = settings;
            // The lookups get the user-level names of the non-virtual address fields of type
            // string and of all non-virtual contact fields.
            var addressFields = _host.Context.AdoAccess.Info.GetTableByLogical("ADDRESSES").Fields.Where(f => !f.IsVirtualField && f.FieldType == typeof(string)).Select(f => f.UserLevelName).ToList();
            var contactFields = _host.Context.AdoAccess.Info.GetTableByLogical("CONTACTS").Fields.Where(f => !f.IsVirtualField).Select(f => f.UserLevelName).ToList();
            var dialog = _host.Ui(() =>
            {
                var d = new SettingsDialog(_host.Context, _repository, new GardatraDbRepository(_host.Context), addressFields, contactFields);
                d.InitializeForm();
                d.Show(_host.MainForm);
                return d;
            });
            var firma = PlacetelAddinHost.Field<DevExpress.XtraEditors.LookUpEdit>(dialog, "FirmaLookUpEdit");
            Assert.Contains("Firma", (List<string>)firma.Properties.DataSource);
            Assert.Contains("Placetel Call-ID", (List<string>)PlacetelAddinHost.Field<DevExpress.XtraEditors.LookUpEdit>(dialog, "PlacetelAnrufIdLookUpEdit").Properties.DataSource);
            // The company lookup's value must come from the saved settings, which name Firma.
            Assert.Equal("Firma", _host.Ui(() => firma.EditValue));

            // BeginInvoke queues the handler instead of running it inside Invoke. The handler
            // shows a modal box, and Invoke would block the test thread until the box closed, so
            // the box could never be answered.
            _host.Ui(() => dialog.BeginInvoke(new Action(() => PlacetelAddinHost.Invoke(dialog, "OnButtonCheckLogin_Click", null, EventArgs.Empty))));
            Assert.Equal("Überprüfung erfolgreich", _host.AnswerMessageBox());

            // The reset counter is read before and after. The first box is a confirmation answered
            // OK, and the second reports success.
            int resets = (int)PlacetelAddinHost.GatewayState()["PhoneBookResets"];
            _host.Ui(() => dialog.BeginInvoke(new Action(() => PlacetelAddinHost.Invoke(dialog, "OnResetPhoneBookTableSimpleButton_Click", null, EventArgs.Empty))));
            _host.AnswerMessageBox(DialogResult.OK);
            Assert.Equal("Vorgang erfolgreich", _host.AnswerMessageBox());
            Assert.Equal(resets + 1, (int)PlacetelAddinHost.GatewayState()["PhoneBookResets"]);

            var targets = PlacetelAddinHost.Field<DevExpress.XtraGrid.GridControl>(dialog, "VoipTargetGrid");
            _host.Ui(() => PlacetelAddinHost.Invoke(dialog, "OnReloadNumbersButton_Click", null, EventArgs.Empty));
            // Polls until the VoIP target grid's list holds a target for user ANNA.
            _host.WaitFor(() => (targets.DataSource as List<VoipTargetItem>)?.Any(t => t.GardatraUser == "ANNA") == true, "VoIP targets");

            _host.Ui(() =>
            {
                PlacetelAddinHost.Field<DevExpress.XtraEditors.LookUpEdit>(dialog, "KurzwahlLookUpEdit").EditValue = "Kurzwahl";
                // Accept is expected to save to the settings file; the file is read back fresh
                // below to check that Kurzwahl was stored.
                PlacetelAddinHost.Invoke(dialog, "OnAcceptSimpleButton_Click", null, EventArgs.Empty);
            });
            Assert.Equal(DialogResult.OK, _host.Ui(() => dialog.DialogResult));
            Assert.Equal("Kurzwahl", Renbetec.GardatraPlacetel.Views.AppSettings.AppSettings.GetGardatraPlacetelSettings(_host.Context.Logger).Kurzwahl);
            _host.Ui(() => dialog.Dispose());
        }

        [Fact]
        public void VoipTargetSettingsDialogReadsAndSavesTheListenNumbers()
        {
            // The target for BERND with ID 2 and internal number 12; the gateway is expected to
            // hold exactly the two listen numbers asserted below for it.
            var target = new VoipTargetItem { VoipTargetId = 2, InternalNumber = 12, GardatraUser = "BERND" };
            var dialog = _host.Ui(() =>
            {
                var d = new VoipTargetSettingsDialog(_host.Context, _repository, target);
                d.InitializeForm();
                return d;
            });
            var source = PlacetelAddinHost.Field<BindingSource>(dialog, "listenNumbersGridContainerBindingSource");
            // Polls until the binding source holds a list, since the data is not there yet when
            // InitializeForm returns.
            _host.WaitFor(() => source.DataSource is List<ListenNumbersGridContainer>, "listen numbers");
            var numbers = (List<ListenNumbersGridContainer>)source.DataSource;
            Assert.Equal(new[] { "+4940555000", "+4940555001" }, numbers.Select(n => n.Number));

            _host.Ui(() =>
            {
                // The second number's type is set through its description text; the read-back
                // below checks that saving maps it to ListenTypes.Notification.
                numbers[1].ListenTypeString = ListenTypes.Notification.GetDescription();
                PlacetelAddinHost.Invoke(dialog, "AcceptSimpleButton_Click", null, EventArgs.Empty);
            });
            _host.WaitFor(() => dialog.DialogResult == DialogResult.OK, "saved");

            // The configuration is read back from the gateway for the same target through a
            // separate functions object.
            var saved = new PlacetelFunctions(_host.Context, _repository).GetListenNumbersConfigurationDataForVoipTargetAsync(target).Result;
            Assert.Contains(saved.ListenNumbers, l => l.NumbersId == numbers[1].NumbersID && l.ListenType == ListenTypes.Notification);
            Assert.Equal("BERND", saved.VoipTarget.GardatraUser);
            _host.Ui(() => dialog.Dispose());
        }

        [Fact]
        public void AWrongAuthKeyShowsTheLoginNotification()
        {
            // A wrong key on the shared context; the class constructor sets K1 again for the next
            // test.
            _host.Context.GardatraPlacetelSettings.AuthKey = "falsch";
            var dialog = _host.Ui(() => new CallDialog(_host.Context, _repository));

            _host.Ui(() =>
            {
                PlacetelAddinHost.Field<DevExpress.XtraEditors.TextEdit>(dialog, "NummerTextEdit").EditValue = "+4930123456";
                PlacetelAddinHost.Invoke(dialog, "NummerWählenSimpleButton_Click", null, EventArgs.Empty);
            });

            // A dial with the wrong key must open a PlacetelLoginNotification window.
            _host.WaitFor(() => _host.OpenForms().Any(f => f is PlacetelLoginNotification), "login notification");
            // Its text is the form's resource LblText.Text, in its plainest form the label's name.
            Assert.Equal("LblText", _host.Ui(() => PlacetelAddinHost.Field<LinkLabel>(_host.OpenForms().OfType<PlacetelLoginNotification>().First(), "LblText").Text));
            // Answer closes the notification and returns its caption.
            Assert.Equal("Anmeldung erforderlich", _host.Answer(f => f is PlacetelLoginNotification));
            _host.Ui(() => dialog.Dispose());
        }

        [Fact]
        public void PhoneBookUploadSendsTheAddresses()
        {
            // The new address's ID is then looked for among the PhoneBook entries in the gateway
            // state.
            int addressId = _host.AddAddress("Buch KG", "Bert", "Buch", PlacetelAddinHost.NewNumber());
            var commands = new PlacetelViewCommands(_host.Context);

            // The command starts on the UI thread and returns its task. Its message box is
            // answered from the test thread before Result is read, because the task does not
            // finish while the box is open.
            Task<bool> upload = _host.Ui(() => commands.UploadPhonebookAsync());
            _host.AnswerMessageBox();

            Assert.True(upload.Result);
            Assert.Contains(PlacetelAddinHost.GatewayState()["PhoneBook"], c => (int)c["AddressId"] == addressId && (string)c["Company"] == "Buch KG");
        }

        [Fact]
        public void CallHistorySyncCreatesContactsForTheCalls()
        {
            // Contacts are counted by call ID c0001 with at least one, so runs that have already
            // created such contacts still pass.
            _host.AddAddress("Historie AG", "Hans", "Historie", "+4930123456");
            var commands = new PlacetelViewCommands(_host.Context);

            Task<bool> sync = _host.Ui(() => commands.SyncCallHistory());
            // The box caption must be Erfolg; the errors the logger recorded become the failure
            // message.
            Assert.True(_host.AnswerMessageBox() == "Erfolg", string.Join("\n", _host.Logger.Errors));

            Assert.True(sync.Result);
            Assert.True(Convert.ToInt32(_host.Scalar("SELECT COUNT(*) FROM CONTACTS WHERE PLACETELCALLID = @c", ("@c", "c0001"))) >= 1);
        }

        [Fact]
        public async Task NotificationClientReactsToTheGatewaySignals()
        {
            string number = PlacetelAddinHost.NewNumber();
            int addressId = _host.AddAddress("Signal GmbH", "Sina", "Signal", number);
            await new PlacetelFunctions(_host.Context, _repository).DialAsync(number);
            string callId = _host.CallsOfAnna().First(c => c.To == number).PlacetelCallId;
            // Counts the gateway's notification clients listed as M1:ANNA; a rise after the
            // reconnect tick shows this client connected.
            int Clients() => PlacetelAddinHost.GatewayState()["NotificationClients"].Count(c => (string)c == "M1:ANNA");
            int clients = Clients();
            var client = new NotificationClient(_host.Context);
            // Calling the reconnect timer's handler directly connects at once instead of waiting
            // for the timer.
            PlacetelAddinHost.Invoke(client, "OnReconnectTimerTick", null, null);
            _host.WaitFor(() => Clients() > clients, "connected");
            var gateway = Environment.GetEnvironmentVariable("PLACETEL_GATEWAY_URL");
            // Posts JSON with user ANNA, a numeric signal and a call ID to control/notify. The
            // waits after each post expect the client's reaction: signal 2 opens a call list, 1
            // reloads it, 3 with a call ID creates a contact.
            async Task Notify(int signal, string callId) =>
                (await new HttpClient().PostAsync(gateway + "control/notify", new StringContent("{\"User\":\"ANNA\",\"Signal\":" + signal + ",\"PlacetelCallId\":\"" + callId + "\"}", Encoding.UTF8))).EnsureSuccessStatusCode();

            await Notify(2, "");
            _host.WaitFor(() => _host.OpenForms().OfType<CallListDialog>().Any(), "call list shown");
            // Counts lines in the gateway's request log that contain the quoted api/calls; signal
            // 1 must add another.
            int loads = File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("PLACETEL_GATEWAY_STATE"), "requests.log")).Count(l => l.Contains("\"api/calls\""));
            await Notify(1, "");
            _host.WaitFor(() => File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("PLACETEL_GATEWAY_STATE"), "requests.log")).Count(l => l.Contains("\"api/calls\"")) > loads, "call list refreshed");
            await Notify(3, callId);
            _host.WaitFor(() => Convert.ToInt32(_host.Scalar("SELECT COUNT(*) FROM CONTACTS WHERE PLACETELCALLID = @c", ("@c", callId))) == 1, "contact created");

            int contactId = Convert.ToInt32(_host.Scalar("SELECT ID FROM CONTACTS WHERE PLACETELCALLID = @c", ("@c", callId)));
            Assert.Equal("CONTACTS " + contactId, _host.Answer(f => f.Text == "CONTACTS " + contactId));
            // The created contact must belong to the address whose phone number was dialed.
            Assert.Equal(addressId, Convert.ToInt32(_host.Scalar("SELECT SUPERID FROM CONTACTS WHERE ID = @i", ("@i", contactId))));
            client.Disconnect();
            // Every call list the signals opened is closed on the UI thread.
            _host.Ui(() => Application.OpenForms.OfType<CallListDialog>().ToList().ForEach(f => f.Close()));
        }

        [Fact]
        public void TheAddinsTabHoldsTheCommandsAndTheTapiDeviceDialsThroughIt()
        {
            string number = PlacetelAddinHost.NewNumber();

            // The add-in is built only to read its single tab and group. The dial is checked
            // through the user's calls at the gateway.
            var addin = new PlacetelAddin();
            new PlacetelTapiExtension().Dial(number, 0, null);

            Assert.Equal(new[] { "Anrufen", "Anrufliste", "Telefonbuch hochladen", "Anrufhistorie synchronisieren", "Einstellungen" },
                addin.Tabs.Single().Groups.Single().Commands.Select(c => c.Caption));
            _host.WaitFor(() => _host.CallsOfAnna().Any(c => c.To == number), "TAPI dial");
        }

        [Fact]
        public void NotificationClientStaysDisconnectedAfterDisconnectUntilStartedAgain()
        {
            var client = new NotificationClient(_host.Context);
            // Connected reads the private TcpClient; a null client counts as not connected.
            bool Connected() => PlacetelAddinHost.Field<System.Net.Sockets.TcpClient>(client, "_client")?.Connected == true;
            void StartSoon()
            {
                client.Start();
                // The interval is shortened after Start, so any reconnect attempt would happen
                // well within the two-second wait below.
                PlacetelAddinHost.Field<System.Timers.Timer>(client, "_reconnectTimer").Interval = 100;
            }

            StartSoon();
            _host.WaitFor(Connected, "connected");
            client.Disconnect();
            // Two seconds cover about twenty reconnect intervals; still being disconnected means
            // Disconnect also stopped the reconnects.
            Thread.Sleep(2000);
            Assert.False(Connected());

            // Start after Disconnect must connect again, and the client is disconnected once more
            // at the end.
            StartSoon();
            _host.WaitFor(Connected, "connected again");
            client.Disconnect();
        }
    }
}
