/*
 * COM-visible launcher for the serial letter wizard. DisplaySerialLetterWizard runs three gates in
 * order: a database permission check, a probe that starts and quits Microsoft Word through COM,
 * and a check that at least one query exists. Failing any gate shows a message and returns. Only
 * then is the wizard shown, and on OK the current SerialLetterConfig is executed against the main
 * form. XtraHelpForm is a separate base form that routes window messages through HelpManager
 * outside design mode.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Gardatra.APUtil;
using ValnoRo;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Database;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Utilities;

using DevExpress.XtraEditors;
using BririZa.Properties;

namespace Gardatra.BririZa
{
	/// <summary>
	/// Summary description for SerialLetter.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true), Guid("874DC00C-DCC0-403a-82EC-CAE67D0492BF"),ProgId("Gardatra.BririZa12.SerialLetter")]
	public class SerialLetter : IAPSerialLetter
	{
		public SerialLetter()
		{
			// Sets up the resource language before any localized message can be shown.
			Gardatra.Resource.Res.InitLanguage();
		}

		public void DisplaySerialLetterWizard()
		{
			// Prüfen ob User Berechtigung hat
			try
			{
				IPermissionController permController 
					= GardatraMain.Container.ResolveType<IPermissionController>();
				IDatabasePermissionController dbPermController = permController.GetPrimaryDatabasePermissionController();
				// A second permission value is tried only when the first is denied; either one is
				// enough to continue.
				bool hasPerm = dbPermController.HasPermission(DBPermission.DataExchangeManager,
					2);
				if (!(hasPerm))
				{
					// read selected
					hasPerm = dbPermController.HasPermission(DBPermission.DataExchangeManager,
						16);
				}
				if (!(hasPerm))
				{
					XtraMessageBox.Show(Resources.SSerialLetterNoPermissionMsg,
						GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			catch (System.Exception ex)
			{
				// Any failure during the permission check is treated like a denial.
				XtraMessageBox.Show(Resources.SErrorSerialletterPermMsg,
					GardatraMain.MessageBoxTitle);
				return;
			}

			// Prüfen ob MSWord installiert ist
			bool criticalException = false;
			string exceptionMessage = null;
			try 
			{			
				// Creating and immediately quitting Word shows that it can be automated; the
				// instance is released right after.
				Word.ApplicationClass wordApp = new Word.ApplicationClass();
				object missing = Missing.Value;
				wordApp.Quit(ref missing, ref missing, ref missing);
				APModules.SafeRelease(wordApp);
			}
			catch (Exception ex)
			{
				criticalException = true;
				exceptionMessage = ex.Message;
			}
				
			if (criticalException) 
			{
				// The registry lookup only decides which message appears: Word not installed, or
				// installed but not startable, the latter quoting the COM exception's message.
				if (!CheckIfWordIsInstalled()) 
				{
					XtraMessageBox.Show(Resources.NoMSWordFound,
						GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else 
				{
					XtraMessageBox.Show(string.Format(Resources.NoMSWordAccess, exceptionMessage),
						GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return;
			}

			// Wizzard anzeigen
			if (GardatraMain.Container.ResolveType<IQueryInfo>().GetQueryCount() > 0) 
			{
				// The using block disposes the wizard whatever its result.
				using (Serialletter.DlgWizzard dlg = new Serialletter.DlgWizzard())
				{
					if (dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK) 
					{
						Serialletter.SerialLetterConfig config
							= Serialletter.SerialLetterConfig.Current;
						config.Execute(GardatraMain.MainForm);		
					}
				}
			}
			else 
			{
				XtraMessageBox.Show(GardatraMain.MainForm, 
					Resources.NoAddressQueryMsg,
					GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
	
		private bool CheckIfWordIsInstalled()
		{
			// Looks for the Winword.exe App Paths key under HKEY_LOCAL_MACHINE.
			return RegUtils.KeyExists(RegArea.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe", RegScope.AnyCpu);
		}
	}

	public class XtraHelpForm : XtraForm
	{
		protected override void WndProc(ref Message m)
		{
			// In design mode HelpManager is never called; otherwise a message it reports as
			// handled is not passed to the base form.
			if (this.DesignMode || !HelpManager.WndProc(ref m, this))
				base.WndProc(ref m);
		}
	}
}
