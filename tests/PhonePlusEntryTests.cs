/*
 * Checks the PhonePlus module as the host uses it. The module must be exported as IExternalModule
 * and give exactly one command, captioned "PhonePlus". In a new system folder without a licence,
 * that command must show one window, captioned "Lizenz", and nothing else. The Answering proxy
 * registers an IUserManagement whose current user has the shortname "ADM", so the module can read
 * the user from the container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Renbetec.PhonePlus;
using Renbetec.PhonePlus.Licensing;
using ValnoRo;
using ValnoRo.Commands.Extern.Interfaces;
using ValnoRo.UserManagement;
using Xunit;

namespace Gardatra.Tests.PhonePlus
{
    /// <summary>
    /// The add-in entry as the host uses it: it registers the CRM user in GardatraMain's container,
    /// so it runs with the other container tests.
    /// </summary>
    [Collection("GardatraMain container")]
    public class PhonePlusEntryTests
    {
        /// <summary>
        /// An object of interface T whose getter of one property answers the given value.
        /// </summary>
        private sealed class Answering : RealProxy
        {
            /// <summary>
            /// The method name of the property getter, such as "get_CurrentUser".
            /// </summary>
            private readonly string _getter;
            private readonly object _value;

            private Answering(Type type, string property, object value) : base(type)
            {
                _getter = "get_" + property;
                _value = value;
            }

            public static T For<T>(string property, object value)
            {
                // The transparent proxy can be cast to T, and every call on it goes to Invoke.
                return (T)new Answering(typeof(T), property, value).GetTransparentProxy();
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Only the named getter answers the value; every other call returns null.
                return new ReturnMessage(call.MethodName == _getter ? _value : null, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void HostCommandRefusesWithTheLicenceMessageAndOpensNoDialog()
        {
            // The attribute is found by its full type name in the attribute data, and its first
            // constructor argument must be IExternalModule.
            var export = typeof(PhonePlusModule).GetCustomAttributesData().Single(a => a.AttributeType.FullName == "System.ComponentModel.Composition.ExportAttribute");
            Assert.Equal(typeof(IExternalModule), export.ConstructorArguments[0].Value);

            string folder = Path.Combine(Path.GetTempPath(), "phoneplus-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The licence manager is pointed at the new empty folder.
            PhonePlusLicenseManager.SpecificGardatraSystemPath = folder;
            GardatraMain.Container.RegisterInstance(typeof(IUserManagement), null,
                Answering.For<IUserManagement>(nameof(IUserManagement.CurrentUser), Answering.For<IPrincipalUser>(nameof(IPrincipal.Shortname), "ADM")));
            IExternalCommand command = new PhonePlusModule().Tabs.Single().Groups.Single().Commands.Single();
            Assert.Equal("PhonePlus", command.Caption);

            // Every window the command opens is modal: a timer notes its caption and closes it.
            var captions = new List<string>();
            // A Windows Forms timer ticks through the message loop, which keeps running while a
            // modal window is open. Its ticks can therefore close what Execute opens, checking
            // every 300 ms.
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                command.Execute();
                timer.Stop();
            }
            // Exactly one window must have opened, and it must be the licence message.
            Assert.Equal(new[] { "Lizenz" }, captions);
        }
    }
}
