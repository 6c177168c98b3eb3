using System;
using System.Windows.Forms;

namespace Gardatra.APUtil
{
	/// <summary>
	/// Overwrite windx Winproc with custom Help stuff
	/// </summary>
	public class FormHelp:Form
	{
		/// <summary>
		/// Help and activation messages go to HelpManager first; only messages it does not consume
		/// reach the normal window procedure.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (HelpManager.WndProc(ref m, this)) return;
			base.WndProc(ref m);
		}
	}

	/// <summary>
	/// Marshals certain Winproc messages to the ModuleManager.
	/// This is necessary because the interop with the mother process heavily uses SendMessage, instead
	/// of PostMessage, so that some critical messages would block if not intercepted during the interop wndproc
	/// processing.
	/// </summary>
	public class HelpManager {
		private const int WM_ACTIVATE = 0x0006;
		private const int WM_HELP = 0x0053;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_CONTEXTHELP = 0xF180;
		private const int WA_INACTIVE = 0;
		public static bool WndProc(ref Message m, Form f)
		{
			// Activation is forwarded but not consumed, so the form still handles it.
			if (m.Msg == WM_ACTIVATE && (int) m.WParam != WA_INACTIVE) {
				APModules.ModuleManager.ActivateApplication();
				return false;
			}
			if( (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CONTEXTHELP) || m.Msg == WM_HELP) {
				System.IO.FileInfo fi = new System.IO.FileInfo(System.Reflection.Assembly.GetAssembly(f.GetType()).Location);
				// The help topic is the assembly file name without extension together with the
				// form name; the message is consumed so the default help cursor mode does not
				// start.
				APModules.ModuleManager.CallHelp(fi.Name.Replace(fi.Extension, ""), f.Name);
				return true;
			}
			return false;
		}
	}

}
