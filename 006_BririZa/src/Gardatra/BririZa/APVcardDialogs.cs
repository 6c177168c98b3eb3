/*
 * Exposes two configuration dialogs to COM. One is the vCard settings dialog, owned by the host's
 * main window. The other is the web search settings dialog, provided by a service resolved from
 * the container. The main window arrives as a raw handle, so WinWrapperVc adapts it to the
 * IWin32Window that ShowDialog expects as owner. Each construction reloads the static string
 * ResourceManager.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;

using Gardatra.APUtil;
using ValnoRo;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Database.Interfaces.Data;

using DevExpress.XtraEditors;
using log4net;
using System.Reflection;
using Gardatra.BririZa.Vcard;

namespace Gardatra.BririZa
{
	// Wrapper class zur Übergabe eines Handles als IWin32Window
	// (Für Module, die Windows Forms benutzen)
	class WinWrapperVc: IWin32Window
	{ 
		/// <summary>
		/// Raw window handle returned through Handle; it is set only by the constructor.
		/// </summary>
		private IntPtr hwnd;
		public WinWrapperVc(IntPtr handle) {hwnd = handle;}
		public IntPtr Handle{get{return hwnd;}}//interface property
	} 

	/// <summary>
	/// Summary description for APVcardDialogs.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true), Guid("DF98C00C-575A-48ab-B934-8E745E09BA3E"),ProgId("Gardatra.BririZa12.APVcardDialogs")]
	public class APVcardDialogs : IAPVcardDialogs
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Static, so every instance shares it and each constructor call replaces it; if loading
		/// throws, it keeps its previous value, which is null before the first success.
		/// </summary>
		internal static ResourceManager rm;
		public APVcardDialogs()
		{
			try
			{
	
				rm = new ResourceManager("BririZa.Properties.Strings",
					Assembly.GetExecutingAssembly());
			}
			catch(Exception exp)
			{
				log.Error("Kann keine Resourcen laden", exp);
			}
			
		}

		#region IAPVcardDialogs-Member

		/// <summary>
		/// Returns true only when the user closes the dialog with OK; any other result, or any
		/// exception while creating or showing it, yields false.
		/// </summary>
		bool IAPVcardDialogs.DisplayVcardDlg()
		{
			try
			{
				IWin32Window win = new WinWrapperVc((IntPtr)APModules.ModuleManager.MainWindow);

				DlgVcardConfig dlg = new DlgVcardConfig();

				if (dlg.ShowDialog(win) == System.Windows.Forms.DialogResult.OK) 
				{
					dlg.Dispose();
					dlg = null;
					return true;
				}
				else 
				{
					dlg.Dispose();
					dlg = null;
					return false;
				}

			}
			catch(Exception ex)
			{
				string errorText = ex.Message;
			}
			return false;
		}

		public void DisplayWebSerachConfig()
		{
			ValnoRo.WebSearch.Interfaces.Intern.IWebSearchUI dlg =
				GardatraMain.Container.ResolveType<ValnoRo.WebSearch.Interfaces.Intern.IWebSearchUI>();

			// Exceptions from resolving the service or showing its dialog are not caught here and
			// reach the caller.
			dlg.ShowConfigDialog();
		}

		#endregion
	}
}
