/*
 * Conflict dialog for copying a format into an area where its name already exists. All five
 * buttons route through Answer, which stores the chosen option in CopyOption and closes with
 * DialogResult.OK. The text box starts out holding the format's current name, so Rename is refused
 * until the user changes it. Closing the window any other way leaves CopyOption at its Cancel
 * default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoRo;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Formats
{
	/// <summary>
	/// Asked when a copied format already exists in the target area: overwrite it (once or for
	/// the rest), copy it under a new name, skip it, or stop copying.
	/// </summary>
	public class FormatCopyRenameDialog : XtraForm
	{
		public enum FormatCopyOption
		{
			Cancel,
			CancelAll,
			Overwrite,
			OverwriteAll,
			Rename
		}

		private readonly string _targetArea;
		private readonly string _format;
		private LabelControl labelQuestion;
		private TextEdit textNewName;
		private SimpleButton buttonOverwrite;
		private SimpleButton buttonOverwriteAll;
		private SimpleButton buttonRename;
		private SimpleButton buttonCancel;
		private SimpleButton buttonCancelAll;

		public FormatCopyRenameDialog(string targetArea, string format)
		{
			_targetArea = targetArea;
			_format = format;
			InitializeComponent();
			// Set after InitializeComponent, because that is where textNewName is created.
			textNewName.Text = format;
		}

		/// <summary>
		/// The answer; Cancel when the dialog is closed any other way.
		/// </summary>
		public FormatCopyOption CopyOption { get; private set; } = FormatCopyOption.Cancel;

		/// <summary>
		/// The name to copy under when the answer is Rename.
		/// </summary>
		public string NewName => textNewName.Text.Trim();

		private void Answer(FormatCopyOption option)
		{
			// Example: for format "Liste", the entry " liste " trims to "liste", which matches
			// when case is ignored, so the warning shows and the dialog stays open.
			if (option == FormatCopyOption.Rename && (string.IsNullOrEmpty(NewName) || string.Equals(NewName, _format, StringComparison.OrdinalIgnoreCase)))
			{
				XtraMessageBox.Show(this, "Bitte geben Sie einen neuen Namen ein.", GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			CopyOption = option;
			DialogResult = DialogResult.OK;
			Close();
		}

		private static SimpleButton CreateButton(string text, int x, EventHandler click)
		{
			var button = new SimpleButton { Text = text, Location = new Point(x, 75), Size = new Size(90, 23) };
			button.Click += click;
			return button;
		}

		private void InitializeComponent()
		{
			labelQuestion = new LabelControl();
			textNewName = new TextEdit();
			buttonOverwrite = CreateButton("Überschreiben", 12, (s, e) => Answer(FormatCopyOption.Overwrite));
			buttonOverwriteAll = CreateButton("Alle überschreiben", 108, (s, e) => Answer(FormatCopyOption.OverwriteAll));
			buttonRename = CreateButton("Umbenennen", 204, (s, e) => Answer(FormatCopyOption.Rename));
			buttonCancel = CreateButton("Überspringen", 300, (s, e) => Answer(FormatCopyOption.Cancel));
			buttonCancelAll = CreateButton("Abbrechen", 396, (s, e) => Answer(FormatCopyOption.CancelAll));
			SuspendLayout();
			labelQuestion.Location = new Point(12, 12);
			labelQuestion.Text = string.Format("Das Format \"{0}\" ist im Bereich \"{1}\" bereits vorhanden.", _format, _targetArea);
			textNewName.Location = new Point(12, 40);
			textNewName.Size = new Size(474, 20);
			ClientSize = new Size(498, 110);
			Controls.Add(labelQuestion);
			Controls.Add(textNewName);
			Controls.Add(buttonOverwrite);
			Controls.Add(buttonOverwriteAll);
			Controls.Add(buttonRename);
			Controls.Add(buttonCancel);
			Controls.Add(buttonCancelAll);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = GardatraMain.MessageBoxTitle;
			ResumeLayout(false);
		}
	}
}
