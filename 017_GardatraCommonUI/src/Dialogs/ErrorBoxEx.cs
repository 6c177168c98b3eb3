/*
 * Shows an error box with a hand icon. The text is the message, then the optional error message,
 * then the exception message, each separated by a blank line. An empty caption falls back to the
 * application's message box title.
 */
using System;
using System.Windows.Forms;
using ValnoRo;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Dialogs
{
	/// <summary>
	/// Error message box for callers that pass Win32 MessageBox flags: the low four bits pick the
	/// buttons (MB_OK ... MB_RETRYCANCEL), bits 8 and 9 the default button.
	/// </summary>
	public static class ErrorBoxEx
	{
		public static DialogResult ShowError(IWin32Window owner, string caption, string messageText, string errorMessage, Exception exception, int buttonsType)
		{
			string text = messageText;
			if (!string.IsNullOrEmpty(errorMessage))
			{
				text += Environment.NewLine + Environment.NewLine + errorMessage;
			}
			if (exception != null)
			{
				text += Environment.NewLine + Environment.NewLine + exception.Message;
			}

			MessageBoxButtons buttons;
			// Example: flags 33 & 15 = 1 gives OKCancel. Values 0 and 6 to 15 fall back to a plain
			// OK button.
			switch (buttonsType & 15)
			{
				case 1: buttons = MessageBoxButtons.OKCancel; break;
				case 2: buttons = MessageBoxButtons.AbortRetryIgnore; break;
				case 3: buttons = MessageBoxButtons.YesNoCancel; break;
				case 4: buttons = MessageBoxButtons.YesNo; break;
				case 5: buttons = MessageBoxButtons.RetryCancel; break;
				default: buttons = MessageBoxButtons.OK; break;
			}

			MessageBoxDefaultButton defaultButton;
			// 768 is 256 + 512. Example: 259 & 768 = 256 gives Button2. If both bits are set
			// (768), the default case picks Button1.
			switch (buttonsType & 768)
			{
				case 256: defaultButton = MessageBoxDefaultButton.Button2; break;
				case 512: defaultButton = MessageBoxDefaultButton.Button3; break;
				default: defaultButton = MessageBoxDefaultButton.Button1; break;
			}

			return XtraMessageBox.Show(owner, text, string.IsNullOrEmpty(caption) ? GardatraMain.MessageBoxTitle : caption, buttons, MessageBoxIcon.Hand, defaultButton);
		}
	}
}
