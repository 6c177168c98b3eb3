using System;
using System.Windows.Forms;
using Microsoft.Win32;
using ValnoRo;
using Gardatra.CommonUI.Properties;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Utilities
{
	/// <summary>
	/// Facts about the installed system that the UI reports to the user.
	/// </summary>
	public class CommonSystemInfos
	{
		private static readonly string[] OfficeVersions = { "16.0", "15.0", "14.0" };

		/// <summary>
		/// Tells the user when Outlook is a 64-bit installation while this process runs as 32 bit,
		/// since the mail client cannot be driven across that boundary.
		/// </summary>
		public void ShowInfoIfOutlook64Bit(string caller)
		{
			if (Environment.Is64BitProcess || !IsOutlook64Bit())
			{
				return;
			}
			GardatraMain.Logger.Info(caller + ": Outlook is installed as 64 bit, this process runs as 32 bit");
			XtraMessageBox.Show(GardatraMain.MainForm, Resources.Outlook64BitInfo, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private static bool IsOutlook64Bit()
		{
			foreach (string version in OfficeVersions)
			{
				using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
				using (RegistryKey key = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Office\" + version + @"\Outlook"))
				{
					string bitness = key?.GetValue("Bitness") as string;
					if (bitness != null)
					{
						return string.Equals(bitness, "x64", StringComparison.OrdinalIgnoreCase);
					}
				}
			}
			return false;
		}
	}
}
