/*
 * Dials by finding the Placetel add-in among the loaded assemblies through reflection, so there is
 * no compile-time reference to it. The class is exported through MEF as a device. It reports a
 * constant id and name. Failures show an error message box over the main form rather than
 * throwing.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using ValnoRo;
using ValnoRo.Tapi.Interfaces.BL;

namespace Renbetec.GardatraPlacetel.PhoneAddins
{
    [Export(typeof(IGardatraTapiExtensionDevice))]
    public class PlacetelTapiExtension : IGardatraTapiExtensionDevice
    {
        public void Dial(string phoneNumber, int adressId, Guid? adressActivityId)
        {
            //HACK: TAPI api call integration of Placetel
            try
            {
                // The suffix match ignores case. If several assemblies match, SingleOrDefault
                // throws, and the catch below reports that.
                var placetelAssembly = AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(a => a.GetName().Name.EndsWith("GardatraPlacetel.Addins", StringComparison.OrdinalIgnoreCase));

                if (placetelAssembly == null)
                {
                    System.Windows.Forms.MessageBox.Show(GardatraMain.MainForm, "Fehler beim Finden des Placetel Add-ins. " + Environment.NewLine + "Stellen sie sicher, dass Placetel richtig installiert wurde.", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // GetTypes can throw ReflectionTypeLoadException when some of the add-in's types
                // fail to load, which the catch also reports.
                var dialHandlerType = placetelAssembly.GetTypes().SingleOrDefault(t => t.Name == "DialHandler");
                if (dialHandlerType == null)
                {
                    System.Windows.Forms.MessageBox.Show(GardatraMain.MainForm, "Fehler beim Finden der Placetel Anruf-Funktion. " + Environment.NewLine + "Stellen sie sicher, dass die korrekte Placetel Version installiert wurde.", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                var dialMethod = dialHandlerType.GetMethod("Dial");
                // Passing a null target only works for a static Dial taking a single string.
                // Exceptions raised inside it arrive wrapped in TargetInvocationException, so the
                // handler also shows the inner message.
                dialMethod.Invoke(null, new object[] { phoneNumber });
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(GardatraMain.MainForm, "Es ist ein Fehler beim Anruf aufgetreten." + Environment.NewLine + ex.Message + Environment.NewLine + ex.InnerException?.Message, "Fehler 202008171006", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        public Guid DeviceId { get; } = new Guid("A0E06152-0D81-42FD-954E-BEE123C55F47");

        public string DeviceName { get; } = "Placetel";

        public IGardatraTapiExtensionDeviceSettings GetExtensionSetting()
        {
            // A new settings object is returned on each call, but all its values are constants.
            return new PlacetelCallToSettings();
        }
    }
}
