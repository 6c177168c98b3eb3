using Gardatra.APUtil.Properties;
using ValnoRo;
using ValnoRo.Logging.Classes;
using ValnoRo.Logging.Interfaces;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Gardatra.APUtil
{
	/// <summary>
	/// Brücke zwischen dotnet-ap.dll und der COM-Komponente.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("60C6D10E-E118-42C8-B527-B5925B02DAD9")]
	[ProgId("Gardatra.APUtil.SupportLoggerBridge")]
	public class SupportLoggerBridge : ISupportLoggerBridge
	{

		/// <summary>
		/// Zeigt den SupporLogger System an. Die Methode ist fester Bestandteil des Menüs, dass bei einem Klick
		/// auf das System-Icon (bzw. SHIFT+SPACE) rechts unten im APPro angezeigt wird.
		/// </summary>
		public void ShowSupportLogger()
		{
			// Resolved on each call; when no UI is registered, nothing happens and nothing is
			// reported.
			var supportLoggerUi = GardatraMain.Container.ResolveType<ISupportLoggerUI>();
			if (supportLoggerUi != null)
			{
				supportLoggerUi.ShowSupportLoggerUI();
			}
		}

		/// <summary>
		/// Diese Funktion erzeugt ein Support-Paket, und mailt dieses an den Kundendienst. Die Methode ist
		/// fester Bestandteil des Menüs "Kunde" im Anwendungsprogramm.
		/// </summary>
		public void SendLogfiles()
		{
			var supportLoggerController = GardatraMain.Container.ResolveType<ISupportLoggerController>();

			if (supportLoggerController != null)
			{
				var packageResult = supportLoggerController.SendCurrentLogfilesPackage();
				// Only the "no log files" result is shown to the user; other results, including
				// failures, give no message here.
				if (packageResult == CreateSupportLoggerPackageResult.NoLogfilesAvailable)
				{
					XtraMessageBox.Show(Resources.SupportLoggerBridge_SendLogfiles_NoLogfiles,
						GardatraMain.MessageBoxTitle,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

	}
}
